/*
 * Declares an item's Nature as a settable int-to-int dictionary.
 */
using System.Collections.Generic;
namespace MasterServerLib
{
    public interface IItems
    {
        Dictionary<int, int> Nature { get; set; }
    }
}
