/*
 * Each test builds a World, puts an NPC on its field by script name, clicks it with the world's
 * player, and checks the tuples the player's client was shown in Shown, along with gold, zone and
 * position where the script moves or charges the player. The Npc constructor looks up the script
 * class by name under MasterServerLib.Npcs and passes the config as its one constructor argument,
 * or no argument when the config is null. Replies go back through PlayerChar.Reply to the NPC that
 * last asked for one.
 */
using DataProperty;
using GameServer;
using Xunit;

namespace Tests
{
    public class NpcTests
    {
        [Fact]
        public void QuestNpcShowsItsQuestInfo()
        {
            World world = new World();
            Field field = world.Field;
            PlayerChar player = world.Player;
            Npc npc = field.Add(new Npc("BaTe", null, "BaTe_1", new Data()));
            npc.Click(player);
            Assert.Equal(("NPC_QuestInfo", "", 16, 0f), Assert.Single(player.Shown));
            // A click with no player has no assertion, so the test passes as long as this call
            // does not throw.
            npc.Click(null);
        }

        [Fact]
        public void TransmitterChargesAndMovesOrRefuses()
        {
            World world = new World();
            Field field = world.Field;
            PlayerChar player = world.Player;
            player.Gold = 100;
            Npc npc = field.Add(new Npc("Transmitter", null, "Transmitter_1", new Data()));
            // Both WARP rows cost 60 gold. The first warp leaves the player 40 of its 100, so a
            // second warp through row 2 cannot be paid for.
            npc.Tables["WARP"] = new DataList()
                .Add(1, new Data().Set("Gold", 60).Set("TargetZone", 7).Set("TargetX", 3.5).Set("TargetZ", 4).Set("TargetAngle", 90))
                .Add(2, new Data().Set("Gold", 60).Set("TargetZone", 8));

            npc.Click(player);
            Assert.Equal(new[] { ("NPC_Comment", "Chat", 0, 0f), ("Warp", "", 0, 0f) }, player.Shown);
            // argInt 1 picks WARP row 1. The script then takes 60 gold and moves the player to
            // zone 7 at (3.5, 4).
            player.Reply("", "", 1, 0f);
            Assert.Equal(40, player.Gold);
            Assert.Equal(7, player.CurrentMapId);
            // MoveZone stores x and z as a Vec2, so the row's TargetZ shows up in Position.Y. The
            // angle 90 is not stored.
            Assert.Equal((3.5f, 4f), (player.Position.X, player.Position.Y));

            npc.Click(player);
            // Row 2 still costs 60 while 40 gold remains, so the last message must be
            // NOTENOUGH_GOLD, with no gold taken and no move to zone 8.
            player.Reply("", "", 2, 0f);
            Assert.Equal(("MessageLine", "NOTENOUGH_GOLD", 0, 0f), player.Shown[player.Shown.Count - 1]);
            Assert.Equal(40, player.Gold);
            Assert.Equal(7, player.CurrentMapId);
        }

        [Fact]
        public void ConfiguredNpcsUseTheirArguments()
        {
            World world = new World();
            Field field = world.Field;
            PlayerChar player = world.Player;
            // The string array is passed to the ZoneMove script as a single constructor argument.
            // Zone 9 and position (1.5, 2) come from its first three entries. The stub's MoveZone
            // drops the angle, so "90.7" is not checked.
            field.Add(new Npc("ZoneMove", new object[] { "9", "1.5", "2", "90.7" }, "ZoneMove_1", new Data())).Click(player);
            Assert.Equal(9, player.CurrentMapId);
            Assert.Equal((1.5f, 2f), (player.Position.X, player.Position.Y));

            field.Add(new Npc("DungeonOpen", "MapID:5|Mode:1|TaskID:3", "DungeonOpen_1", new Data())).Click(player);
            // DungeonOpen shows the pipe-separated config with TaskID 3 as argString, MapID 5 as
            // argInt and Mode 1 as argFloat. Assert.Single also proves that the ZoneMove click
            // showed the client nothing.
            Assert.Equal(("NPC_DungeonOpen", "3", 5, 1f), Assert.Single(player.Shown));
        }
    }
}
