/*
 * Declares a settable record of a skill id, a 2D input, and caster and target ids.
 */
namespace MasterServerLib
{
    public interface IBuffMemory
    {
        int SkillId { get; set; }
        float InputX { get; set; }
        float InputY { get; set; }
        int CasterId { get; set; }
        int TargetId { get; set; }
        int TargetType { get; set; }
    }
}
