/*
 * Declares read-only skill parameters and range, two settable params, an id, break types and
 * integer lookup by key.
 */
namespace MasterServerLib
{
    public interface ISkill
    {
        float AtkParam { get; }
        float PureAtkParam { get; }
        float DamageParam { get; }
        float SkillParam1 { set; get; }
        float SkillParam2 { set; get; }
        float Range { get; }
        int Id { get; }
        int NotSkillBreakType { get; }
        int KnockFlyBreakType { get; }
        int GetInt(string key);
    }
}
