/*
 * Names four stone colors valued 1 to 4; zero matches none.
 */
using Util;

namespace MasterServerLib
{
    public enum CampBuildStoneColor
    {
        White = 1,
        Green = 2,
        Blue = 3,
        Purple = 4,
    }
}
