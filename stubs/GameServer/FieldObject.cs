// Stand-in for the game server: the one base of every field object. It holds state, finds
// objects and calls the skill and buff scripts in the server's order; damage, states and stat
// changes all come from MasterServerLib. The real server is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;
using DataProperty;
using MasterServerLib;
using MasterServerLib.Interface;
using Util;

namespace GameServer
{
    public abstract class FieldObject : IFieldObject
    {
        /// <summary>A flag that a timed setter raises for some seconds of ticks.</summary>
        protected class TimedFlag
        {
            public bool On;
            public float Time;

            public void Set(float time)
            {
                Time = time;
                On = time > 0;
            }

            public void Tick(float deltaTime)
            {
                if (On && Time > 0 && (Time -= deltaTime) <= 0)
                    On = false;
            }
        }

        protected Field field;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly Dictionary<int, Vec2> inputs = new Dictionary<int, Vec2>();
        private readonly TimedFlag notMove = new TimedFlag(), notSkill = new TimedFlag(), notAttack = new TimedFlag(),
            invincible = new TimedFlag(), immuneControl = new TimedFlag(), immunityDebuff = new TimedFlag(),
            notUseItem = new TimedFlag(), sarcasm = new TimedFlag();
        private double life = double.PositiveInfinity;

        /// <summary>The buffs this object holds, each with its script.</summary>
        public readonly List<Buff> Buffs = new List<Buff>();

        protected FieldObject(TYPE type, Data data, int level)
        {
            this.type = type;
            Data = data;
            Level = level;
            Nature = new Nature();
            ChargeSpeedScale = 1f;
        }

        public Data Data { get; private set; }
        public int Level { get; set; }
        public int Instance_id { get; private set; }
        public int Uid { get { return Instance_id; } }
        public TYPE type { get; private set; }
        public Nature Nature { get; set; }
        public virtual IFieldObject Owner { get { return null; } }
        public int CurrentMapId { get; set; }
        public Vec2 Position { get; set; }
        public float Time_Token { get; set; }
        public float Time_Token1 { get; set; }
        public float ChargeSpeedScale { get; set; }
        public float KnockFlyTime { get; set; }
        public int PetState { get; set; }
        public bool isFollow { get; set; }
        public bool isAutoAttack { get; set; }
        public IFieldObject TempTarget { get; set; }
        public int CritCount { get; private set; }
        public int DodgeCount { get; private set; }
        public int DamageCount { get; private set; }

        public CharacterState State { get; private set; }
        public float StateElapsedTime { get; private set; }
        public bool IsState_Idle { get { return State == CharacterState.IDLE; } }
        public bool IsState_Dead { get { return State == CharacterState.DEAD; } }
        public bool LifeOver { get { return life <= 0; } }

        public bool isNotMove { get { return notMove.On; } set { notMove.On = value; } }
        public float timeNotMove { get { return notMove.Time; } set { notMove.Time = value; } }
        public bool isNotSkill { get { return notSkill.On; } set { notSkill.On = value; } }
        public bool isInvincible { get { return invincible.On; } set { invincible.On = value; } }
        public bool isImmuneControl { get { return immuneControl.On; } set { immuneControl.On = value; } }
        public bool isNotAttack { get { return notAttack.On; } }
        public bool isImmunityDebuff { get { return immunityDebuff.On; } }
        public bool isNotUseItem { get { return notUseItem.On; } }
        public float SarcasmTime { get { return sarcasm.On ? sarcasm.Time : 0; } }

        public void SetNotMove(float time) { notMove.Set(time); }
        public void SetNotSkill(float time) { notSkill.Set(time); }
        public void SetNotAttack(float time) { notAttack.Set(time); }
        public void SetInvincible(float time) { invincible.Set(time); }
        public void SetImmuneControl(float time) { immuneControl.Set(time); }
        public void SetImmunityDebuff(float time) { immunityDebuff.Set(time); }
        public void SetNotUseItem(float time) { notUseItem.Set(time); }
        public void SetSarcasmTime(double deltaTime) { sarcasm.Set((float)deltaTime); }
        public void SetLife(double life) { this.life = life; }

        internal void Enter(Field field, int instanceId)
        {
            this.field = field;
            Instance_id = instanceId;
            CurrentMapId = field.MapId;
        }

        /// <summary>Binds the stats through the formula the server uses for this kind of object.</summary>
        public abstract void BindStat();

