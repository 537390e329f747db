// The start: plays the game server's part through the stand-in in stubs/GameServer, and prints
// what MasterServerLib's scripts did.
using System;
using System.Linq;
using DataProperty;
using GameServer;
using Util;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            // Map id 1 becomes the CurrentMapId of each object added, so a different map printed
            // after a warp shows the player moved.
            Field field = new Field(1);
            // GetSkillInfo reads skill data from this table by id; skill 111 has no entry, so it
            // is built from an empty Data whose numeric reads give 0.
            field.SkillData[1234] = new Data().Set("AtkParam", 1).Set("DamageParam", 1).Set("SkillParam1", 2);
            // AddBuff looks up buff data by this key, and the Id read from it picks the buff
            // script.
            field.BuffData["XuanYun"] = new Data().Set("Id", 48);

            Data playerData = new Data().Set("PRO_MAX_HP", 1000).Set("PRO_ATK", 120).Set("PRO_DEF", 20).Set("PRO_HIT", 100)
                .Set("PRO_CRIT", 10).Set("REG_CRIT_MULTIPLE", 1500);
            DataList levels = new DataList().Add(10, new Data().Set("PRO_MAX_HP", 400).Set("PRO_ATK", 50));
            // Add hands out instance ids from 1 in order (player 1, monster 2, NPC 3), then binds
            // stats and fills CAL_HP up to PRO_MAX_HP.
            PlayerChar player = field.Add(new PlayerChar("QiShi", 10, playerData, levels) { Gold = 100 });
            Monster monster = field.Add(new Monster(new Data().Set("PRO_MAX_HP", 2000).Set("PRO_ATK", 80).Set("PRO_DEF", 30)
                .Set("PRO_TENACITY", 10).Set("REG_CRIT_MULTIPLE", 1000), 10));
            // Add does not read Position, so setting it afterwards is enough; the player stays at
            // (0, 0).
            monster.Position = new Vec2(1, 0);
            Npc npc = field.Add(new Npc("Transmitter", null, "Transmitter_1", new Data()));
            npc.Tables["WARP"] = new DataList()
                .Add(1, new Data().Set("Gold", 60).Set("TargetZone", 7).Set("TargetX", 3.5).Set("TargetZ", 4))
                .Add(2, new Data().Set("Gold", 60).Set("TargetZone", 8));
            Console.WriteLine("player: max HP " + player.Nature.PRO_MAX_HP + ", ATK " + player.Nature.PRO_ATK + "; monster: HP " + monster.Nature.CAL_HP);

            foreach (int skillId in new[] { 111, 1234 })
            {
                // Read before each cast so the printed damage is that cast's alone.
                int hp = monster.Nature.CAL_HP;
                // The cast is dropped while the player cannot cast or is dead; the target is found
                // by type and instance id, and targetPos becomes the skill's input.
                player.CastSkill(player.GetSkillInfo(skillId), (int)TYPE.MONSTER, new Vec2(1, 0), monster.Position, player.Instance_id, monster.Instance_id, 1);
                Console.WriteLine("skill " + skillId + ": damage " + (hp - monster.Nature.CAL_HP) + ", monster HP " + monster.Nature.CAL_HP
                    + ", buffs [" + string.Join(", ", monster.Buffs.Select(b => b.Key)) + "]");
            }
            float time = 0;
            // This loop ends only once the buff scripts, run by each tick's onUpdate, have removed
            // every buff the monster holds.
            while (monster.Buffs.Count > 0)
            {
                field.Update(0.5f);
                time += 0.5f;
            }
            Console.WriteLine("after " + time + " s of ticks the buff is removed; the monster targets player " + monster.GetTarget().Instance_id);

            foreach (int row in new[] { 1, 2 })
            {
                // Cleared so each printed line holds only what this row's click and reply sent.
                player.Shown.Clear();
                npc.Click(player);
                player.Reply("", "", row, 0f);
                Console.WriteLine("warp row " + row + ": player was sent [" + string.Join(", ", player.Shown.Select(m => (m.message + " " + m.argString).Trim()))
                    + "]; gold " + player.Gold + ", map " + player.CurrentMapId + ", position (" + player.Position.X + ", " + player.Position.Y + ")");
            }
        }
    }
}
