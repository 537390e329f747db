/*
 * Declares the contract shared by everything on the field: identity, state, position, timed
 * restrictions, HP and damage handling, buff management, skill casting, spawning derives and
 * nearby-object queries. The monster, NPC, pet, player and derive interfaces extend it. Buffs,
 * skills and wrappers pass IFieldObject references around as caster, attacker, owner and target.
 * Several restrictions appear both as a settable bool and as a Set method taking a time, such as
 * isNotMove with SetNotMove.
 */
using Util;

namespace MasterServerLib
{
    public interface IFieldObject
    {
        int Instance_id { get; }
        int Uid { get; }
        bool isInvincible { get; set; }
        float Time_Token { get; set; }
        float Time_Token1 { get; set; }
        CharacterState State { get; }
        bool IsState_Idle { get; }
        Nature Nature { get; set; }
        void Set(string key, object value);
        void SetFloat(string key, float value);
        void BuffApply(string funcName);
        void SetHP(int hp);
        void BroadCastHP();
        void SetInt(string key, int value);
        /// <summary>
        /// When type is omitted, callers pass 0.
        /// </summary>
        void OnHit(IFieldObject attacker, int final_damage, int type = 0);
        int GetDataInt(string key);
        int GetInt(string key);
        int GetLevel();
        /// <summary>
        /// Caster and target are passed apart from the receiving object, along with the same skill,
        /// level range and ratio that the ISkillWrapper hooks carry.
        /// </summary>
        void AddBuff(string key, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);
        Vec2 GetInput(ISkill skill);
        IFieldObject GetNearbyFieldObject(int target_type,int instance_id);
        IFieldObject GetTarget();
        void Dissipate(int num, bool isDebuff);
        void AddHP(int delta);
        IFieldObject CreateDerive(string deriveName, Vec2 input, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);
        /// <summary>
        /// This overload adds a range and a direction flag, the same pair that GetNewInputPosition
        /// takes.
        /// </summary>
        IFieldObject CreateDerive(string deriveName, Vec2 input, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio, int range, bool isPositiveDirection);
        void SetLife(double life);
        bool isNotMove { get; set; }
        float timeNotMove { get; set; }
        Vec2 Position { get; set; }
        /// <summary>
        /// A buff can be removed either as an instance or by its name together with its caster,
        /// matching the overload below.
        /// </summary>
        void BuffRemove(IBuff buff);
        void BuffRemove(string buffName, IFieldObject buffCaster);
        bool isNotSkill { get; set; }
        bool IsState_Dead { get; }
        bool isFollow { get; set; }
        bool isAutoAttack { get; set; }
        bool isImmuneControl { get; set; }
        void BuffCastSkill(IBuff buff);
        void SetImmuneControl(float time);
        void SetNotAttack(float time);
        void SetInvincible(float time);
        void SetNotMove(float time);
        float ChargeSpeedScale { get; set; }
        void BroadCastStop();
        void SetNotSkill(float time);
        float StateElapsedTime { get; }
        void SetImmunityDebuff(float time);
        IFieldObject Owner { get; }
        void SetNotUseItem(float time);
        /// <summary>
        /// This overload takes an ISkill with vector angle and target position; the other takes a
        /// skill id and level with raw coordinates and defaults damageType to 1. Both default
        /// stateToSkill to true.
        /// </summary>
        void CastSkill(ISkill iSkill, int targetType, Vec2 angle, Vec2 targetPos, int casterId, int targetId, int damageType, bool stateToSkill = true);
        void CastSkill(int skillId, int level, int targetType, float posX, float posY, int casterId, int targetId, int damageType = 1, bool stateToSkill = true);
        int Attacker_Id { get; }
        Vec2 GetNewInputPosition(Vec2 input, IFieldObject caster, float range, bool isPositiveDirection, bool isJjc = false);
        ISkill GetSkillInfo(int skillId);
        float KnockFlyTime { get; set; }
        void KnockFly(IFieldObject target, double range);
        int TargetId { get; }
        int PetState { get; set; }
        void CreatPKSAddHp(int skillId, int attackerid, int instance_id , int add_hp, int buffId);
        void ChangeSkillIcon(int skillId, int pc_uid);
        void CritCntInDungeon(IFieldObject attacker, IFieldObject target);
        void BuffonFunction(string keyWord, string functionName);
        void DodgeCntInDungeon(IFieldObject attacker, IFieldObject target);
        void DamageCntInDungeon();
        IFieldObject TempTarget { get; set; }
        void SetAttackerId(TYPE type, int id);
        TYPE type { get; }
        TYPE AttackerType { get; }
        TYPE TargetType { get; }
        void SetEnemy(TYPE target_type, int target_instance_id);
        void OnSetEnemy(TYPE target_type, int target_instance_id);
        void SetSarcasmTime(double deltaTime);
        void ChangeState(CharacterState newState, bool isForced = false);
        void CreatPKS(int skillId, TYPE attackerType, int attackerId, TYPE targetType, int targetId, int damage, int buffId);
        /// <summary>
        /// Both range queries default instance_id to -1 and limit to 5, so a call that gives only
        /// center, range and type (or only center and range) asks for up to 5 results;
        /// GetEnemyInRange also defaults alive to true.
        /// </summary>
        System.Collections.Generic.List<IFieldObject> GetFieldObjectInRange(Vec2 center, float range, TYPE type, int instance_id=-1, int limit =5);
        System.Collections.Generic.List<IFieldObject> GetEnemyInRange(Vec2 center, float range, int instance_id = -1, 
            int limit = 5, bool alive = true);
        IDerive GetDeriveByOwnerId(int owner_id);
        IFieldObject GetNearestFieldObjectInRange(Vec2 center, float range, TYPE type);
        int CurrentMapId { get; }
    }
}
