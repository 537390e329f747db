/*
 * Extends IFieldObject with zone data, an instance name, data lookup and moving players between
 * zones.
 */
using DataProperty;

namespace MasterServerLib
{
    public interface INPC : IFieldObject
    {
        void MoveZone(IPlayerChar pc, int zoneID, double x, double z, int angle);
        Data GetData(string idspace, int id);
        Data ZoneData { get; }
        string InstanceName { get; }
    }
}
