/*
 * Declares a field object that also exposes its skill, level range, ratio, data and target.
 */
using Util;
using DataProperty;


namespace MasterServerLib
{
    public interface IDerive : IFieldObject
    {
        ISkill Skill { get; }
        int LevelFirst { get; }
        int LevelLast { get; }
        double Ratio { get; }
        Data DeriveDate { get; }
        IFieldObject Target { get; }

    }
}