        public virtual void Update(float deltaTime)
        {
            foreach (TimedFlag flag in new[] { notMove, notSkill, notAttack, invincible, immuneControl, immunityDebuff, notUseItem, sarcasm })
            {
                flag.Tick(deltaTime);
            }
            StateElapsedTime += deltaTime;
            foreach (Buff buff in Buffs.ToArray())
            {
                if (Buffs.Contains(buff))
                    buff.Handler.onUpdate(deltaTime);
            }
            life -= deltaTime;
        }

        #region values and state

        public void Set(string key, object value) { values[key] = value; }
        public void SetInt(string key, int value) { values[key] = value; }
        public void SetFloat(string key, float value) { values[key] = value; }

        public int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? Convert.ToInt32(value) : 0;
        }

        public int GetDataInt(string key) { return Data.GetInt(key); }
        public int GetLevel() { return Level; }

        public void ChangeState(CharacterState newState, bool isForced = false)
        {
            State = newState;
            StateElapsedTime = 0;
        }

        public int Attacker_Id { get; private set; }
        public TYPE AttackerType { get; private set; }
        public int TargetId { get; private set; }
        public TYPE TargetType { get; private set; }

        public void SetAttackerId(TYPE type, int id)
        {
            AttackerType = type;
            Attacker_Id = id;
        }

        public void SetEnemy(TYPE target_type, int target_instance_id)
        {
            TargetType = target_type;
            TargetId = target_instance_id;
        }

        public void OnSetEnemy(TYPE target_type, int target_instance_id) { SetEnemy(target_type, target_instance_id); }

        public void CritCntInDungeon(IFieldObject attacker, IFieldObject target) { CritCount++; }
        public void DodgeCntInDungeon(IFieldObject attacker, IFieldObject target) { DodgeCount++; }
        public void DamageCntInDungeon() { DamageCount++; }

        #endregion

        #region HP and what the clients are sent

        /// <summary>
        /// Takes the damage off CAL_HP, not below 0; a normal hit (type 0) is recorded as HIT_DAMAGE,
        /// as a skill records its own SKILL_DAMAGE. A body at 0 HP is dead; a monster killed by a
        /// player gives the battle reward.
        /// </summary>
        public void OnHit(IFieldObject attacker, int final_damage, int type = 0)
        {
            if (IsState_Dead)
                return;
            if (isInvincible)
                final_damage = 0;
            if (type == 0)
                SetInt("HIT_DAMAGE", final_damage);
            Nature.CAL_HP = Math.Max(0, Nature.CAL_HP - final_damage);
            if (Nature.CAL_HP > 0)
                return;
            ChangeState(CharacterState.DEAD, true);
            if (this is IMonster && attacker is IPlayerChar)
                IntegrationManager.SCP_BATTLE_REWARD((IPlayerChar)attacker, (IMonster)this);
        }

        public void SetHP(int hp) { Nature.CAL_HP = hp; }

        public void AddHP(int delta)
        {
            Nature.CAL_HP = Math.Max(0, Math.Min(Nature.PRO_MAX_HP, Nature.CAL_HP + delta));
        }

        public void BroadCastHP() { field.Sent.Add("HP " + Instance_id + " " + Nature.CAL_HP + "/" + Nature.PRO_MAX_HP); }
        public void BroadCastStop() { field.Sent.Add("Stop " + Instance_id); }
        public void ChangeSkillIcon(int skillId, int pc_uid) { field.Sent.Add("SkillIcon " + pc_uid + " " + skillId); }

        public void CreatPKSAddHp(int skillId, int attackerid, int instance_id, int add_hp, int buffId)
        {
            field.Sent.Add("AddHp " + instance_id + " +" + add_hp + " skill " + skillId + " buff " + buffId);
        }

        /// <summary>Sends the hit and applies its damage to the object its type and id name.</summary>
        public void CreatPKS(int skillId, TYPE attackerType, int attackerId, TYPE targetType, int targetId, int damage, int buffId)
        {
            field.Sent.Add("Hit " + targetType + ":" + targetId + " -" + damage + " skill " + skillId + " buff " + buffId);
            FieldObject target = field.Find(targetType, targetId);
            if (target != null)
                target.OnHit(field.Find(attackerType, attackerId), damage, 2);
        }

        #endregion

        #region battle

