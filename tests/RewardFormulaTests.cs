/*
 * These tests call IntegrationManager's reward and draw formulas directly, without a World: card
 * deals and tavern boxes, daily quest rewards, exp and stars, camp building, idle rewards, pet
 * treasure pulls and pet property refresh. Formulas with fixed results are checked against exact
 * numbers. Random ones are called many times and checked against counts, ranges or the set of
 * values seen, so a change to their odds can break the bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib;
using Xunit;

namespace Tests
{
    public class CardTests
    {
        // Group g holds the cards g * 100 + 1 .. g * 100 + 3, so a card's group is card / 100.
        private static Dictionary<int, List<int>> Groups()
        {
            Dictionary<int, List<int>> groups = new Dictionary<int, List<int>>();
            // Group 4's cards are 401 to 403, so card / 1000 gives 0 for them. Groups 10 to 13
            // give 1, 20 to 23 give 2 and 30 to 33 give 3, and the tests read that digit as the
            // card's quality.
            foreach (int g in new[] { 10, 11, 12, 13, 20, 21, 22, 23, 30, 31, 32, 33, 4 })
            {
                groups[g] = new List<int> { g * 100 + 1, g * 100 + 2, g * 100 + 3 };
            }
            return groups;
        }

        /// <summary>
        /// Counts how many of 200 deals for one hunter land in groups 10 to 13, that is, cards 1001
        /// to 1303.
        /// </summary>
        private static int QualityOneDeals(int hunterId)
        {
            Dictionary<int, List<int>> groups = Groups();
            int count = 0;
            for (int i = 0; i < 200; i++)
            {
                int card = IntegrationManager.SCP_CARD_DEAL(20250, hunterId, groups);
                // Every dealt card must belong to one of the given groups.
                Assert.True(groups.ContainsKey(card / 100));
                if (card / 1000 == 1)
                    count++;
            }
            return count;
        }

        [Fact]
        public void CardDealFollowsTheHunterTable()
        {
            // Hunter 1 draws quality 1 for 80% of rolls, hunter 7 never; hunter 5 has no table and
            // takes hunter 1's.
            Assert.True(QualityOneDeals(1) > 100);
            // At the 80% in the comment above, about 160 of 200 deals are expected, so the bound
            // of 100 leaves room for chance.
            Assert.True(QualityOneDeals(5) > 100);
            // Below 5 rather than 0 leaves slack in the count for a hunter that is not meant to
            // draw quality 1.
            Assert.True(QualityOneDeals(7) < 5);
        }

        [Fact]
        public void TavernGivesThreeDifferentCards()
        {
            Dictionary<int, int> box = IntegrationManager.SCP_REFRESH_TAVERN_BOX(20250, Groups());
            // The three cards in the box must all differ.
            Assert.Equal(3, box.Values.Distinct().Count());
            // Every tavern card comes from groups 30 to 33 or group 4, so quality 3 or the group
            // that card / 1000 maps to 0.
            Assert.All(box.Values, card => Assert.Contains(card / 100, new[] { 30, 31, 32, 33, 4 }));
        }
    }

    public class DailyQuestTests
    {
        [Fact]
        public void RewardFollowsTheRewardIdBand()
        {
            // With the level held at 45, reward ids 10, 31 and 1001 fall in different bands and
            // give 4845, 80 and 8.
            Assert.Equal(4845, IntegrationManager.DailyQuestReward(45, 3, 10));
            Assert.Equal(80, IntegrationManager.DailyQuestReward(45, 3, 31));
            Assert.Equal(8, IntegrationManager.DailyQuestReward(45, 5, 1001));
        }

        [Fact]
        public void ExpStepsByLevelBand()
        {
            // Exp jumps from 4085 at level 39 to 5700 at level 40, a step of 1615, so a band
            // boundary lies between the two levels.
            Assert.Equal(4085, IntegrationManager.GetExp(39));
            Assert.Equal(5700, IntegrationManager.GetExp(40));
            Assert.Equal(122517, IntegrationManager.GetExp(110));
        }

        [Fact]
        public void StarRefreshDrawsEveryStar()
        {
            HashSet<int> stars = new HashSet<int>();
            for (int i = 0; i < 500; i++)
            {
                stars.Add(IntegrationManager.RefreshDailyQuestStar(1, 1));
            }
            // Comparing the sorted set to 1..5 requires that 500 draws produce every star from 1
            // to 5 and no other value.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, stars.OrderBy(s => s));
        }
    }

    public class CampBuildTests
    {
        [Fact]
        public void BuildResultByTypeAndColour()
        {
            // Type 2 with colour 4 gives exactly 4, while type 3 and an out-of-range colour 9 both
            // give 1.
            Assert.Equal(4, IntegrationManager.CampBuild(2, 4, 0));
            Assert.Equal(1, IntegrationManager.CampBuild(3, 4, 0));
            Assert.Equal(1, IntegrationManager.CampBuild(2, 9, 0));
            for (int i = 0; i < 50; i++)
            {
                // Type 1 from colour 1 may land anywhere from 1 to 4, while type 2 from colour 3
                // stays at 3 or 4.
                Assert.InRange(IntegrationManager.CampBuild(1, 1, 0), 1, 4);
                Assert.InRange(IntegrationManager.CampBuild(2, 3, 0), 3, 4);
            }
        }

        [Fact]
        public void StoneExpScalesTheLevelBandByColour()
        {
            // Colour 2 at level 45 gives 17100 stone exp, and colour 5 gives none.
            Assert.Equal(17100, IntegrationManager.CampBuildStoneExp(2, 45));
            Assert.Equal(0, IntegrationManager.CampBuildStoneExp(5, 45));
            int[] reward = Assert.Single(IntegrationManager.CampBuildReward(4, 120));
            // The camp reward is one pair of type 1 and 612586. PlayerChar.AddRewards counts type
            // 1 as exp.
            Assert.Equal(new[] { 1, 612586 }, reward);
        }
    }

    public class IdleRewardTests
    {
        [Fact]
        public void FamilyBarExpScalesByPeriod()
        {
            // Level 45 with 30 over a period of 60 gives 14880, and level 120 gives 0.
            Assert.Equal(14880, IntegrationManager.SCP_FAMILY_BAR_EXP(45, 30, 60));
            Assert.Equal(0, IntegrationManager.SCP_FAMILY_BAR_EXP(120, 30, 60));
            // A period of 0 is not guarded, so the division throws.
            Assert.Throws<DivideByZeroException>(() => IntegrationManager.SCP_FAMILY_BAR_EXP(45, 30, 0));
        }

        [Fact]
        public void GoddessPoolPaysByCurrencyAndAmount()
        {
            // With currency 4, an amount of 300 pays 0. An amount of 200 pays 1.2 to 1.5 times in
            // steps of 20, and 2000 pays 1.2 to 2 times.
            Assert.Equal(0, IntegrationManager.GetGodddessPoolReward(1, 4, 300));
            Assert.Contains(IntegrationManager.GetGodddessPoolReward(1, 4, 200), new[] { 240, 260, 280, 300 });
            Assert.InRange(IntegrationManager.GetGodddessPoolReward(1, 4, 2000), 2400, 4000);
            // Currency 3 pays 1.1 to 1.5 times in steps of 10, and currency 5 pays nothing.
            Assert.Contains(IntegrationManager.GetGodddessPoolReward(1, 3, 100), new[] { 110, 120, 130, 140, 150 });
            Assert.Equal(0, IntegrationManager.GetGodddessPoolReward(1, 5, 200));
        }

        [Fact]
        public void OfflineRewardByMode()
        {
            // Mode true gives 1.4 times mode false (3960 × 1.4 = 5544) and a nonzero fourth value.
            Assert.Equal(new List<int> { 5544, 6895, 35, 18 }, IntegrationManager.Offline(45, 10, true, 0));
            Assert.Equal(new List<int> { 3960, 4925, 25, 0 }, IntegrationManager.Offline(45, 10, false, 0));
            // A last argument of 15 raises the factor over mode false to 2.3 (3960 × 2.3 = 9108),
            // cut to an integer where needed (25 × 2.3 = 57.5 gives 57).
            Assert.Equal(new List<int> { 9108, 11327, 57, 31 }, IntegrationManager.Offline(45, 10, true, 15));
        }

        [Fact]
        public void PrayChanceNeverFallsBelowTheDegree()
        {
            for (int i = 0; i < 50; i++)
            {
                // The draw stays between the degree plus one and 4, whatever the second argument.
                Assert.InRange(IntegrationManager.PrayReward_SaveChance(0, 5), 1, 4);
                Assert.InRange(IntegrationManager.PrayReward_SaveChance(2, 12), 3, 4);
            }
            Assert.Equal(4, IntegrationManager.PrayReward_SaveChance(3, 0));
            // Degree 3 is the highest accepted. Degree 4 is out of range and throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => IntegrationManager.PrayReward_SaveChance(4, 0));
        }
    }

    public class PetTests
    {
        // Group k holds the models k * 100 + 1 and k * 100 + 2.
        private static Dictionary<int, List<PetTreasureModel>> Treasures()
        {
            // A reward's r[0] / 100 gives back the group k of the model it came from.
            Dictionary<int, List<PetTreasureModel>> table = new Dictionary<int, List<PetTreasureModel>>();
            foreach (int k in new[] { 1, 2, 3, 4, 11, 12, 13, 14, 15, 16 })
            {
                table[k] = new List<PetTreasureModel> { new PetTreasureModel { Id = k * 100 + 1 }, new PetTreasureModel { Id = k * 100 + 2 } };
            }
            return table;
        }

        [Fact]
        public void GoldTenPullAlwaysHoldsAPet()
        {
            bool hasOrange;
            for (int i = 0; i < 20; i++)
            {
                // A gold ten pull with these arguments must return ten rewards. At least one must
                // come from groups 13 to 16, which the test name calls a pet, and every id must be
                // below 2000 or exactly 120000 or 120001.
                List<int[]> rewards = IntegrationManager.SCP_PetTreasure(false, 45, 10, 1, out hasOrange, Treasures());
                Assert.Equal(10, rewards.Count);
                Assert.Contains(rewards, r => r[0] / 100 >= 13 && r[0] / 100 <= 16);
                Assert.All(rewards, r => Assert.True(r[0] < 2000 || r[0] == 120000 || r[0] == 120001));
            }
        }

        [Fact]
        public void DiamondPullsFollowTheHistory()
        {
            bool hasOrange;
            List<int[]> first = IntegrationManager.SCP_PetTreasure(true, 45, 1, 0, out hasOrange, Treasures());
            // A single diamond pull with a history of 0 returns this one fixed pair, whatever the
            // table holds.
            Assert.Equal(new[] { 40011105, 1 }, Assert.Single(first));

            // A ten pull with a history of 4 must set hasOrange and put a group-16 model in the
            // tenth slot.
            List<int[]> fifth = IntegrationManager.SCP_PetTreasure(true, 45, 10, 4, out hasOrange, Treasures());
            Assert.True(hasOrange);
            Assert.Equal(16, fifth[9][0] / 100);

            List<int[]> tenth = IntegrationManager.SCP_PetTreasure(true, 45, 1, 10, out hasOrange, Treasures());
            // A single pull with a history of 10 must come from group 15 or 16.
            Assert.Contains(tenth[0][0] / 100, new[] { 15, 16 });
        }

        [Fact]
        public void AdvanceRewardScalesTheQualityRow()
        {
            Dictionary<string, object> reward = IntegrationManager.SCP_PetReward(4);
            int multiple = (int)reward["Multiple"];
            // Multiple is drawn from 1, 2 and 4, and each value is the quality-4 row (10, 5, 20)
            // times that multiple.
            Assert.Contains(multiple, new[] { 1, 2, 4 });
            Assert.Equal(new[] { 10 * multiple, 5 * multiple, 20 * multiple },
                new[] { (int)reward["Value1"], (int)reward["Value2"], (int)reward["Value3"] });
            // Quality 0 is outside the table and throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => IntegrationManager.SCP_PetReward(0));
        }

        [Fact]
        public void PropertyRefreshStaysInTheColourBand()
        {
            int[] ids = { 8, 9, 10, 12, 13, 15, 16, 18, 19, 20 };
            // Each entry is id:low:high, so every property gets the band 10 to 110. In the narrow
            // set every band is 7 to 7.
            string properties = string.Join("|", ids.Select(id => id + ":10:110"));
            string narrow = string.Join("|", ids.Select(id => id + ":7:7"));
            HashSet<int> drawn = new HashSet<int>();
            for (int i = 0; i < 200; i++)
            {
                // The 8 and 9 passed here keep ids 8 and 9 from being drawn, as the final
                // assertion shows.
                Dictionary<string, int> result = IntegrationManager.SCP_PetPropertyRefresh(properties, false, false, 8, 9);
                drawn.Add(result["property"]);
                // colour picks the sub-band of the value: 0 gives 10 to 50, 1 gives 51 to 80, 2
                // gives 81 to 100 and 3 gives exactly 110.
                int[] low = { 10, 51, 81, 110 };
                int[] high = { 50, 80, 100, 110 };
                Assert.InRange(result["value"], low[result["color"]], high[result["color"]]);
                // A band narrower than its ten steps draws its own lower bound.
                Assert.InRange(IntegrationManager.SCP_PetPropertyRefresh(narrow, false, false, 8, 9)["value"], 7, 8);
            }
            // In 200 draws, each of the other eight ids must come up.
            Assert.Equal(new[] { 10, 12, 13, 15, 16, 18, 19, 20 }, drawn.OrderBy(id => id));
        }
    }
}
