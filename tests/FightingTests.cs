using System.Collections.Generic;
using MasterServerLibUtil;
using Xunit;

namespace Tests
{
    public class FightingTests
    {
        private static List<int[]> Atk10()
        {
            return new List<int[]> { new int[] { 2, 10 } };
        }

        [Fact]
        public void PowerWeighsEachPropertyThenScalesTheSum()
        {
            Assert.Equal(59, Fighting.SCP_PROPERTY_POWER(Atk10()));
            // HP counts 1 a point, types past 7 count nothing: (1000 + 590) * 0.1.
            Assert.Equal(159, Fighting.SCP_PROPERTY_POWER(new List<int[]> { new int[] { 1, 1000 }, new int[] { 2, 10 }, new int[] { 9, 500 } }));
            // A level-1 skill scores (int)(283 * 0.1) = 28 on top of the properties.
            Assert.Equal(28 + 59, Fighting.SCP_PLAYER_POWER(Atk10(), new List<int[]> { new int[] { 1, 1 } }));
            // A pet keeps 15% of the property score, truncated: 59 * 0.15 = 8.85.
            Assert.Equal(8, Fighting.SCP_PET_POWER(Atk10(), new List<int[]> { new int[] { 1, 1 } }));
        }
    }
}