        /// <summary>
        /// A normal attack in the order IntegrationManager gives: before, damage, hit, crit, after.
        /// Returns the damage result, or null when this object cannot attack.
        /// </summary>
        public Dictionary<string, object> Attack(IFieldObject target)
        {
            if (isNotAttack || IsState_Dead)
                return null;
            IntegrationManager.SCP_BATTLE_ATTACK_BEFORE(this, target);
            Dictionary<string, object> result = IntegrationManager.SCP_BATTLE_DAMAGE(this, target);
            int damage = (int)result["damage"];
            IntegrationManager.SCP_BATTLE_HIT(this, target, damage);
            IntegrationManager.SCP_BATTLE_CRIT(this, target, damage, (bool)result["is_critical"]);
            IntegrationManager.SCP_BATTLE_ATTACK_AFTER(this, target);
            return result;
        }

        public ISkill GetSkillInfo(int skillId)
        {
            return GetSkillInfo(skillId, 1);
        }

        private Skill GetSkillInfo(int skillId, int level)
        {
            Data data;
            return new Skill(skillId, field.SkillData.TryGetValue(skillId, out data) ? data : new Data(), level);
        }

        private static ISkillWrapper SkillHandler(ISkill skill)
        {
            SkillControl control = new SkillControl();
            control.Init(skill.Id);
            return control.Handler;
        }

        /// <summary>A cast the client asks for; it is refused while this object cannot cast.</summary>
        public void CastSkill(ISkill iSkill, int targetType, Vec2 angle, Vec2 targetPos, int casterId, int targetId, int damageType, bool stateToSkill = true)
        {
            if (!isNotSkill && !IsState_Dead)
                Cast(iSkill, ((Skill)iSkill).Level, targetType, targetPos, casterId, targetId);
        }

        public void CastSkill(int skillId, int level, int targetType, float posX, float posY, int casterId, int targetId, int damageType = 1, bool stateToSkill = true)
        {
            Cast(GetSkillInfo(skillId, level), level, targetType, new Vec2(posX, posY), casterId, targetId);
        }

        private void Cast(ISkill skill, int level, int targetType, Vec2 input, int casterId, int targetId)
        {
            ISkillWrapper handler = SkillHandler(skill);
            if (handler == null)
                return;
            FieldObject attacker = field.Find(casterId) ?? this;
            attacker.inputs[skill.Id] = input;
            double ratio = 1;
            handler.Special(attacker, skill, input, level, level, ratio);
            handler.StillRun(attacker, skill, input, level, level, ratio);
            IFieldObject target = GetNearbyFieldObject(targetType, targetId);
            if (target == null)
                return;
            handler.Before(attacker, target, skill, level, level, ratio);
            Dictionary<string, object> result = handler.Damage(attacker, target, skill, level, level, ratio);
            if (!(bool)result["is_dodge"])
                handler.Hit(attacker, target, (int)result["damage"], skill, level, level, ratio);
            handler.After(attacker, target, skill, level, level, ratio);
        }

        public Vec2 GetInput(ISkill skill)
        {
            Vec2 input;
            return inputs.TryGetValue(skill.Id, out input) ? input : Position;
        }

        /// <summary>The point range past input on the line from the caster, or back toward it.</summary>
        public Vec2 GetNewInputPosition(Vec2 input, IFieldObject caster, float range, bool isPositiveDirection, bool isJjc = false)
        {
            return Along(caster.Position, input, isPositiveDirection ? range : -range);
        }

        /// <summary>Pushes the target range further along the line from this object.</summary>
        public void KnockFly(IFieldObject target, double range)
        {
            target.Position = Along(Position, target.Position, (float)range);
        }

        private static Vec2 Along(Vec2 from, Vec2 to, float distance)
        {
            float dx = to.X - from.X, dy = to.Y - from.Y;
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            if (length == 0)
                return to;
            return new Vec2(to.X + dx / length * distance, to.Y + dy / length * distance);
        }

        public IFieldObject CreateDerive(string deriveName, Vec2 input, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Data data;
            Derive derive = new Derive(field.DeriveData.TryGetValue(deriveName, out data) ? data : new Data(), caster, target, skill, levelFirst, levelLast, ratio);
            derive.Position = input;
            field.Add(derive);
            ISkillWrapper handler = SkillHandler(skill);
            if (handler != null)
                handler.CreateDerive(derive);
            return derive;
        }

