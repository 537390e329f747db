/*
 * Runs the example program with Console output captured, then checks the text for lines that show
 * buffs being applied and removed, a warp that goes through and a warp refused for lack of gold.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void ExamplePrintsEachStepOfTheScripts()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                // Console is restored in finally so that a throwing Main cannot leave later tests
                // writing into this buffer.
                Example.Program.Main();
            }
            finally
            {
                Console.SetOut(console);
            }
            string text = output.ToString();
            Assert.Contains("buffs [XuanYun]", text);
            Assert.Contains("the buff is removed", text);
            Assert.Contains("warp row 1: player was sent [NPC_Comment Chat, Warp]; gold 40, map 7", text);
            Assert.Contains("NOTENOUGH_GOLD]; gold 40, map 7", text);
        }
    }
}
