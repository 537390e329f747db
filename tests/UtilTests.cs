/*
 * Tests for the stat holder and the random helpers. Nature keeps a base value for each stat and
 * recomputes the derived stat when a ratio changes. The random tests draw many times to show that
 * both bounds can come up and that zero weights never win.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util;
using Xunit;

namespace Tests
{
    public class NatureTests
    {
        [Fact]
        public void SetValueAndRatioRecomputeTheDerivedStat()
        {
            Nature n = new Nature();
            // SetValue puts 1000 into the base. A ratio of 2500 then gives 1000 * (10000 + 2500) /
            // 10000 = 1250, while the base still reads back as 1000 through EFF_MAX_HP_VALUE.
            n.SetValue((int)NATURE.MAX_HP, 1000);
            n.SetNatureValue((int)NATURE.EFF_MAX_HP_RATIO, 2500);
            Assert.Equal(1250, n.GetNatureValue((int)NATURE.MAX_HP));
            Assert.Equal(1000, n.GetNatureValue((int)NATURE.EFF_MAX_HP_VALUE));

            // SetNatureValue adds to the base; taking the ratio back restores the stat.
            n.SetNatureValue((int)NATURE.MAX_HP, 200);
            // The base is now 1000 + 200 = 1200, and with the ratio at 0 the stat comes out at
            // 1200 again.
            n.SetNatureValue((int)NATURE.EFF_MAX_HP_RATIO, -2500);
            Assert.Equal(1200, n.PRO_MAX_HP);
        }

        [Fact]
        public void SpeedRatioLowersSpeed()
        {
            Nature n = new Nature();
            n.SetNatureValue((int)NATURE.SPEED, 300);
            // For speed the ratio counts against the stat: 300 * (10000 - 2000) / 10000 = 240.
            n.SetNatureValue((int)NATURE.EFF_MOVING_SPEED_RATIO, 2000);
            Assert.Equal(240, n.GetNatureValue((int)NATURE.SPEED));
        }

        [Fact]
        public void UnlistedKeyChangesNothing()
        {
            Nature n = new Nature();
            n.SetValue((int)NATURE.ATK, 50);
            // Every stat is read before and after the writes to key 999, so any side effect on a
            // listed stat would show up.
            int[] keys = Enum.GetValues(typeof(NATURE)).Cast<int>().ToArray();
            int[] before = keys.Select(k => n.GetNatureValue(k)).ToArray();

            n.SetValue(999, 7);
            n.SetNatureValue(999, 7);

            Assert.Equal(before, keys.Select(k => n.GetNatureValue(k)).ToArray());
            Assert.Equal(0, n.GetNatureValue(999));
        }
    }

    public class RandomTests
    {
        [Fact]
        public void NextIncludesBothBounds()
        {
            NewRAND rand = new NewRAND();
            HashSet<int> seen = new HashSet<int>();
            // With 300 draws over three values, missing one of them by chance is very unlikely.
            for (int i = 0; i < 300; i++)
            {
                seen.Add(rand.Next(1, 3));
            }
            Assert.Equal(new[] { 1, 2, 3 }, seen.OrderBy(v => v));
            // NewRAND.Next throws when min is above max.
            Assert.Throws<ArgumentOutOfRangeException>(() => rand.Next(5, 3));
        }

        [Fact]
        public void RangeIncludesBothBounds()
        {
            HashSet<int> seen = new HashSet<int>();
            for (int i = 0; i < 300; i++)
            {
                seen.Add(RAND.Range(0, 3));
            }
            Assert.Equal(new[] { 0, 1, 2, 3 }, seen.OrderBy(v => v));
            // RAND.Range does not throw when min is above max: Range(8, 7) returns 8, the min.
            Assert.Equal(4, RAND.Range(4, 4));
            Assert.Equal(8, RAND.Range(8, 7));
        }

        [Fact]
        public void RollBallNeverPicksAZeroWeight()
        {
            List<int> weights = new List<int> { 0, 3, 0, 1 };
            HashSet<int> seen = new HashSet<int>();
            for (int i = 0; i < 300; i++)
            {
                // RollBall returns an index into the weights, so only indexes 1 and 3, which have
                // weights 3 and 1, can come up.
                seen.Add(RAND.RollBall(weights));
            }
            Assert.Equal(new[] { 1, 3 }, seen.OrderBy(v => v));
        }
    }
}
