/*
 * Turns lists of two-number entries into integer combat-power scores. SCP_PROPERTY_POWER weights
 * each property value by its type. SCP_PLAYER_POWER adds a score built from each skill's level to
 * that property score. SCP_PET_POWER returns 15% of the property score. Every entry must hold at
 * least two elements, because index 1 is always read.
 */
using System;
using System.Collections.Generic;

namespace MasterServerLibUtil
{
    public class Fighting
    {
        /// <summary>
        /// Type 1 adds its value unchanged, types 2 to 7 add value times 59, 49, 26, 24, 17 or 20,
        /// and any other type adds nothing. The sum is multiplied by 0.1 and truncated toward zero,
        /// so type 2 with value 10 gives 590 and then 59.
        /// </summary>
        public static int SCP_PROPERTY_POWER(List<int[]> propertys)
        {
            int cp = 0;
            foreach (int[] item in propertys)
            {
                int propType = item[0];
                int value = item[1];
                switch (propType)
                {
                    case 1:
                        cp += value;
                        break;
                    case 2:
                        cp += value * 59;
                        break;
                    case 3:
                        cp += value * 49;
                        break;
                    case 4:
                        cp += value * 26;
                        break;
                    case 5:
                        cp += value * 24;
                        break;
                    case 6:
                        cp += value * 17;
                        break;
                    case 7:
                        cp += value * 20;
                        break;
                    case 8:
                        cp += 0;
                        break;
                    case 9:
                        cp += 0;
                        break;
                    case 10:
                        cp += 0;
                        break;
                    case 11:
                        cp += 0;
                        break;
                    case 12:
                        cp += 0;
                        break;
                    case 13:
                        cp += 0;
                        break;
                    case 14:
                        cp += 0;
                        break;
                    case 15:
                        cp += 0;
                        break;
                    case 16:
                        cp += 0;
                        break;
                    case 17:
                        cp += 0;
                        break;
                    case 18:
                        cp += 0;
                        break;
                    case 19:
                        cp += 0;
                        break;
                }
            }
            cp = (int)(cp * 0.1);
            return cp;
        }

        public static int SCP_PLAYER_POWER(List<int[]> propertys, List<int[]> skills)
        {
            int cp = 0;

            // Only the level affects the score, since skillId is never used. Level 1 gives max(3 ×
            // (0.03 × 200.001 + 2), 10) ≈ 24.0, then × 59 × 0.2 ≈ 283.2, which becomes 283. Level
            // 0 still yields 70.
            foreach (int[] data in skills)
            {
                int skillId = data[0];
                int level = data[1];
                // 基础战力 = max((0.03 × (0.001 × 技能等级^4.55 + 200 × 技能等级) + 2) × 3, 技能等级 × 10)×59（技能倍率值）×0.1（系数调整值）×2
                int basicSkillCp = (int)(Math.Max(3d * (0.03 * (0.001 * Math.Pow(level, 4.55) + 200 * level) + 2d), level * 10) * 59d * 0.1 * 2d);
                cp += basicSkillCp;
            }

            // 技能战力=技能战力值×0.1
            cp = (int)(cp * 0.1);

            // The property score is added after the skill total is scaled, so the extra 0.1 factor
            // never touches it.
            cp += SCP_PROPERTY_POWER(propertys);

            return cp;
        }

        public static int SCP_PET_POWER(List<int[]> propertys, List<int[]> skills)
        {
            int cp = 0;

            foreach (int[] data in skills)
            {
                int skillId = data[0];
                int level = data[1];
            }

            cp = (int)(cp * 0.1);
            // cp is still zero at this point, so the result is the truncated 15% of the property
            // score, such as 59 becoming 8.
            cp += (int)(SCP_PROPERTY_POWER(propertys) * 0.15);

            return cp;
        }
    }
}
