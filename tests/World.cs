/*
 * Test fixture that fills a field's skill, buff and derive tables from small Data records, then
 * adds a player and a monster that tests drive through Cast and Tick. Skills and buffs are looked
 * up by numeric id and by name, so tests use these keys to trigger effects.
 */
using DataProperty;
using GameServer;
using Util;

namespace Tests
{
    /// <summary>
    /// One field with a level-10 player at (0, 0) and a monster at (1, 0), bound from small game
    /// data, as the server sets them up.
    /// </summary>
    public class World
    {
        public readonly Field Field;
        public readonly PlayerChar Player;
        public readonly Monster Monster;

        public World(int mapId = 1, string job = "QiShi")
        {
            Field = new Field(mapId);
            // These keys are what the tests use: skill ids 1234, 5911 and 9047, and the buff names
            // below.
            Field.SkillData[1234] = new Data().Set("AtkParam", 1).Set("DamageParam", 1).Set("SkillParam1", 2);
            Field.SkillData[5911] = new Data().Set("SkillParam1", 10000);
            Field.SkillData[9047] = new Data().Set("Range", 30);
            Field.BuffData["XuanYun"] = new Data().Set("Id", 48).Set("IsDebuff", 1);
            Field.BuffData["GongJiZH"] = new Data().Set("Id", 5911);
            Field.BuffData["FanShang"] = new Data().Set("Id", 60).Set("Damage", 40).Set("Duration", 10);
            Field.BuffData["AutoAttack"] = new Data().Set("Id", 80).Set("SplitTick", 1);
            Field.DeriveData["MCDerivebyD"] = new Data().Set("PRO_MAX_HP", 100).Set("PRO_ATK", 10);

            Data playerData = new Data().Set("PRO_MAX_HP", 1000).Set("PRO_ATK", 100).Set("PRO_DEF", 20).Set("PRO_HIT", 100)
                .Set("PRO_DODGE", 10).Set("PRO_CRIT", 10).Set("PRO_TENACITY", 10).Set("REG_CRIT_MULTIPLE", 1500);
            DataList levels = new DataList().Add(10, new Data().Set("PRO_MAX_HP", 400).Set("PRO_ATK", 50).Set("PRO_DEF", 10));
            PlayerChar player = new PlayerChar(job, 10, playerData, levels);
            // Two FamilyPractice entries are set before the player is added to the field.
            player.FamilyPractice[1] = 5;
            player.FamilyPractice[11] = 30;
            // Field.Add returns the object it added, and the fixture keeps it so tests can use it
            // directly.
            Player = Field.Add(player);

            Data monsterData = new Data().Set("PRO_MAX_HP", 2000).Set("PRO_ATK", 80).Set("PRO_DEF", 30).Set("PRO_HIT", 50)
                .Set("PRO_DODGE", 20).Set("PRO_TENACITY", 10).Set("REG_CRIT_MULTIPLE", 1000).Set("EFF_DDAMAGE_RATIO", -500);
            Monster = Field.Add(new Monster(monsterData, 10));
            // The position is set after Add, and Cast aims at this point.
            Monster.Position = new Vec2(1, 0);
        }

        /// <summary>The player casts a skill at the monster, as its client asks.</summary>
        public void Cast(int skillId)
        {
            // Passes the target type, the direction (1, 0), the monster's position, the caster and
            // target instance ids, and 1.
            Player.CastSkill(Player.GetSkillInfo(skillId), (int)TYPE.MONSTER, new Vec2(1, 0), Monster.Position,
                Player.Instance_id, Monster.Instance_id, 1);
        }

        /// <summary>
        /// Runs Field.Update the given number of times with the same step. For example, Tick(0.5f,
        /// 4) moves the field forward 2 seconds in four updates.
        /// </summary>
        public void Tick(float seconds, int times)
        {
            for (int i = 0; i < times; i++)
            {
                Field.Update(seconds);
            }
        }
    }
}
