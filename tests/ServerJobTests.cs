/*
 * These tests drive skills, buffs, battle formulas, stat binding and regeneration through a World
 * that holds one player and one monster on a field. They cast skills by id and advance time with
 * Tick, used as a frame length and a frame count, so Tick(0.5f, 6) runs 3 seconds. Expected
 * numbers build on the default stats checked here: the monster has 2000 max HP and 80 attack, and
 * the player has 1471 max HP and 151 attack. Tests that need a skill or buff with chosen values
 * write it into Field.SkillData or Field.BuffData before the cast or AddBuff.
 */
using System.Collections.Generic;
using System.Linq;
using GameServer;
using MasterServerLib;
using MasterServerLib.Buffs;
using Util;
using Xunit;

namespace Tests
{
    public class SkillCastTests
    {
        [Fact]
        public void QiShi1HitsPushesAndLocksTheTarget()
        {
            World world = new World();
            world.Cast(111);

            // Skill 111 damages the monster but must not kill it, and it pushes the monster to X
            // 1.15.
            Assert.InRange(world.Monster.Nature.CAL_HP, 1, 1999);
            Assert.Equal(1.15f, world.Monster.Position.X, 3);
            // Right after the hit the monster's Attack returns null. After 0.7 seconds it returns
            // a result again.
            Assert.Null(world.Monster.Attack(world.Player));
            world.Tick(0.7f, 1);
            Assert.NotNull(world.Monster.Attack(world.Player));
        }

        [Fact]
        public void SkillBuffLandsOnTheTargetAndEnds()
        {
            World world = new World();
            world.Cast(1234);

            // Skill 1234 leaves exactly one buff on the monster, a 2-second XuanYun that stops
            // both skills and movement.
            Buff stun = Assert.Single(world.Monster.Buffs);
            Assert.IsType<XuanYun>(stun.Handler);
            Assert.Equal(2f, stun.DurationTime);
            Assert.True(world.Monster.isNotSkill && world.Monster.isNotMove);

            // 6 frames of 0.5 seconds are 3 seconds, past the 2-second stun.
            world.Tick(0.5f, 6);
            Assert.Empty(world.Monster.Buffs);
            // Once the stun ends the monster turns on its caster.
            Assert.Same(world.Player, world.Monster.GetTarget());
        }

        [Fact]
        public void DeriveSkillPutsAHelperOnTheField()
        {
            World world = new World();
            world.Cast(9047);

            // The helper is found by its owner's instance id. It stands at X 3 with 100 HP and
            // carries one AutoAttack buff.
            IDerive derive = world.Player.GetDeriveByOwnerId(world.Player.Instance_id);
            Assert.NotNull(derive);
            Assert.Equal(3f, derive.Position.X, 3);
            Assert.Equal(100, derive.Nature.CAL_HP);
            Assert.IsType<AutoAttack>(((Derive)derive).Buffs.Single().Handler);

            // After 11 seconds no Derive is left on the field.
            world.Tick(1f, 11);
            Assert.DoesNotContain(world.Field.Objects, o => o is Derive);
        }

        [Theory]
        [InlineData(1101)]
        [InlineData(1104)]
        [InlineData(1201)]
        [InlineData(1202)]
        [InlineData(11010)]
        [InlineData(11020)]
        [InlineData(11050)]
        [InlineData(12050)]
        public void SkillDamageTakesOffTheTargetsReductionRatio(int skillId)
        {
            World world = new World();
            // Every skill in the theory gets the same AtkParam and DamageParam of 1, so the two
            // casts differ only in the reduction ratio.
            world.Field.SkillData[skillId] = new DataProperty.Data().Set("AtkParam", 1).Set("DamageParam", 1);
            world.Player.Nature.REG_CRIT_MULTIPLE = 1000;
            world.Cast(skillId);
            // full is the damage the first cast did, measured from 2000 HP.
            int full = 2000 - world.Monster.Nature.CAL_HP;

            // A ratio of 5000 ten-thousandths halves the hit.
            world.Monster.Nature.EFF_DDAMAGE_RATIO = 5000;
            // Resets the monster to 2000 HP so that the second hit is measured from the same
            // start.
            world.Monster.SetHP(2000);
            world.Cast(skillId);
            int reduced = 2000 - world.Monster.Nature.CAL_HP;
            // The upper bound of 0.6 × full rather than 0.5 × full leaves room for random spread
            // between the two hits.
            Assert.InRange(reduced, 1, full * 0.6);
        }

