/*
 * Extends IFieldObject with a settable dead flag and a pet Data record.
 */
using DataProperty;

namespace MasterServerLib
{
    public interface IPet : IFieldObject
    {
        bool IsDead { get; set; }
        Data PetData { get; }

    }
}