        public IFieldObject CreateDerive(string deriveName, Vec2 input, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio, int range, bool isPositiveDirection)
        {
            return CreateDerive(deriveName, GetNewInputPosition(input, caster, range, isPositiveDirection), caster, target, skill, levelFirst, levelLast, ratio);
        }

        #endregion

        #region buffs

        /// <summary>
        /// Makes the buff from the data of its key, lets the skill shape it, then starts the script
        /// BuffControl picks. A key this object already holds from the same caster starts over.
        /// </summary>
        public void AddBuff(string key, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Buff held = Buffs.Find(b => b.Key == key && b.Caster == caster);
            if (held != null)
            {
                held.Handler.ResetKeepTime();
                return;
            }
            Data data;
            Buff buff = new Buff(key, field.BuffData.TryGetValue(key, out data) ? data : new Data(), caster, this, target, skill, levelFirst, levelLast);
            ISkillWrapper skillHandler = SkillHandler(skill);
            if (skillHandler != null)
                skillHandler.MakeBuff(buff);
            BuffControl control = new BuffControl();
            control.Init(buff.Id, buff, this);
            if (control.Handler == null)
                return;
            buff.Handler = control.Handler;
            Buffs.Add(buff);
            buff.Handler.onFirst();
        }

        public void BuffRemove(IBuff buff)
        {
            Buff held = buff as Buff;
            if (held != null && Buffs.Remove(held))
                held.Handler.onRemove();
        }

        public void BuffRemove(string buffName, IFieldObject buffCaster)
        {
            foreach (Buff buff in Buffs.Where(b => b.Key == buffName && b.Caster == buffCaster).ToList())
            {
                BuffRemove(buff);
            }
        }

        public void Dissipate(int num, bool isDebuff)
        {
            foreach (Buff buff in Buffs.Where(b => b.IsDebuff == isDebuff).Take(num).ToList())
            {
                BuffRemove(buff);
            }
        }

        public void BuffApply(string funcName)
        {
            foreach (Buff buff in Buffs.ToArray())
            {
                if (Buffs.Contains(buff))
                    buff.Handler.onApply(funcName);
            }
        }

        public void BuffonFunction(string keyWord, string functionName)
        {
            BuffApply(functionName);
        }

        /// <summary>Casts the skill the buff's memory holds, at its input and target.</summary>
        public void BuffCastSkill(IBuff buff)
        {
            IBuffMemory memory = buff.Memory;
            CastSkill(memory.SkillId, buff.LevelFirst, memory.TargetType, memory.InputX, memory.InputY, memory.CasterId, memory.TargetId);
        }

        #endregion

        #region finding objects

        public IFieldObject GetNearbyFieldObject(int target_type, int instance_id)
        {
            return field.Find((TYPE)target_type, instance_id);
        }

        public IFieldObject GetTarget()
        {
            return field.Find(TargetType, TargetId);
        }

        public IDerive GetDeriveByOwnerId(int owner_id)
        {
            return field.Objects.OfType<Derive>().FirstOrDefault(d => d.Owner.Instance_id == owner_id);
        }

        private static bool IsMonsterSide(IFieldObject obj)
        {
            return (obj.Owner ?? obj).type == TYPE.MONSTER;
        }

        private static float Distance(Vec2 a, Vec2 b)
        {
            return (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        private IEnumerable<FieldObject> InRange(Vec2 center, float range, int instance_id, Func<FieldObject, bool> fits)
        {
            return field.Objects.Where(o => o.Instance_id != instance_id && fits(o) && Distance(center, o.Position) <= range)
                .OrderBy(o => Distance(center, o.Position));
        }

        public List<IFieldObject> GetFieldObjectInRange(Vec2 center, float range, TYPE type, int instance_id = -1, int limit = 5)
        {
            return InRange(center, range, instance_id, o => o.type == type).Take(limit).ToList<IFieldObject>();
        }

        public List<IFieldObject> GetEnemyInRange(Vec2 center, float range, int instance_id = -1, int limit = 5, bool alive = true)
        {
            bool monsterSide = IsMonsterSide(this);
            return InRange(center, range, instance_id, o => IsMonsterSide(o) != monsterSide && !(alive && o.IsState_Dead))
                .Take(limit).ToList<IFieldObject>();
        }

        public IFieldObject GetNearestFieldObjectInRange(Vec2 center, float range, TYPE type)
        {
            return InRange(center, range, -1, o => o.type == type).FirstOrDefault();
        }

        #endregion
    }
}
