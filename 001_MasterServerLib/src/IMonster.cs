/*
 * Extends IFieldObject with a read-only Data record for the monster.
 */
using DataProperty;

namespace MasterServerLib
{
    public interface IMonster : IFieldObject
    {
        Data MonsterData { get; }

    }
}