        [Fact]
        public void UnknownSkillDoesNothing()
        {
            SkillControl control = new SkillControl();
            control.Init(424242);
            // Init with an id that has no handler leaves Handler null. Casting the same id leaves
            // the monster at full HP with no buffs.
            Assert.Null(control.Handler);

            World world = new World();
            world.Cast(424242);
            Assert.Equal(2000, world.Monster.Nature.CAL_HP);
            Assert.Empty(world.Monster.Buffs);
        }
    }

    public class BuffLifeTests
    {
        [Fact]
        public void StatBuffRaisesThenRestores()
        {
            World world = new World();
            int atk = world.Player.Nature.PRO_ATK;
            world.Cast(5911);

            // Damage is the caster's crit times SkillParam1 / 10000, added as flat attack.
            Assert.Equal(atk + world.Player.Nature.PRO_CRIT, world.Player.Nature.PRO_ATK);
            // The buff sits on the monster while the attack bonus is on the player. Both end after
            // 6 seconds.
            Assert.Single(world.Monster.Buffs);
            world.Tick(1f, 6);
            Assert.Equal(atk, world.Player.Nature.PRO_ATK);
            Assert.Empty(world.Monster.Buffs);
        }

        [Fact]
        public void ReAddingAHeldBuffStartsItOver()
        {
            World world = new World();
            world.Cast(1234);
            // The stun lasts 2 seconds. Recasting at 1.5 seconds restarts it, so it runs until 3.5
            // seconds and is still held at 3 seconds. Assert.Single shows the two casts did not
            // stack.
            world.Tick(1.5f, 1);
            world.Cast(1234);
            world.Tick(1.5f, 1);
            Assert.Single(world.Monster.Buffs);
            Assert.True(world.Monster.isNotSkill);
        }

        [Theory]
        [InlineData("AutoAttack", 80)]
        [InlineData("HuoPao", 331)]
        [InlineData("ShiXueTengMan", 216)]
        [InlineData("ZhiMingTengMan", 215)]
        [InlineData("JuDuTengMan", 217)]
        [InlineData("HuoYanMoXiang", 313)]
        [InlineData("LianYuZhiHuo", 318)]
        [InlineData("HuoYanHuTi", 314)]
        [InlineData("YanMoJiangLin", 311)]
        [InlineData("ZhaoHuan", 330)]
        public void TickedBuffEndsAfterItsDurationWhateverTheFrameLength(string key, int id)
        {
            World world = new World();
            // The caster is placed before AddBuff and not moved afterwards.
            // ChannelBreaksWhenTheCasterMovesAlongOneAxis shows that a move would end some of
            // these buffs.
            world.Player.Position = new Vec2(5, 5);
            world.Field.BuffData[key] = new DataProperty.Data().Set("Id", id).Set("Duration", 2).Set("SplitTick", 1).Set("SplitCount", 99);
            world.Monster.AddBuff(key, world.Player, world.Monster, world.Player.GetSkillInfo(7), 1, 1, 1);

            // After 8 frames of 0.25 seconds, exactly the 2-second duration, the buff is still
            // held. It must be gone by 3 seconds, whatever the frame length.
            world.Tick(0.25f, 8);
            Assert.Single(world.Monster.Buffs);
            world.Tick(0.25f, 4);
            Assert.Empty(world.Monster.Buffs);
        }

        [Theory]
        [InlineData("HuoYanHuTi", 314)]
        [InlineData("YanMoJiangLin", 311)]
        [InlineData("BOSS4SF", 4042)]
        [InlineData("CastSkill", 61)]
        [InlineData("ZhaoHuan", 330)]
        public void ChannelBreaksWhenTheCasterMovesAlongOneAxis(string key, int id)
        {
            World world = new World();
            // Gives skill 7, whose info the buff is added with, a KnockFlyBreakType of 1.
            world.Field.SkillData[7] = new DataProperty.Data().Set("KnockFlyBreakType", 1);
            world.Field.BuffData[key] = new DataProperty.Data().Set("Id", id).Set("Duration", 9).Set("SplitTick", 1).Set("SplitCount", 99);
            world.Monster.AddBuff(key, world.Player, world.Monster, world.Player.GetSkillInfo(7), 1, 1, 1);

            world.Tick(0.25f, 1);
            Assert.Single(world.Monster.Buffs);
            // Only X changes and Y stays 0. One frame later the buff must be gone.
            world.Player.Position = new Vec2(0.5f, 0);
            world.Tick(0.25f, 1);
            Assert.Empty(world.Monster.Buffs);
        }

