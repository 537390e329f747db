/*
 * Names two build kinds valued 1 and 2; zero matches none.
 */
using Util;

namespace MasterServerLib
{
    public enum CampBuildType
    {
        Acquisiton = 1,
        Blessing = 2,
    }
}
