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

            Assert.InRange(world.Monster.Nature.CAL_HP, 1, 1999);
            Assert.Equal(1.15f, world.Monster.Position.X, 3);
            Assert.Null(world.Monster.Attack(world.Player));
            world.Tick(0.7f, 1);
            Assert.NotNull(world.Monster.Attack(world.Player));
        }

        [Fact]
        public void SkillBuffLandsOnTheTargetAndEnds()
        {
            World world = new World();
            world.Cast(1234);

            Buff stun = Assert.Single(world.Monster.Buffs);
            Assert.IsType<XuanYun>(stun.Handler);
            Assert.Equal(2f, stun.DurationTime);
            Assert.True(world.Monster.isNotSkill && world.Monster.isNotMove);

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

            IDerive derive = world.Player.GetDeriveByOwnerId(world.Player.Instance_id);
            Assert.NotNull(derive);
            Assert.Equal(3f, derive.Position.X, 3);
            Assert.Equal(100, derive.Nature.CAL_HP);
            Assert.IsType<AutoAttack>(((Derive)derive).Buffs.Single().Handler);

            world.Tick(1f, 11);
            Assert.DoesNotContain(world.Field.Objects, o => o is Derive);
        }

        [Fact]
        public void UnknownSkillDoesNothing()
        {
            SkillControl control = new SkillControl();
            control.Init(424242);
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
            world.Tick(1.5f, 1);
            world.Cast(1234);
            world.Tick(1.5f, 1);
            Assert.Single(world.Monster.Buffs);
            Assert.True(world.Monster.isNotSkill);
        }

        [Fact]
        public void ThornsAnswerANormalHit()
        {
            World world = new World();
            world.Player.AddBuff("FanShang", world.Player, null, world.Player.GetSkillInfo(7), 1, 1, 1);
            world.Monster.Nature.EFF_HIT_RESULT_VALUE = 1;

            world.Monster.Attack(world.Player);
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
            Assert.Equal(1, world.Monster.DodgeCount);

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
            Assert.Equal(0.65, IntegrationManager.SCP_DODGE_RATE(world.Player, world.Monster), 6);
            atk.PRO_HIT = 700;
            Assert.Equal(0.95, IntegrationManager.SCP_DODGE_RATE(world.Player, world.Monster), 6);

            atk.PRO_CRIT = 400;
            def.PRO_TENACITY = 100;
            Assert.Equal(60, IntegrationManager.SCP_CRITICAL_RATE(world.Player, world.Monster));
        }

        [Fact]
        public void KillingAMonsterGivesTheReward()
        {
            World world = new World();
            world.Player.Nature.EFF_CUREBK_VALUE = 10;
            world.Player.SetHP(100);
            world.Monster.SetHP(1);
            world.Player.Nature.EFF_HIT_RESULT_VALUE = 1;

            world.Player.Attack(world.Monster);
            Assert.True(world.Monster.IsState_Dead);
            // The heal is the monster's max HP plus the flat value, capped at the player's max.
            Assert.Equal(world.Player.Nature.PRO_MAX_HP, world.Player.Nature.CAL_HP);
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

            world.Player.Equipment.Add(new Item { Nature = { [(int)NATURE.ATK] = 9, [(int)NATURE.EFF_ATK_RATIO] = 1000 } });
            world.Player.BindStat();
            Assert.Equal(176, world.Player.Nature.PRO_ATK);
        }

        [Fact]
        public void FaSJobsRaiseBaseAndLevelTogether()
        {
            World world = new World(1, "FaShi");
            Assert.Equal((int)((1001 + 400) * 1.1) + 30, world.Player.Nature.PRO_MAX_HP);
        }

        [Fact]
        public void MonsterStatsComeFromItsData()
        {
            World world = new World();
            Assert.Equal(2000, world.Monster.Nature.PRO_MAX_HP);
            Assert.Equal(80, world.Monster.Nature.PRO_ATK);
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
            Assert.Equal(500 + 44, world.Player.Nature.CAL_HP);
        }

        [Fact]
        public void BusyPlayerRegainsOnlyOnFeris()
        {
            World world = new World();
            world.Player.ChangeState(CharacterState.DUTIAO);
            world.Player.SetHP(500);
            world.Tick(1f, 5);
            Assert.Equal(500, world.Player.Nature.CAL_HP);

            World feris = new World((int)Instance.Fields.MapId.Feris);
            feris.Player.ChangeState(CharacterState.DUTIAO);
            feris.Player.SetHP(500);
            feris.Tick(1f, 3);
            Assert.Equal(500 + 88, feris.Player.Nature.CAL_HP);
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
            Nature n = world.Player.Nature = new Nature();
            n.PRO_MAX_HP = 1000;
            n.PRO_ATK = 100;
            n.PRO_DEF = n.PRO_HIT = n.PRO_DODGE = n.PRO_CRIT = n.PRO_TENACITY = 10;
            // 0.1 * (1000 + 5110 + 2 * 465 + 472 + 549.1 + 165 + 198 + skill levels 40 + 70 + 100)
            Assert.Equal(863, IntegrationManager.SCP_JJC_CALCULATE_POWER(world.Player));
        }

        [Fact]
        public void AutoSkillUpStopsAtMoneyOrLevel()
        {
            World world = new World();
            world.Player.Gold = 450;
            Dictionary<string, int> up = IntegrationManager.SCP_PC_SKILLUP(world.Player, false, true, 3);
            Assert.Equal(5, up["level"]);
            Assert.Equal(450, up["usecost"]);

            world.Player.Gold = 100000;
            Assert.Equal(10, IntegrationManager.SCP_PC_SKILLUP(world.Player, false, true, 3)["level"]);
            // A manual step ignores the level cap; diamonds cost the level itself.
            Assert.Equal(11, IntegrationManager.SCP_PC_SKILLUP(world.Player, false, false, 10)["level"]);
            world.Player.Diamond = 3;
            Assert.Equal(3, IntegrationManager.SCP_PC_SKILLUP(world.Player, true, false, 3)["level"]);
            Assert.Equal(4, IntegrationManager.SCP_COSTMONEY(4, true));
        }
    }
}