        [Fact]
        public void PoisonLandsOncePerTick()
        {
            World world = new World();
            world.Field.BuffData["ZhongDu"] = new DataProperty.Data().Set("Id", 63).Set("Duration", 5).Set("SplitTick", 1).Set("Damage", 10);
            world.Monster.AddBuff("ZhongDu", world.Player, world.Monster, world.Player.GetSkillInfo(7), 1, 1, 1);

            world.Tick(0.5f, 12);
            Assert.Empty(world.Monster.Buffs);
            // 12 frames of 0.5 seconds run 6 seconds, but a 5-second buff ticking once a second
            // lands exactly 5 hits of 10, for 50 HP.
            Assert.Equal(2000 - 5 * 10, world.Monster.Nature.CAL_HP);
        }

        [Theory]
        [InlineData("MC30DEF", 9018, NATURE.EFF_DEF_RATIO, 2)]
        [InlineData("MC30ATK", 9019, NATURE.EFF_ATK_RATIO, 2)]
        [InlineData("MC30DODGE", 9020, NATURE.EFF_DODGE_RATIO, 2)]
        [InlineData("MC30CRIT", 9021, NATURE.EFF_CRIT_RATIO, 1)]
        [InlineData("MC30UCURE", 9022, NATURE.EFF_CURING_RATIO, 1)]
        public void LowHealthChipBonusEndsWithTheBuff(string key, int id, NATURE stat, int times)
        {
            World world = new World();
            world.Field.BuffData[key] = new DataProperty.Data().Set("Id", id).Set("Params", "100");
            world.Player.AddBuff(key, world.Player, world.Player, world.Player.GetSkillInfo(7), 1, 1, 1);

            // Drops the player to 100 of 1471 HP and fires onChangeHp, so the chip sees low health
            // on the next tick.
            world.Player.SetHP(100);
            world.Player.BuffApply("onChangeHp");
            world.Tick(0.25f, 1);
            // With Params 100, the DEF, ATK and DODGE chips add 200 to their stat, while CRIT and
            // UCURE add 100.
            Assert.Equal(100 * times, world.Player.Nature.GetNatureValue((int)stat));

            world.Player.BuffRemove(key, world.Player);
            // BuffRemove must take the bonus back off to 0.
            Assert.Equal(0, world.Player.Nature.GetNatureValue((int)stat));
        }

        [Fact]
        public void SpurtChipCastsOnAboutFortyPercentOfHits()
        {
            World world = new World();
            world.Field.BuffData["MCSpurtbyATK"] = new DataProperty.Data().Set("Id", 9034);
            world.Player.AddBuff("MCSpurtbyATK", world.Player, world.Player, world.Player.GetSkillInfo(7), 1, 1, 1);
            Buff chip = world.Player.Buffs.Single();
            // An EFF_HIT_RESULT_VALUE of 1 makes every attack hit, and -1 makes every attack a
            // dodge, as BattleTests show.
            world.Player.Nature.EFF_HIT_RESULT_VALUE = 1;

            int casts = 0;
            for (int i = 0; i < 200; i++)
            {
                // Clears SkillId before each hit, so only a cast of 9032 by that hit is counted.
                chip.Memory.SkillId = 0;
                world.Player.Attack(world.Monster);
                if (chip.Memory.SkillId == 9032)
                    casts++;
            }
            // At about 40%, some 80 of 200 hits would cast. 40 to 120 leaves room for chance.
            Assert.InRange(casts, 40, 120);
        }

        [Fact]
        public void IceArmorReflectsTheSkillDamageTaken()
        {
            World world = new World();
            world.Field.BuffData["BingJingHuJia"] = new DataProperty.Data().Set("Id", 162).Set("Duration", 10);
            world.Player.AddBuff("BingJingHuJia", world.Player, world.Player, world.Player.GetSkillInfo(7), 1, 1, 1);
            int hp = world.Player.Nature.CAL_HP;

            world.Monster.CastSkill(world.Monster.GetSkillInfo(111), (int)TYPE.PC, new Vec2(-1, 0), world.Player.Position,
                world.Monster.Instance_id, world.Player.Instance_id, 1);
            int taken = hp - world.Player.Nature.CAL_HP;
            Assert.True(taken > 0);
            // The monster loses exactly the HP the player lost to its skill 111.
            Assert.Equal(2000 - taken, world.Monster.Nature.CAL_HP);
        }

        [Fact]
        public void ThornsAnswerANormalHit()
        {
            World world = new World();
            // Thorns are added with no target.
            world.Player.AddBuff("FanShang", world.Player, null, world.Player.GetSkillInfo(7), 1, 1, 1);
            world.Monster.Nature.EFF_HIT_RESULT_VALUE = 1;

            world.Monster.Attack(world.Player);
            // A forced normal hit from the monster costs it 40 HP, half of its attack of 80.
            Assert.Equal(2000 - 40, world.Monster.Nature.CAL_HP);
        }
    }

    public class BattleTests
    {
        [Fact]
        public void NormalAttackTakesTheFormulaDamageAndLifesteals()
        {
            World world = new World();
            world.Player.Nature.EFF_HIT_RESULT_VALUE = 1;
            world.Player.Nature.EFF_SUCK_RATIO = 5000;
            world.Player.SetHP(500);

            Dictionary<string, object> result = world.Player.Attack(world.Monster);
            int damage = (int)result["damage"];
            Assert.False((bool)result["is_dodge"]);
            Assert.True(damage > 0);
            Assert.Equal(2000 - damage, world.Monster.Nature.CAL_HP);
            // A suck ratio of 5000 ten-thousandths heals half the damage, rounded down by integer
            // division, onto the player's 500 HP.
            Assert.Equal(500 + damage / 2, world.Player.Nature.CAL_HP);
            Assert.Equal(1, world.Player.DamageCount);
        }

        [Fact]
        public void DodgedAttackDealsNothingButSkillsAlwaysLand()
        {
            World world = new World();
            world.Player.Nature.EFF_HIT_RESULT_VALUE = -1;

            Dictionary<string, object> result = world.Player.Attack(world.Monster);
            Assert.True((bool)result["is_dodge"]);
            Assert.Equal(0, result["damage"]);
            Assert.Equal(2000, world.Monster.Nature.CAL_HP);
            // The dodge is counted on the defender.
            Assert.Equal(1, world.Monster.DodgeCount);

            // With the flag set to true, SCP_BATTLE_DAMAGE reports no dodge and at least 1 damage,
            // even though the hit result is still forced to -1.
            Dictionary<string, object> skill = IntegrationManager.SCP_BATTLE_DAMAGE(world.Player, world.Monster, true);
            Assert.False((bool)skill["is_dodge"]);
            Assert.True((int)skill["damage"] >= 1);
        }

        [Fact]
        public void InvincibleTargetBlocks()
        {
            World world = new World();
            world.Monster.SetInvincible(1);
            Assert.True((bool)IntegrationManager.SCP_BATTLE_DAMAGE(world.Player, world.Monster, true)["is_block"]);
        }

        [Fact]
        public void HitAndCritRatesFollowTheStats()
        {
            World world = new World();
            Nature atk = world.Player.Nature, def = world.Monster.Nature;
            atk.PRO_HIT = 300;
            def.PRO_DODGE = 600;
            // Against 600 dodge, raising hit from 300 to 700 moves the rate from 0.65 to 0.95.
            Assert.Equal(0.65, IntegrationManager.SCP_DODGE_RATE(world.Player, world.Monster), 6);
            atk.PRO_HIT = 700;
            Assert.Equal(0.95, IntegrationManager.SCP_DODGE_RATE(world.Player, world.Monster), 6);

            atk.PRO_CRIT = 400;
            def.PRO_TENACITY = 100;
            // Crit 400 against tenacity 100 gives a rate of 60.
            Assert.Equal(60, IntegrationManager.SCP_CRITICAL_RATE(world.Player, world.Monster));
        }

        [Fact]
        public void KillingAMonsterGivesTheReward()
        {
            World world = new World();
            world.Player.Nature.EFF_CUREBK_RATIO = 5;
            world.Player.Nature.EFF_CUREBK_VALUE = 10;
            world.Player.SetHP(100);
            world.Monster.SetHP(1);
            world.Player.Nature.EFF_HIT_RESULT_VALUE = 1;

            world.Player.Attack(world.Monster);
            Assert.True(world.Monster.IsState_Dead);
            // The heal is 5% of the monster's max HP 2000 plus the flat 10.
            Assert.Equal(100 + 110, world.Player.Nature.CAL_HP);
        }
    }

    public class BindStatTests
    {
        [Fact]
        public void PlayerStatsAddBaseLevelPracticeAndItems()
        {
            World world = new World();
            // Base 1000 + 1, level 400 raised 10% by practice 5, then the flat 30.
            Assert.Equal(1471, world.Player.Nature.PRO_MAX_HP);
            Assert.Equal(1471, world.Player.Nature.CAL_HP);
            Assert.Equal(151, world.Player.Nature.PRO_ATK);

            // 151 attack plus the item's 9 is 160, and a ratio of 1000 ten-thousandths adds 10%,
            // giving 176.
            world.Player.Equipment.Add(new Item { Nature = { [(int)NATURE.ATK] = 9, [(int)NATURE.EFF_ATK_RATIO] = 1000 } });
            world.Player.BindStat();
            Assert.Equal(176, world.Player.Nature.PRO_ATK);
        }

        [Fact]
        public void PlayerAptitudesRaiseTheBaseStatsAndStayForTheNextBind()
        {
            World world = new World();
            world.Player.Nature.PRO_SURVIVAL = 1000;
            // BindStat reads the survival aptitude of 1000 set on Nature.
            world.Player.BindStat();
            // 0.00477 * 480 * 1000 = 2289.6 more max HP.
            Assert.Equal(1471 + 2289, world.Player.Nature.PRO_MAX_HP);
            world.Player.BindStat();
            // Binding again gives the same max HP, so the aptitude is kept and not added twice.
            Assert.Equal(1471 + 2289, world.Player.Nature.PRO_MAX_HP);
        }

        [Fact]
        public void FaSJobsRaiseBaseAndLevelTogether()
        {
            World world = new World(1, "FaShi");
            // For FaShi the practice raise covers base and level together: (1001 + 400) × 1.1 =
            // 1541.1, cut to 1541, plus 30 is 1571. The default job gives 1001 + 440 + 30 = 1471.
            Assert.Equal((int)((1001 + 400) * 1.1) + 30, world.Player.Nature.PRO_MAX_HP);
        }

        [Fact]
        public void MonsterStatsComeFromItsData()
        {
            World world = new World();
            Assert.Equal(2000, world.Monster.Nature.PRO_MAX_HP);
            Assert.Equal(80, world.Monster.Nature.PRO_ATK);
            // The monster's stats come from its data: 2000 HP, 80 attack, a crit multiple of 1000
            // and no damage reduction ratio.
            Assert.Equal(1000, world.Monster.Nature.REG_CRIT_MULTIPLE);
            Assert.Equal(0, world.Monster.Nature.EFF_DDAMAGE_RATIO);
        }

        [Fact]
        public void PetStatsScaleWithLevelAndPercentage()
        {
            World world = new World();
            Pet pet = world.Field.Add(new Pet(world.Player, new DataProperty.Data().Set("PRO_MAX_HP", 100).Set("PRO_SURVIVAL", 10), 1, 0));
            // Survival 10 plus its share 4 of the aptitude total, by the level factor 3.513:
            // 100 + 3.513 * 100 * 14.
            Assert.Equal(5018, pet.Nature.PRO_MAX_HP);
            // Binding fills current HP up to the new maximum.
            Assert.Equal(pet.Nature.PRO_MAX_HP, pet.Nature.CAL_HP);
        }
    }

    public class TickTests
    {
        [Fact]
        public void IdlePlayerRegainsAfterThreeSeconds()
        {
            World world = new World();
            world.Player.SetHP(500);
            world.Tick(1f, 3);
            Assert.Equal(500, world.Player.Nature.CAL_HP);
            world.Tick(1f, 1);
            // Nothing is regained for 3 seconds. On the fourth second the player regains 44, 3% of
            // 1471 (44.13) cut down.
            Assert.Equal(500 + 44, world.Player.Nature.CAL_HP);
        }

        [Fact]
        public void BusyPlayerRegainsOnlyOnFeris()
        {
            World world = new World();
            world.Player.ChangeState(CharacterState.DUTIAO);
            world.Player.SetHP(500);
            world.Tick(1f, 5);
            // In the DUTIAO state nothing is regained in 5 seconds on the default map.
            Assert.Equal(500, world.Player.Nature.CAL_HP);

            World feris = new World((int)Instance.Fields.MapId.Feris);
            feris.Player.ChangeState(CharacterState.DUTIAO);
            feris.Player.SetHP(500);
            feris.Tick(1f, 3);
            Assert.Equal(500 + 88, feris.Player.Nature.CAL_HP);
            // On Feris the busy player regains 88 by the third second, and the field sends the HP
            // line as current/max.
            Assert.Contains("HP " + feris.Player.Instance_id + " 588/1471", feris.Field.Sent);
        }

        [Fact]
        public void IdlePetRegainsButNotWhenDead()
        {
            World world = new World();
            Pet pet = world.Field.Add(new Pet(world.Player, new DataProperty.Data().Set("PRO_MAX_HP", 1000), 1, 0));
            Pet dead = world.Field.Add(new Pet(world.Player, new DataProperty.Data().Set("PRO_MAX_HP", 1000), 1, 0));
            int max = pet.Nature.PRO_MAX_HP;
            pet.SetHP(100);
            dead.SetHP(100);
            dead.IsDead = true;
            world.Tick(1f, 4);
            // The live pet regains 3% of its bound max HP, while the dead one stays at 100.
            Assert.Equal(100 + (int)(max * 0.03), pet.Nature.CAL_HP);
            Assert.Equal(100, dead.Nature.CAL_HP);
        }
    }

    public class ArenaAndSkillUpTests
    {
        [Fact]
        public void ArenaPowerWeighsTheStats()
        {
            World world = new World();
            // A fresh Nature replaces the bound one, so only the stats set below count toward the
            // power.
            Nature n = world.Player.Nature = new Nature();
            n.PRO_MAX_HP = 1000;
            n.PRO_ATK = 100;
            n.PRO_DEF = n.PRO_HIT = n.PRO_DODGE = n.PRO_CRIT = n.PRO_TENACITY = 10;
            // 0.1 * (1000 + 5110 + 465 + 472 + 549.1 + 165 + 198 + skill levels 40 + 70 + 100)
            Assert.Equal(816, IntegrationManager.SCP_JJC_CALCULATE_POWER(world.Player));
        }

        [Fact]
        public void AutoSkillUpStopsAtMoneyOrLevel()
        {
            World world = new World();
            world.Player.Gold = 450;
            // With 450 gold, auto-levelling from 3 reaches 5 and spends all 450.
            Dictionary<string, int> up = IntegrationManager.SCP_PC_SKILLUP(world.Player, false, true, 3);
            Assert.Equal(5, up["level"]);
            Assert.Equal(450, up["usecost"]);

            world.Player.Gold = 100000;
            // With enough gold, auto-levelling stops at level 10.
            Assert.Equal(10, IntegrationManager.SCP_PC_SKILLUP(world.Player, false, true, 3)["level"]);
            // A manual step ignores the level cap; diamonds cost the level itself.
            Assert.Equal(11, IntegrationManager.SCP_PC_SKILLUP(world.Player, false, false, 10)["level"]);
            world.Player.Diamond = 3;
            // The step from 3 to 4 would cost 4 diamonds, as SCP_COSTMONEY(4, true) shows, but the
            // player holds only 3, so the level stays at 3.
            Assert.Equal(3, IntegrationManager.SCP_PC_SKILLUP(world.Player, true, false, 3)["level"]);
            Assert.Equal(4, IntegrationManager.SCP_COSTMONEY(4, true));
        }
    }
}
