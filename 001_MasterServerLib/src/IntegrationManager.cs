/*
 * Static game formulas for a server: combat damage and its buff hooks, stat building for players,
 * pets, monsters and derived objects, and reward rolls for dungeon cards, tavern refreshes, daily
 * quests, building stones, pools, offline time, pet treasure draws and pet refinement. The battle
 * methods share target.Nature.CAL_DAMAGE: SCP_BATTLE_HIT stores the damage there, SCP_BATTLE_CRIT
 * reads it for crit lifesteal, and SCP_BATTLE_ATTACK_AFTER copies it to the attacker, so HIT has
 * to run before the other two. The player, monster and derive binders first swap in a fresh Nature
 * that keeps only current HP, fill it from data tables, and fire onChangeStat last. Most reward
 * methods roll Util.RAND.Range against cumulative thresholds, and the single static field is the
 * daily quest star weight list. SCP_BATTLE_HIT and the two tick methods share Time_Token as the
 * idle regeneration counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Instance;
using Util;



namespace MasterServerLib
{
    public class IntegrationManager
    {

        /// <summary>
        /// Keys of the family practice dictionary that SCP_PC_BINDSTAT_LEVEL reads: 1..7 hold
        /// practice levels that scale a stat by 2% per level (3% for crit on jobs whose id contains
        /// FaS), and 11..17 hold flat amounts added after that scaling.
        /// </summary>
        public enum FamilyPracticeType
        {
            HP		= 1,
            ATK		= 2,
            DEF		= 3,
            HIT		= 4,
            DODGE	= 5,
            CRIT	= 6,
            TENACITY= 7,
            HP2		= 11,
            ATK2	= 12,
            DEF2	= 13,
            HIT2	= 14,
            DODGE2	= 15,
            CRIT2	= 16,
            TENACITY2= 17,
        }



        /// <summary>
        /// Weights for RefreshDailyQuestStar, built on first use and rebuilt whenever the list is
        /// null or does not hold exactly five entries; being static, one list serves every caller.
        /// </summary>
        static List<int> dailyQuestStarRate;

        #region 战斗相关的函数


        /// <summary>
        /// The target's onHit_Before buffs fire before the attacker's onAttack_Before buffs.
        /// </summary>
        public static void SCP_BATTLE_ATTACK_BEFORE(IFieldObject attacker, IFieldObject target)
        {

            target.BuffApply("onHit_Before");
            attacker.BuffApply("onAttack_Before");
        }
         
        /// <summary>
        /// Applies a resolved hit: stores the damage on the target, passes it to OnHit, restarts
        /// the target's idle counter and heals the attacker by its lifesteal ratio.
        /// </summary>
        public static void SCP_BATTLE_HIT(IFieldObject attacker, IFieldObject target, int damage)
        {
            // Stored so that SCP_BATTLE_CRIT and SCP_BATTLE_ATTACK_AFTER can read the same damage
            // later without being passed it.
            target.Nature.CAL_DAMAGE = damage;

            // Read back from the Nature rather than taken from the parameter, so OnHit and
            // lifesteal both use whatever CAL_DAMAGE holds after the store.
            int hitdamage = target.Nature.CAL_DAMAGE;

            target.OnHit(attacker, hitdamage, 0);


            // Zeroing Time_Token restarts the idle count that SCP_PC_TICK and SCP_PET_TICK build
            // up, so being hit holds off regeneration until 3 has built up again.
            target.Time_Token = 0;//刷新最后受到伤害时间



            //吸血
            if (attacker.Nature.EFF_SUCK_RATIO > 0)
            {
                // The ratio is in ten-thousandths and integer math truncates: 500 damage at ratio
                // 2000 heals 100, while 7 damage at ratio 1000 heals 0.
                int suckhp = hitdamage*attacker.Nature.EFF_SUCK_RATIO/10000;
                attacker.AddHP(suckhp); 
                // Reports the heal with the attacker as both source and target; the other numbers
                // are passed as they stand.
                attacker.CreatPKSAddHp(11450, attacker.Instance_id, attacker.Instance_id, suckhp, 154);
            }
        }
        /// <summary>
        /// Heals the attacker again on a critical hit, using EFF_CRIT_SUCK_RATIO against the damage
        /// stored in target.Nature.CAL_DAMAGE; if SCP_BATTLE_HIT has not stored this hit's damage
        /// yet, the heal is based on whatever value was left there.
        /// </summary>
        public static void SCP_BATTLE_CRIT(IFieldObject attacker, IFieldObject target, int damage, bool isCrit)
        {
            if (isCrit)
            {
                //吸血
                if (attacker.Nature.EFF_CRIT_SUCK_RATIO > 0)
                {
                    int hitdamage = target.Nature.CAL_DAMAGE;
                    // Same ten-thousandths scale as normal lifesteal: 500 damage at ratio 1500
                    // heals 75 more.
                    int suckhp = hitdamage * attacker.Nature.EFF_CRIT_SUCK_RATIO / 10000;
                    attacker.AddHP(suckhp);
                    attacker.CreatPKSAddHp(11450, attacker.Instance_id, attacker.Instance_id, suckhp, 154);
                }
            }
        }

        /// <summary>
        /// Copies the stored damage onto the attacker's CAL_DAMAGE before onAttack_After runs, so
        /// the attacker's after-attack buffs read the damage just dealt; the target's onHit_After
        /// fires last.
        /// </summary>
        public static void SCP_BATTLE_ATTACK_AFTER(IFieldObject attacker, IFieldObject target)
        {
            int damage = target.Nature.CAL_DAMAGE;
            attacker.Nature.CAL_DAMAGE = damage;
            attacker.BuffApply("onAttack_After");
            target.BuffApply("onHit_After");
        }

        /// <summary>
        /// Public entry point; it always passes isPet as false to the private overload.
        /// </summary>
        public static Dictionary<string, object> SCP_BATTLE_DAMAGE(IFieldObject attacker, IFieldObject target, bool isSkill = false, bool canCrit = true)
        {
            return SCP_BATTLE_DAMAGE(attacker, target, false, isSkill, canCrit);
        }

        /// <summary>
        /// Resolves one attack into a result dictionary without changing HP. The steps are a hit
        /// roll, base damage from attack against defence, the attacker's damage bonus, a crit roll
        /// and multiplier, then the target's reduction and a random spread. Along the way it fires
        /// the dodge and critical buff hooks and the dungeon counters on both sides. Keys returned
        /// are is_block, is_dodge, is_critical, damage, atkCAL_DAMAGE and pureCAL_DAMAGE.
        /// </summary>
        private static Dictionary<string, object> SCP_BATTLE_DAMAGE(IFieldObject attacker, IFieldObject target, bool isPet, bool isSkill, bool canCrit)
        {

            // Records the attacker on the target before any roll, so it is set even when the
            // attack is then dodged.
            target.SetAttackerId(attacker.type, attacker.Instance_id);

            double dodgeRand = Util.RAND.Range(0, 100) / 100.0;
            // Despite its name this value is a hit chance, so a higher value makes the attack more
            // likely to land.
            double dodgeRate = SCP_DODGE_RATE(attacker, target);

            // Used below as a ten-thousandths ratio, so 1000 means at least 10% of attack always
            // gets through defence.
            double BasisCoefficient = 1000;
            // Hit roll: dodgeRand runs from 0 to 1.0 in steps of 0.01 and is compared with the
            // rate from SCP_DODGE_RATE, so a rate of 1.0 or more always hits and a rate below 0
            // only hits for skills.
            double realDamage = 0;


            // Starts as dodged and is cleared only in the hit branch.
            bool isDodge = true;


            int tAttackValue = 0;
            int puroAttackValue = 0;
            //get attack seed

            float random = 1.0f + (Util.RAND.Range(0, 10) - 5) / 100.0f;

            int atkSeed = attacker.Nature.PRO_ATK;
            int defSeed = target.Nature.PRO_DEF;

            // Base damage is attack minus defence, never below 10% of attack, plus one. Attack 500
            // against defence 460 gives max(40, 50) + 1 = 51, and against defence 100 it gives
            // 401.
            tAttackValue =(int) Math.Max(atkSeed - defSeed, atkSeed * BasisCoefficient / 10000) + 1;


            // Assigned only in the hit branch; a dodge leaves realDamage at 0, so they are not
            // read there.
            int EFF_DAMAGE_VALUE;
            int EFF_DAMAGE_RATIO;
            // Skills skip the hit roll and always take this branch, though the roll was still
            // drawn above.
            if (dodgeRand <= dodgeRate || isSkill)
            {
                EFF_DAMAGE_VALUE = attacker.Nature.EFF_DAMAGE_VALUE;
                EFF_DAMAGE_RATIO = attacker.Nature.EFF_DAMAGE_RATIO;

                isDodge = false;


                // The skill or normal hooks fire first, then the general onHitting/onHitted pair
                // for both kinds of attack.
                if (isSkill)
                {
                    attacker.BuffonFunction("dodge", "onSkillHitting");
                    target.BuffonFunction("dodge", "onSkillHitted");
                }
                else
                {
                    attacker.BuffonFunction("dodge", "onNormalHitting");
                    target.BuffonFunction("dodge", "onNormalHitted");
                }

                attacker.BuffonFunction("dodge", "onHitting");
                target.BuffonFunction("dodge", "onHitted");
                

          


                // Damage bonus ratio is in ten-thousandths: EFF_DAMAGE_RATIO 2500 with base 51 and
                // value 10 gives 51 * 1.25 + 10 = 73.75.
                realDamage = (tAttackValue + puroAttackValue) * (1 + EFF_DAMAGE_RATIO / 10000.0) + EFF_DAMAGE_VALUE;

            }
            else
            {

                // On a dodge only the miss and dodge hooks and the dungeon dodge counters run, and
                // damage stays 0.
                attacker.BuffonFunction("dodge", "onMiss");
                target.BuffonFunction("dodge", "onDodge");

                attacker.DodgeCntInDungeon(attacker, target);
                target.DodgeCntInDungeon(attacker, target);

            }


            // Crit roll runs from 0 to 100 and a crit happens when rate >= roll, so a rate of 0
            // still crits about 1% of the time and a rate of 100 or more always crits.
            int criRand = Util.RAND.Range(0, 100);
            // Computed on every call, but compared with the roll only inside the branch below.
            int criRate = SCP_CRITICAL_RATE(attacker,target);

            bool isCritical = false;
            // A dodged attack makes no crit roll.
            if (canCrit && !isDodge)
            {
                if (criRate >= criRand)
                {
                    int icm;
                    // REG_CRIT_MULTIPLE is read in thousandths.
                    icm = attacker.Nature.REG_CRIT_MULTIPLE;
                    int critical = 0;
                    isCritical = true;

                    // The crit counters and hooks fire before the multiplier is applied.
                    attacker.CritCntInDungeon(attacker, target);
                    target.CritCntInDungeon(attacker, target);



                    attacker.BuffonFunction("critical", "onCritical");
                    target.BuffonFunction("critical", "onCriticaled");

                    critical = icm;


                    // Clamps to 1000..3000 thousandths: a multiple of 500 becomes 1000, which adds
                    // no damage, and 4000 becomes 3000.
                    critical = Math.Min(Math.Max(critical, 1000), 3000);//最小为1,最大为3

                    // Applied before the target's reduction: 73.75 at a multiple of 1500 becomes
                    // 110.625.
                    realDamage = realDamage * critical / 1000.0;

                }
                else
                {
                    // The no-crit hooks fire only when the attack landed and canCrit is true; a
                    // dodged attack fires neither pair.
                    attacker.BuffonFunction("critical", "onNotCritical");
                    target.BuffonFunction("critical", "onNotCriticaled");

                }
            }

            //攻击次数统计
            attacker.DamageCntInDungeon();

            // Target reduction runs after the crit: ratio in ten-thousandths, then a flat
            // subtraction, then the random factor, which is 0.95 to 1.05, and a ceiling. Example:
            // 110.625 with ratio 2000 and value 5 gives (88.5 - 5) * 1.02 = 85.17, which rounds up
            // to 86.
            realDamage = Math.Ceiling((realDamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000.0) - target.Nature.EFF_DDAMAGE_VALUE) * random);

            // Only the flag is dropped. A final damage under 5 is still dealt, so a crit that is
            // reduced to 3 is reported as a normal 3.
            if(realDamage < 5.0)
            {
                isCritical = false;
            }


            Dictionary<string, object> data = new Dictionary<string, object>();
            data["is_block"] = false;
            data["is_dodge"] = isDodge;
            data["is_critical"] = isCritical;
            // A dodge reports 0 damage. A hit reports at least 1, so a flat reduction that pushes
            // the value to zero or below still deals 1.
            if (isDodge)
            {
                data["damage"] = 0;
            }
            else
            {
                if (realDamage < 1.0)
                {
                    data["damage"] = 1;
                }
                else
                {
                    // The cast loses nothing here, as Math.Ceiling has already made the value
                    // whole.
                    data["damage"] = (int)realDamage;

                }
            }
            

            // Invincibility only sets is_block and leaves the damage value as computed, so callers
            // decide what a block does.
            if (target.isInvincible)
                data["is_block"] = true;

            // Reports the base value times the spread, truncated and taken before bonuses, crit or
            // reduction: 51 at a factor of 1.02 gives 52.
            data["atkCAL_DAMAGE"] = (int)(tAttackValue * random);
            data["pureCAL_DAMAGE"] = puroAttackValue;

            return data;
        }

        /// <summary>
        /// Returns the attacker's chance to hit as a fraction. SCP_BATTLE_DAMAGE compares it with a
        /// 0..1.0 roll, so any value above 1 always hits.
        /// </summary>
        public static double SCP_DODGE_RATE(IFieldObject attacker, IFieldObject target)
        {
            double ATK_MODULUS = 0;
            double ATD_MODULUS = 0;

            double ATKRATE = 0;

            double hitRate = 0;


            int ATK_HIT = attacker.Nature.PRO_HIT;
            int ATK_HIT_VALUE = attacker.Nature.EFF_HIT_VALUE;
            int ATK_HIT_RATIO = attacker.Nature.EFF_HIT_RATIO;


            int ATD_DODGE = target.Nature.PRO_DODGE;
            int ATD_DODGE_VALUE = target.Nature.EFF_DODGE_VALUE;
            int ATD_DODGE_RATIO = target.Nature.EFF_DODGE_RATIO;

            // Hit and dodge are each scaled by a ten-thousandths ratio and then given a flat
            // bonus: hit 250 at ratio 2000 with no flat bonus gives 300.
            ATK_MODULUS = ATK_HIT * (1 + ATK_HIT_RATIO / 10000.0) + ATK_HIT_VALUE;
            ATD_MODULUS = ATD_DODGE * (1 + ATD_DODGE_RATIO / 10000.0) + ATD_DODGE_VALUE;


            double initialCHitRate = 0.70;//命中系数公式里的固定参数

           
            // When dodge does not exceed hit, the base rate is fixed at 0.95, so even an
            // overwhelming hit stat leaves a 5% miss before the result bonuses.
            if (ATD_MODULUS <= ATK_MODULUS)
            {

                ATKRATE = 0.95;
            }
            else
            {
                // Otherwise the rate falls with the dodge lead: hit 300 against dodge 500 gives 1
                // - 0.7 * 200 / 500 = 0.72. With a non-negative hit the base rate stays between
                // 0.3 and 0.95.
                ATKRATE = 1 - initialCHitRate * (ATD_MODULUS - ATK_MODULUS) / ATD_MODULUS;
            }

            int EFF_HIT_RESULT_VALUE = attacker.Nature.EFF_HIT_RESULT_VALUE;
            int EFF_HIT_RESULT_RATIO = attacker.Nature.EFF_HIT_RESULT_RATIO;


            // The result ratio scales the rate and the flat value is added as a whole number, so
            // an EFF_HIT_RESULT_VALUE of 1 or more puts the rate past the top of the roll. 0.72 at
            // result ratio 1000 gives 0.792.
            hitRate = ATKRATE * (1 + EFF_HIT_RESULT_RATIO / 10000.0) + EFF_HIT_RESULT_VALUE;

            return hitRate;
        }

        /// <summary>
        /// Returns a crit chance as a whole percentage, from the attacker's crit against the
        /// target's tenacity.
        /// </summary>
        public static int SCP_CRITICAL_RATE(IFieldObject attacker, IFieldObject target)
        {
            int CRI = attacker.Nature.PRO_CRIT;
            int eff_cri_value = attacker.Nature.EFF_CRIT_VALUE;
            float eff_cri_ratio = attacker.Nature.EFF_CRIT_RATIO;


            int eff_Crit_Result_value = attacker.Nature.EFF_CRIT_RESULT_VALUE;
            float eff_Crit_Result_Ratio = attacker.Nature.EFF_CRIT_RESULT_RATIO;

            int TEN = target.Nature.PRO_TENACITY;
            int eff_tenacity_value = target.Nature.EFF_TENACITY_VALUE;
            int eff_tenacity_ratio = target.Nature.EFF_TENACITY_RATIO;

            double critRate = 0;

            double attackseed = 0;
            double atkseed2 = 0;

            double defendseed = 0;

            // Both seeds use the same scaling: a ten-thousandths ratio, then a flat value.
            attackseed = CRI * (1 + eff_cri_ratio / 10000.0) + eff_cri_value;

            defendseed = TEN * (1 + eff_tenacity_ratio / 10000.0) + eff_tenacity_value;
                                                                        
            int criModule = 80;

            // Scales the crit lead by the attacker's own crit: crit 200 against tenacity 100 gives
            // 80 * 100 / 200 = 40. Tenacity equal to crit gives 0, and higher tenacity gives a
            // negative value.
            atkseed2 = criModule * (attackseed - defendseed) / attackseed;

            // 40 at result ratio 1000 with result value 5 gives 40 * 1.1 + 5 = 49.
            critRate = atkseed2 * (1 + eff_Crit_Result_Ratio / 10000.0) + eff_Crit_Result_value;
         
            // The result is truncated to int, and SCP_BATTLE_DAMAGE compares it with a 0..100 roll.
            return (int)critRate;
       }
        #endregion


        #region 副本相关

        /// <summary>
        /// Draws one reward id for a dungeon card flip. The dungeon id sets the difficulty, the
        /// hunter id picks a quality table, and cardGroup maps group keys to the candidate ids that
        /// are pooled and drawn from.
        /// </summary>
        public static int SCP_CARD_DEAL(int dungeonId, int hunterId, Dictionary<int, List<int>> cardGroup)
        {
            int hunterCardId = 0;//翻牌结果：奖励的经验书ID
            int difficulty = 0;//副本难易度：1=简单 2=中等 3=高级 4=英雄
            int tempQuality = 1;

            //难易度判断
            if (20203 < dungeonId && dungeonId <= 20303)
            {
                // Dungeon ids up to 20203 leave difficulty at 0, 20204..20303 give 1, 20304..20403
                // give 2, and anything higher gives 3; for example 20350 gives 2.
                difficulty = 1;
            }
            else if (20303 < dungeonId && dungeonId <= 20403)
            {
                difficulty = 2;
            }
            else if (20403 < dungeonId)
            {
                difficulty = 3;
            }

            //各猎人翻牌概率表
            Dictionary<int, int[]> HunterRandRewardProbability = new Dictionary<int, int[]>();
            // Each row holds cumulative thresholds out of 10000 for qualities 1..4. For hunter 2 a
            // roll of 9500 lands in the second band and gives quality 2. Hunter 5, like any other
            // id not listed, has no row.
            HunterRandRewardProbability[1] = new int[] { 8000, 9900, 9990, 10000 };
            HunterRandRewardProbability[2] = new int[] { 6000, 9500, 9990, 10000 };
            HunterRandRewardProbability[3] = new int[] { 4000, 9000, 9990, 10000 };
            HunterRandRewardProbability[4] = new int[] { 2000, 7000, 9500, 10000 };
            HunterRandRewardProbability[6] = new int[] { 0, 5000, 9000, 10000 };
            HunterRandRewardProbability[7] = new int[] { 0, 3000, 9000, 10000 };

            //根据猎人id，得到概率表
            int[] cardProbability;
            if (!HunterRandRewardProbability.TryGetValue(hunterId, out cardProbability))//如果没找到该猎人id,默认为猎人1
            {
                // First() takes the first entry the dictionary enumerates; this dictionary is
                // never empty, so the call cannot throw here.
                cardProbability = HunterRandRewardProbability.First().Value;
            }

            // Bands are inclusive at their top, so a roll exactly on a threshold falls into the
            // lower quality.
            int random = Util.RAND.Range(0, 10000);//生成随机数

            //判断generateId为对应哪种技能书品质
            if (random <= cardProbability[0])
                tempQuality = 1;
            else if (cardProbability[0] < random && random <= cardProbability[1])
                tempQuality = 2;
            else if (cardProbability[1] < random && random <= cardProbability[2])
                tempQuality = 3;
            else if (cardProbability[2] < random && random <= cardProbability[3])
                tempQuality = 4;

            // Group keys whose candidate lists are pooled for the final draw.
            List<int> bookId = new List<int>();
            //绿紫橙金内部随机生成随机数，进行二次判定 三色不变紫金液体
            if (tempQuality < 4)
            {
                random = Util.RAND.Range(0, 100);
                if (random <= 60)
                {
                    // Qualities 1..3 roll again on 0..100. Up to 60 picks the single group quality
                    // * 10 + difficulty, so quality 2 at difficulty 2 gives group 22. Above 60
                    // pools the four groups from quality * 10 to quality * 10 + 3, and quality 4
                    // always uses group 4.
                    bookId.Add(tempQuality * 10 + difficulty);//!!10 = 三色不变
                }
                else
                {
                    bookId.Add(tempQuality * 10);
                    bookId.Add(tempQuality * 10 + 1);
                    bookId.Add(tempQuality * 10 + 2);
                    bookId.Add(tempQuality * 10 + 3);

                }

            }
            else
            {
                bookId.Add(4);
            }

            //从配置文件json中通过id得到技能书list
            List<int> tempcardbook = new List<int>();

            List<int> sticks;


            foreach (int singleBook in bookId)
            {
                // A group key missing from cardGroup falls back to cardGroup's first entry, and
                // that list is pooled instead. An empty cardGroup makes First() throw
                // InvalidOperationException.
                if (!cardGroup.TryGetValue(singleBook, out sticks))
                {
                    sticks = cardGroup.First().Value;
                }
                // AddRange keeps duplicates, so an id present in several pooled groups is more
                // likely to be drawn.
                tempcardbook.AddRange(sticks);

            }

            //在得出的技能书集合中随机选一本书得到bookId
            int count = tempcardbook.Count;
            // Range includes its upper bound count - 1, so every book can be drawn.
            random = Util.RAND.Range(0, count - 1);
            hunterCardId = tempcardbook[random];


            return hunterCardId;
        }

        /// <summary>
        /// 刷新酒馆：刷新出来的卡牌不会重复
        /// </summary>
        /// <param name="dungeonId"></param>
        /// <param name="cardGroup"></param>
        /// <returns></returns>
        public static Dictionary<int, int> 
            SCP_REFRESH_TAVERN_BOX(int dungeonId, Dictionary<int, List<int>> cardGroup)
            
        {

            //每次保证前端显示的数据有三个格子
            Dictionary<int, int> cardData = new Dictionary<int, int>(3);
            // The slots start as 0, 1 and 2 so they are distinct placeholders; the distinctness
            // test in the draw loop compares each new value against these until the later slots
            // are filled.
            cardData[0] = 0;
            cardData[1] = 1;
            cardData[2] = 2;

            // bookId is created once outside the loop and never cleared, so each slot's pool
            // includes every group added for earlier slots as well as its own.
            List<int> bookId = new List<int>();
            int random = 0;

            for (int count = 0; count < 3; count++)
            {
                // Each slot rolls 0..100: up to 90 adds groups 30..33, and anything higher adds
                // group 4.
                random = Util.RAND.Range(0, 100);
                if (random <= 90)
                {
                    bookId.Add(30);
                    bookId.Add(31);
                    bookId.Add(32);
                    bookId.Add(33);

                }
                else
                {
                    bookId.Add(4);
                }

                //从配置文件json中通过id得到技能书list
                List<int> tempcardbook = new List<int>(3);

                List<int> sticks;

                foreach (int singleBook in bookId)
                {
                    if (!cardGroup.TryGetValue(singleBook, out sticks))
                    {
                        sticks = cardGroup.First().Value;
                    }
                    tempcardbook.AddRange(sticks);
                }

                //在得出的技能书集合中随机选一本书得到bookId
                int count2 = tempcardbook.Count;
                // Redraws the current slot until all three slots, placeholders included, hold
                // pairwise different values, so the loop ends only once the pool offers a value
                // unlike the other two.
                while (true)
                {
                    random = Util.RAND.Range(0, count2 - 1);
                    cardData[count] = tempcardbook[random];
                    if (cardData[1] != cardData[0] && cardData[2] != cardData[1] && cardData[0] != cardData[2])
                    {
                        break;
                    }
                }
            }

            return cardData;

        }
        #endregion


        /// <summary>
        /// Pays a daily quest reward by reward id range: ids up to 30 pay experience scaled by
        /// stars, 31..1000 pay a star-based amount, and ids above 1000 pay a small star-based
        /// count.
        /// </summary>
        public static int DailyQuestReward(int level, int stars, int rewardID)
        {
            int reward = 0;

            if (rewardID <= 30)
            {
                // (stars + 1) / 2 is integer division: stars 3 gives 2 steps, so level 45 pays
                // 5700 * (0.55 + 0.30) = 4845, and stars 4 also gives 2 steps.
                reward = (int)(GetExp(level) * (0.55 + ((stars + 1) / 2) * 0.15));
            }
            else if (rewardID > 30 && rewardID <= 1000)
            {
                // Evaluates left to right as (40 * (stars + 1)) / 2: stars 3 gives 80 and stars 4
                // gives 100.
                reward = 40 * (stars + 1) / 2;
            }
            else if (rewardID > 1000)
            {
                // Stars 5 gives 2 + 5 + 1 = 8, and stars 4 gives 6.
                reward = 2 + stars + (stars / 5);
            }


            return reward;
        }

        /// <summary>
        /// Step table in bands of ten levels. Any level below 40, including zero or negative, uses
        /// the first band, and 110 or more uses the last. It returns a double so that
        /// DailyQuestReward scales it without integer truncation.
        /// </summary>
        public static double GetExp(int level)
        {
            int step = 0;

            if (level < 40)
            {
                step = 4085;
            }
            else if (level >= 40 && level < 50)
            {
                step = 5700;
            }
            else if (level >= 50 && level < 60)
            {
                step = 8835;
            }
            else if (level >= 60 && level < 70)
            {
                step = 13694;
            }
            else if (level >= 70 && level < 80)
            {
                step = 21226;
            }
            else if (level >= 80 && level < 90)
            {
                step = 32900;
            }
            else if (level >= 90 && level < 100)
            {
                step = 50996;
            }
            else if (level >= 100 && level < 110)
            {
                step = 79043;
            }
            else
            {
                step = 122517;
            }

            return step;
        }
        #region 领地建造石

        //建造时用，确定奖励

        public static int CampBuild(int Type, int StoneColor, int BlessNum)//Type：建造类型，1普通2自由3祝福
        {
            // Build results start at 1, which is what any unhandled type or colour returns.
            int result = 1;
            int rand = 0;



            // Normal build on a 1..100 roll: 1..54 gives 1, 55..89 gives 2, 90..94 gives 3, the
            // rest gives 4. Types other than 1 and 2, and type 2 with an unknown colour, return 1.
            if (Type == 1)
            {
                rand = Util.RAND.Range(1, 100);
                if (rand < 55)
                {
                    result = 1;
                }
                else if (rand >= 55 && rand < 90)
                {
                    result = 2;
                }
                else if (rand >= 90 && rand < 95)
                {
                    result = 3;
                }
                else
                {
                    result = 4;
                }
            }

            if (Type == 2)//自由建造不back
            {
                // For a known colour, a free build never returns 1. White rolls 1..94 to 2, 95..97
                // to 3 and the rest to 4; green rolls 1..79 to 2, 80..97 to 3 and the rest to 4;
                // blue rolls 1..79 to 3 and the rest to 4; purple is always 4.
                switch (StoneColor)
                {
                    case (int)CampBuildStoneColor.White:
                        rand = Util.RAND.Range(1, 100);
                        if (rand < 95)
                        {
                            result = 2;
                        }
                        else if (rand >= 95 && rand < 98)
                        {
                            result = 3;
                        }
                        else
                        {
                            result = 4;
                        }
                        break;
                    case (int)CampBuildStoneColor.Green:
                        rand = Util.RAND.Range(1, 100);
                        if (rand < 80)
                        {
                            result = 2;
                        }
                        else if (rand >= 80 && rand < 98)
                        {
                            result = 3;
                        }
                        else
                        {
                            result = 4;
                        }
                        break;
                    case (int)CampBuildStoneColor.Blue:
                        rand = Util.RAND.Range(1, 100);
                        if (rand < 80)
                        {
                            result = 3;
                        }
                        else
                        {
                            result = 4;
                        }
                        break;
                    case (int)CampBuildStoneColor.Purple:
                        result = 4;
                        break;

                }
            }

            return result;

        }

        /// <summary>
        /// Wraps the stone experience as a single {1, exp} pair; the 1 is passed as it stands.
        /// </summary>
        public static List<int[]> CampBuildReward(int StoneColor, int level)
        {
            List<int[]> rewardList = new List<int[]>();
            int exp = CampBuildStoneExp(StoneColor, level);

            rewardList.Add(new int[2] { 1, exp });

            return rewardList;
        }

        /// <summary>
        /// Base experience by level band, scaled by stone colour: level 45 with a white stone gives
        /// 28500 * 0.5 = 14250. A colour not in the switch leaves the factor at 0 and returns 0.
        /// </summary>
        public static int CampBuildStoneExp(int StoneColor, int level)
        {
            int exp = 0;
            double factor = 0;

            if (level < 40) exp = 20425;
            else if (level >= 40 && level < 50) exp = 28500;
            else if (level >= 50 && level < 60) exp = 44175;
            else if (level >= 60 && level < 70) exp = 68471;
            else if (level >= 70 && level < 80) exp = 106130;
            else if (level >= 80 && level < 90) exp = 164502;
            else if (level >= 90 && level < 100) exp = 254978;
            else if (level >= 100 && level < 110) exp = 395216;
            else exp = 612586;

            switch (StoneColor)
            {
                case (int)CampBuildStoneColor.White:
                    factor = 0.5;
                    break;
                case (int)CampBuildStoneColor.Green:
                    factor = 0.6;
                    break;
                case (int)CampBuildStoneColor.Blue:
                    factor = 0.8;
                    break;
                case (int)CampBuildStoneColor.Purple:
                    factor = 1;
                    break;
            }

            exp = (int)(exp * factor);

            return exp;
        }

        /// <summary>
        /// Pays the level band's experience in proportion period / duration: level 65 with period
        /// 30 of duration 60 gives 92280 * 30 / 60 = 46140. Levels of 0 or below and of 120 or
        /// above have no band and pay 0, and a duration of 0 throws DivideByZeroException.
        /// </summary>
        public static int SCP_FAMILY_BAR_EXP

            (int level, int period, int duration)
        {
            int expSum = 0;//总经验
            int levelExp = 0;
            
            if (level > 0 && level < 40) levelExp = 29760;
            else if (level >= 40 && level < 50) levelExp = 29760;
            else if (level >= 50 && level < 60) levelExp = 43440;
            else if (level >= 60 && level < 70) levelExp = 92280;
            else if (level >= 70 && level < 80) levelExp = 120000;
            else if (level >= 80 && level < 90) levelExp = 185880;
            else if (level >= 90 && level < 100) levelExp = 250560;
            else if (level >= 100 && level < 110) levelExp = 388320;
            else if (level >= 110 && level < 120) levelExp = 601800;
            
            // Multiplying before dividing keeps the share exact in integers; dividing first would
            // make period / duration 0 for any partial period.
            expSum = levelExp * period / duration;//经验的权函数
            return expSum;

        }

        /// <summary>
        /// Returns the payout for putting putNum of a currency into a pool. Currencies other than 3
        /// and 4, and diamond amounts other than 200, 800 and 2000, return 0.
        /// </summary>
        public static int GetGodddessPoolReward(int id, int currenciesId, int putNum)
        {
            int rewardNum = 0;
            int rand = 0;

            if (currenciesId == 3)//金币池子
            {
                // Gold rolls 1..100 into five bands 20 wide paying 1.1x to 1.5x, truncated: 15 at
                // 1.1x pays 16.
                rand = Util.RAND.Range(1, 100);
                if (rand <= 20)
                {
                    rewardNum = (int)(putNum * 1.1);
                }
                else if (rand > 20 && rand <= 40)
                {
                    rewardNum = (int)(putNum * 1.2);
                }
                else if (rand > 40 && rand <= 60)
                {
                    rewardNum = (int)(putNum * 1.3);
                }
                else if (rand > 60 && rand <= 80)
                {
                    rewardNum = (int)(putNum * 1.4);
                }
                else
                {
                    rewardNum = (int)(putNum * 1.5);
                }
            }

            if (currenciesId == 4)//钻石池子，直接分级判断
            {
                switch (putNum)
                {
                    // 200 and 800 share four bands 25 wide paying 1.2x to 1.5x: 800 on a roll of
                    // 60 pays 1120.
                    case 200:
                    case 800:
                        rand = Util.RAND.Range(1, 100);
                        if (rand <= 25)
                        {
                            rewardNum = (int)(putNum * 1.2);
                        }
                        else if (rand > 25 && rand <= 50)
                        {
                            rewardNum = (int)(putNum * 1.3);
                        }
                        else if (rand > 50 && rand <= 75)
                        {
                            rewardNum = (int)(putNum * 1.4);
                        }
                        else
                        {
                            rewardNum = (int)(putNum * 1.5);
                        }
                        break;
                    case 2000:
                        // On a 1..10000 roll, 2000 diamonds pay 1.2x to 1.5x about 24% each, and up
                        // to 2x in the top 3% tail.
                        rand = Util.RAND.Range(1, 10000);
                        if (rand <= 2425)
                        {
                            rewardNum = (int)(putNum * 1.2);
                        }
                        else if (rand > 2425 && rand <= 4850)
                        {
                            rewardNum = (int)(putNum * 1.3);
                        }
                        else if (rand > 4850 && rand <= 7275)
                        {
                            rewardNum = (int)(putNum * 1.4);
                        }
                        else if (rand > 7275 && rand <= 9700)
                        {
                            rewardNum = (int)(putNum * 1.5);
                        }
                        else if (rand > 9700 && rand <= 9835)
                        {
                            rewardNum = (int)(putNum * 1.6);
                        }
                        else if (rand > 9835 && rand <= 9935)
                        {
                            rewardNum = (int)(putNum * 1.7);
                        }
                        else if (rand > 9935 && rand <= 9975)
                        {
                            rewardNum = (int)(putNum * 1.8);
                        }
                        else if (rand > 9975 && rand <= 9995)
                        {
                            rewardNum = (int)(putNum * 1.9);
                        }
                        else
                        {
                            // Multiplied as integers, so the 2x tier is exact.
                            rewardNum = putNum * 2;
                        }
                        break;
                }
            }

            return rewardNum;
        }

        /// <summary>
        /// 计算挂机时间加成
        /// </summary>
        /// <param name="Level">玩家等级</param>
        /// <param name="Num">时间除以60得到的数字</param>
        /// <param name="isDiamond">false=金币模式 true=钻石模式</param>
        /// <param name="vipLevel">VIP等级</param>
        /// <returns>List[0]=经验，List[1]=金币，List[2]=猎人次数，List[3]=家族次数</returns>
        public static List<int> Offline
            (int Level, int Num, bool isDiamond, int vipLevel)
        {

            //挂机结算
            int exp = 0;
            int gold = 0;
            int hunter = 0;
            int family = 0;
            // Each unit of Num pays the level's OfflineExp and OfflineGold plus 5 hunter counts;
            // family counts are 2.778 per unit, truncated once over the total, so Num 10 gives 27
            // rather than 20.
            exp = Num * OfflineExp(Level);
            gold = Num * OfflineGold(Level);
            hunter = Num * 5;
            family = (int)(Num * 2.778);
            // Gold mode halves experience, gold and hunter counts, drops family counts to 0 and
            // ignores VIP; only diamond mode applies the VIP scale below.
            if (!isDiamond)
            {
                //金币模式数值是其他模式的一半
                exp = exp / 2;
                gold = gold / 2;
                hunter = hunter / 2;
                family = 0;

            }
            else if (vipLevel >= 0 && vipLevel <= 3)
            {
                exp = (int)(exp * 0.7);
                gold = (int)(gold * 0.7);
                hunter = (int)(hunter * 0.7);
                family = (int)(family * 0.7);
            }
            else if (vipLevel > 3 && vipLevel <= 6)
            {
                exp = (int)(exp * 0.85);
                gold = (int)(gold * 0.85);
                hunter = (int)(hunter * 0.85);
                family = (int)(family * 0.85);
            }
            else if (vipLevel > 6 && vipLevel <= 8)
            {
                exp = (int)(exp * 0.95);
                gold = (int)(gold * 0.95);
                hunter = (int)(hunter * 0.95);
                family = (int)(family * 0.95);
            }
            else if (vipLevel > 8 && vipLevel <= 11)
            {
                exp = (int)(exp * 1.05);
                gold = (int)(gold * 1.05);
                hunter = (int)(hunter * 1.05);
                family = (int)(family * 1.05);
            }
            else if (vipLevel > 11 && vipLevel <= 14)
            {
                exp = (int)(exp * 1.1);
                gold = (int)(gold * 1.1);
                hunter = (int)(hunter * 1.1);
                family = (int)(family * 1.1);
            }
            else if (vipLevel > 14)
            {
                exp = (int)(exp * 1.15);
                gold = (int)(gold * 1.15);
                hunter = (int)(hunter * 1.15);
                family = (int)(family * 1.15);
            }


            List<int> rewardList = new List<int>();
            rewardList.Add(exp);
            rewardList.Add(gold);
            rewardList.Add(hunter);
            rewardList.Add(family);
            return rewardList;
        }

        /// <summary>
        /// Experience per unit of offline time in bands of ten levels, using the same band edges as
        /// GetExp.
        /// </summary>
        private static int OfflineExp(int level)
        {
            int result = 0;

            if (level < 40) result = 567;
            else if (level >= 40 && level < 50) result = 792;
            else if (level >= 50 && level < 60) result = 1227;
            else if (level >= 60 && level < 70) result = 1902;
            else if (level >= 70 && level < 80) result = 2948;
            else if (level >= 80 && level < 90) result = 4570;
            else if (level >= 90 && level < 100) result = 7083;
            else if (level >= 100 && level < 110) result = 10978;
            else if (level >= 110) result = 17016;

            return result;
        }

        /// <summary>
        /// Gold per unit of offline time, in bands of 15 levels from 40 to 100 and of ten levels
        /// after that.
        /// </summary>
        private static int OfflineGold(int level)
        {
            int result = 0;

            if (level < 40) result = 833;
            else if (level >= 40 && level < 55) result = 985;
            else if (level >= 55 && level < 70) result = 1149;
            else if (level >= 70 && level < 85) result = 1324;
            else if (level >= 85 && level < 100) result = 1514;
            else if (level >= 100 && level < 110) result = 1719;
            else if (level >= 110) result = 1941;


            return result;
        }
        #endregion
    
        #region 宠物秘宝抽卡奖励

        /// <summary>
        /// Rolls buyNum pet treasure pulls into a list of {id, count} pairs, then applies
        /// guarantees that overwrite fixed slots. treasureList is keyed by pool: 1..4 for the
        /// experience band, 11 and 12 for single pools, and 13..16 for the pet band, where pool 16
        /// sets hasOrange. The out flag reports whether any pull or guarantee drew from pool 16.
        /// </summary>
        public static List<int[]> SCP_PetTreasure
        (bool isDiamond, int pcLevel, int buyNum, int historyNum, out bool hasOrange,
        Dictionary<int, List<PetTreasureModel>> treasureList)
        {
            List<int[]> rewardList = new List<int[]>();
            List<PetTreasureModel> selectList = new List<PetTreasureModel>();
            hasOrange = false;

            if (!isDiamond)//金币模式
            {
                int random = 0;
                int petCount = 0;
                // Each pull rolls a category on 1..100; the 81..100 pet band covers 20 values.
                for (int i = 0; i < buyNum; i++)
                {
                    selectList = new List<PetTreasureModel>();
                    random = Util.RAND.Range(1, 100);

                    if (random > 0 && random <= 40)//概率表：（0-40）=40%宠物经验
                    {
                        // The thresholds are cumulative against a second 1..100 roll, and a value
                        // above 100 makes a tier unreachable, so below level 30 this band always
                        // uses pool 1.
                        int[] expProb = GetExpChanceGold(pcLevel);
                        random = Util.RAND.Range(1, 100);
                        if (random <= expProb[0])
                        {
                            selectList = treasureList[1];//绿
                        }
                        else if (random <= expProb[1])
                        {
                            selectList = treasureList[2];//蓝
                        }
                        else if (random <= expProb[2])
                        {
                            selectList = treasureList[3];//紫
                        }
                        else if (random <= expProb[3])
                        {
                            selectList = treasureList[4];//金
                        }
                        // Each band draws one entry from its chosen pool, so every pull adds
                        // exactly one pair and a ten-pull fills indexes 0..9.
                        random = Util.RAND.Range(0, selectList.Count - 1);
                        rewardList.Add(new int[2] { selectList[random].Id, 1 });//在抽卡库中随机选一项
                    }

                    else if (random > 40 && random <= 65)//概率表：（40-65）=25%猎人经验
                    {
                        int[] hunterExp1 = new int[] { 1, 1, 1, 1, 1, 2, 2, 3, 5, 10, 20, 40, 50 };
                        int[] hunterExp2 = new int[] { 3, 3, 3, 3, 3, 5, 5, 8, 10, 15, 30, 50, 60 };
                        // pcLevel / 10 indexes 13-entry tables, so these bands expect a pcLevel
                        // from 0 to 129. A level 35 player gets index 3 and an amount drawn from
                        // Range(1, 3).
                        int level = pcLevel / 10;
                        int temp = Util.RAND.Range(hunterExp1[level], hunterExp2[level]);
                        rewardList.Add(new int[2] { 120001, temp });
                    }
                    else if (random > 65 && random <= 70)//概率表：（65-70）=5%家族经验
                    {
                        // Same level index as the hunter amounts; gold mode pays 1 below level 90
                        // and 2 from 90.
                        int[] family = new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 2, 2, 2, 2 };
                        int level = pcLevel / 10;
                        int temp = family[level];
                        rewardList.Add(new int[2] { 120000, temp });
                    }
                    else if (random > 70 && random <= 78)//概率表：（70-78）=8%装备
                    {
                        selectList = treasureList[11];//装备
                        random = Util.RAND.Range(0, selectList.Count - 1);
                        rewardList.Add(new int[2] { selectList[random].Id, 1 });//在抽卡库中随机选一项
                    }
                    else if (random > 78 && random <= 80)//概率表：（78-80）=2%时装
                    {
                        selectList = treasureList[12];//时装
                        random = Util.RAND.Range(0, selectList.Count - 1);
                        rewardList.Add(new int[2] { selectList[random].Id, 1 });//在抽卡库中随机选一项
                    }
                    else if (random > 80 && random <= 100)//概率表：（80-100）=20%宠物
                    {
                        int[] petsProb = GetPetsChanceGold(pcLevel);
                        random = Util.RAND.Range(1, 100);
                        if (random <= petsProb[0])
                        {
                            selectList = treasureList[13];//绿
                        }
                        else if (random <= petsProb[1])
                        {
                            selectList = treasureList[14];//蓝
                        }
                        else if (random <= petsProb[2])
                        {
                            selectList = treasureList[15];//紫
                        }
                        else if (random <= petsProb[3])
                        {
                            selectList = treasureList[16];//金
                            hasOrange = true;
                        }
                        // In gold mode every pet pull counts, whatever its pool.
                        petCount++;//宠物品质计数
                        random = Util.RAND.Range(0, selectList.Count - 1);
                        rewardList.Add(new int[2] { selectList[random].Id, 1 });//在抽卡库中随机选一项
                    }
                }
                // A gold ten-pull with no pet replaces the tenth entry, index 9, with a pet: a
                // roll up to 50 uses pool 13, 51..89 pool 14, and 90 or more pool 15. This
                // guarantee never sets hasOrange.
                if (petCount == 0 && buyNum == 10)//保底
                {
                    selectList = new List<PetTreasureModel>();
                    random = Util.RAND.Range(1, 100);

                    if (random <= 50)
                    {
                        selectList = treasureList[13];
                    }
                    else if (random > 50 && random < 90)
                    {
                        selectList = treasureList[14];
                    }
                    else
                    {
                        selectList = treasureList[15];
                    }

                    // Draws 1..Count and subtracts one to get a zero-based index.
                    random = Util.RAND.Range(1, selectList.Count());
                    rewardList[9][0] = selectList[random - 1].Id;
                    rewardList[9][1] = 1;

                }
            }

            if (isDiamond)//钻石模式
            {
                int random = 0;
                int petCount = 0;
                for (int i = 0; i < buyNum; i++)
                {
                    selectList = new List<PetTreasureModel>();
                    random = Util.RAND.Range(1, 100);
                    // The first diamond pull on record (historyNum 0, single pull) always gives
                    // this fixed item and skips the bands, though the band roll was still drawn.
                    if (historyNum == 0 && buyNum == 1)//第一次抽卡
                    {
                        rewardList.Add(new int[2] { 40011105, 1 });
                    }
                    else if (random > 0 && random <= 10)//概率表：（0-10）=10%宠物经验
                    {
                        int[] expProb = GetExpChanceDiam(pcLevel);
                        random = Util.RAND.Range(1, 100);
                        if (random <= expProb[0])
                        {
                            selectList = treasureList[1];//绿
                        }
                        else if (random <= expProb[1])
                        {
                            selectList = treasureList[2];//蓝
                        }
                        else if (random <= expProb[2])
                        {
                            selectList = treasureList[3];//紫
                        }
                        else if (random <= expProb[3])
                        {
                            selectList = treasureList[4];//金
                        }
                        random = Util.RAND.Range(0, selectList.Count - 1);
                        rewardList.Add(new int[2] { selectList[random].Id, 1 });//在抽卡库中随机选一项
                    }
                    else if (random > 10 && random <= 40)//概率表：（10-40）=30%猎人经验
                    {
                        int[] hunterExp1 = new int[] { 1, 1, 1, 1, 1, 2, 2, 3, 5, 10, 20, 40, 50 };
                        int[] hunterExp2 = new int[] { 3, 3, 3, 3, 3, 5, 5, 8, 10, 15, 30, 50, 60 };
                        int level = pcLevel / 10;
                        int temp = Util.RAND.Range(hunterExp1[level], hunterExp2[level]);
                        rewardList.Add(new int[2] { 120001, temp });
                    }
                    else if (random > 40 && random <= 50)//概率表：（40-50）=10%家族经验
                    {
                        // Diamond family amounts rise to 5 at the top level index, against at most
                        // 2 in gold mode.
                        int[] family = new int[] { 1, 1, 1, 1, 1, 1, 2, 2, 2, 3, 3, 3, 5 };
                        int level = pcLevel / 10;
                        int temp = family[level];
                        rewardList.Add(new int[2] { 120000, temp });
                    }
                    else if (random > 50 && random <= 68)//概率表：（50-68）=18%装备
                    {
                        selectList = treasureList[11];//装备
                        random = Util.RAND.Range(0, selectList.Count - 1);
                        rewardList.Add(new int[2] { selectList[random].Id, 1 });//在抽卡库中随机选一项
                    }
                    else if (random > 68 && random <= 70)//概率表：（68-70）=2%时装
                    {
                        selectList = treasureList[12];//时装
                        random = Util.RAND.Range(0, selectList.Count - 1);
                        rewardList.Add(new int[2] { selectList[random].Id, 1 });//在抽卡库中随机选一项
                    }
                    else if (random > 70 && random <= 100)//概率表：（70-100）=30%宠物
                    {
                        int[] petsProb = GetPetsChanceDiam(pcLevel);
                        random = Util.RAND.Range(1, 100);
                        if (random <= petsProb[0])
                        {
                            selectList = treasureList[13];//绿
                        }
                        else if (random <= petsProb[1])
                        {
                            selectList = treasureList[14];//蓝
                        }
                        else if (random <= petsProb[2])
                        {
                            selectList = treasureList[15];//紫
                            // In diamond mode only pools 15 and 16 count, so lower-pool pets do
                            // not prevent the guarantee below.
                            petCount++;//宠物品质计数
                        }
                        else if (random <= petsProb[3])
                        {
                            selectList = treasureList[16];//金
                            hasOrange = true;
                            petCount++;//宠物品质计数
                        }
                        random = Util.RAND.Range(0, selectList.Count - 1);
                        rewardList.Add(new int[2] { selectList[random].Id, 1 });//在抽卡库中随机选一项
                    }
                }
                // Ten-pulls at historyNum 4 or -1 replace the tenth entry with a pool 16 pet; the
                // count this adds means the guarantee that follows is skipped.
                if ((historyNum == 4 || historyNum == -1) && buyNum == 10)//国庆彩蛋
                {
                    hasOrange = true;
                    selectList = new List<PetTreasureModel>();
                    selectList = treasureList[16];//金
                    random = Util.RAND.Range(1, selectList.Count());
                    rewardList[9][0] = selectList[random - 1].Id;
                    rewardList[9][1] = 1;
                    petCount++;
                }

                // A diamond ten-pull with no pool 15 or 16 pet replaces the tenth entry: a roll up
                // to 80 uses pool 15, and anything higher uses pool 16 and sets hasOrange.
                if (petCount == 0 && buyNum == 10)//保底
                {
                    selectList = new List<PetTreasureModel>();
                    random = Util.RAND.Range(1, 100);

                    if (random <= 80)
                    {
                        selectList = treasureList[15];
                    }
                    else
                    {
                        selectList = treasureList[16];
                        hasOrange = true;
                    }

                    random = Util.RAND.Range(1, selectList.Count());
                    rewardList[9][0] = selectList[random - 1].Id;
                    rewardList[9][1] = 1;

                }


                // Single pulls whose historyNum is a nonzero multiple of ten replace the one
                // rolled entry, index 0, with the same 80/20 split between pools 15 and 16; this
                // also overrides the fixed first-pull item only if historyNum is nonzero, which
                // the first pull is not.
                if (historyNum != 0 && historyNum % 10 == 0 && buyNum == 1)//概率表：每10次保底
                {
                    selectList = new List<PetTreasureModel>();
                    random = Util.RAND.Range(1, 100);

                    if (random <= 80)
                    {
                        selectList = treasureList[15];
                    }
                    else
                    {
                        selectList = treasureList[16];
                        hasOrange = true;
                    }

                    random = Util.RAND.Range(1, selectList.Count());
                    rewardList[0][0] = selectList[random - 1].Id;
                    rewardList[0][1] = 1;
                }
            }

            return rewardList;
        }

        /// <summary>
        /// Cumulative thresholds for pools 1..4 against a 1..100 roll. A pcLevel of 0 or below
        /// matches no level band and falls to the last row.
        /// </summary>
        private static int[] GetExpChanceGold(int pcLevel)//金币抽卡宠物经验概率表
        {
            if (pcLevel > 0 && pcLevel < 10)
                return new int[] { 100, 101, 102, 103 };
            else if (pcLevel >= 10 && pcLevel < 20)
                return new int[] { 100, 101, 102, 103 };
            else if (pcLevel >= 20 && pcLevel < 30)
                return new int[] { 100, 101, 102, 103 };
            else if (pcLevel >= 30 && pcLevel < 40)
                return new int[] { 80, 100, 101, 102 };
            else if (pcLevel >= 40 && pcLevel < 50)
                return new int[] { 60, 100, 101, 102 };
            else if (pcLevel >= 50 && pcLevel < 60)
                return new int[] { 50, 100, 101, 102 };
            else
                return new int[] { 40, 90, 100, 101 };
        }

        /// <summary>
        /// Four cumulative thresholds by level band, in the same layout as the other tables; final
        /// values above 100 leave the fourth tier out of reach on a 1..100 roll.
        /// </summary>
        private static int[] GetBookChanceGold(int pcLevel)
        {
            if (pcLevel > 0 && pcLevel < 10)
                return new int[] { 70, 90, 100, 103 };
            else if (pcLevel >= 10 && pcLevel < 20)
                return new int[] { 70, 90, 100, 103 };
            else if (pcLevel >= 20 && pcLevel < 30)
                return new int[] { 70, 90, 100, 103 };
            else if (pcLevel >= 30 && pcLevel < 40)
                return new int[] { 70, 90, 100, 103 };
            else if (pcLevel >= 40 && pcLevel < 50)
                return new int[] { 70, 90, 100, 103 };
            else if (pcLevel >= 50 && pcLevel < 60)
                return new int[] { 60, 90, 100, 102 };
            else
                return new int[] { 60, 90, 100, 102 };
        }

        /// <summary>
        /// Pet thresholds for pools 13..16. Below level 30 every pet comes from pool 13, and
        /// because the third threshold is at least 100 in every row, a 1..100 roll never reaches
        /// pool 16 here.
        /// </summary>
        private static int[] GetPetsChanceGold(int pcLevel)//金币抽卡宠物品质概率表
        {
            if (pcLevel > 0 && pcLevel < 10)
                return new int[] { 100, 101, 102, 103 };
            else if (pcLevel >= 10 && pcLevel < 20)
                return new int[] { 100, 101, 102, 103 };
            else if (pcLevel >= 20 && pcLevel < 30)
                return new int[] { 100, 100, 101, 102 };
            else if (pcLevel >= 30 && pcLevel < 40)
                return new int[] { 90, 100, 101, 102 };
            else if (pcLevel >= 40 && pcLevel < 50)
                return new int[] { 90, 100, 101, 102 };
            else if (pcLevel >= 50 && pcLevel < 60)
                return new int[] { 80, 95, 100, 102 };
            else if (pcLevel >= 60 && pcLevel < 70)
                return new int[] { 80, 95, 100, 102 };
            else if (pcLevel >= 70 && pcLevel < 80)
                return new int[] { 70, 90, 100, 101 };
            else if (pcLevel >= 80 && pcLevel < 90)
                return new int[] { 70, 90, 100, 101 };
            else if (pcLevel >= 90 && pcLevel < 100)
                return new int[] { 60, 85, 100, 101 };
            else if (pcLevel >= 100 && pcLevel < 110)
                return new int[] { 40, 85, 100, 101 };
            else if (pcLevel >= 110 && pcLevel < 120)
                return new int[] { 40, 80, 100, 101 };
            else
                return new int[] { 40, 80, 100, 101 };
        }

        /// <summary>
        /// The zero first and second thresholds mean pools 1 and 2 are never picked on a 1..100
        /// roll; the third threshold shrinks from 90 to 50 with level, moving picks toward pool 4.
        /// </summary>
        private static int[] GetExpChanceDiam(int pcLevel)//钻石抽卡宠物经验概率表
        {
            if (pcLevel > 0 && pcLevel < 10)
                return new int[] { 0, 0, 90, 100 };
            else if (pcLevel >= 10 && pcLevel < 20)
                return new int[] { 0, 0, 90, 100 };
            else if (pcLevel >= 20 && pcLevel < 30)
                return new int[] { 0, 0, 90, 100 };
            else if (pcLevel >= 30 && pcLevel < 40)
                return new int[] { 0, 0, 90, 100 };
            else if (pcLevel >= 40 && pcLevel < 50)
                return new int[] { 0, 0, 90, 100 };
            else if (pcLevel >= 50 && pcLevel < 60)
                return new int[] { 0, 0, 85, 100 };
            else if (pcLevel >= 60 && pcLevel < 70)
                return new int[] { 0, 0, 80, 100 };
            else if (pcLevel >= 70 && pcLevel < 80)
                return new int[] { 0, 0, 75, 100 };
            else if (pcLevel >= 80 && pcLevel < 90)
                return new int[] { 0, 0, 70, 100 };
            else if (pcLevel >= 90 && pcLevel < 100)
                return new int[] { 0, 0, 65, 100 };
            else if (pcLevel >= 100 && pcLevel < 110)
                return new int[] { 0, 0, 60, 100 };
            else if (pcLevel >= 110 && pcLevel < 120)
                return new int[] { 0, 0, 55, 100 };
            else
                return new int[] { 0, 0, 50, 100 };
        }

        /// <summary>
        /// Diamond thresholds with a zero first entry, so the first tier is never picked on a
        /// 1..100 roll; the second threshold drops from 80 to 20 as level rises.
        /// </summary>
        private static int[] GetBookChanceDiam(int pcLevel)
        {
            if (pcLevel > 0 && pcLevel < 10)
                return new int[] { 0, 80, 95, 100 };
            else if (pcLevel >= 10 && pcLevel < 20)
                return new int[] { 0, 80, 95, 100 };
            else if (pcLevel >= 20 && pcLevel < 30)
                return new int[] { 0, 80, 95, 100 };
            else if (pcLevel >= 30 && pcLevel < 40)
                return new int[] { 0, 80, 95, 100 };
            else if (pcLevel >= 40 && pcLevel < 50)
                return new int[] { 0, 80, 95, 100 };
            else if (pcLevel >= 50 && pcLevel < 60)
                return new int[] { 0, 70, 95, 100 };
            else if (pcLevel >= 60 && pcLevel < 70)
                return new int[] { 0, 70, 95, 100 };
            else if (pcLevel >= 70 && pcLevel < 80)
                return new int[] { 0, 60, 85, 100 };
            else if (pcLevel >= 80 && pcLevel < 90)
                return new int[] { 0, 60, 85, 100 };
            else if (pcLevel >= 90 && pcLevel < 100)
                return new int[] { 0, 50, 80, 100 };
            else if (pcLevel >= 100 && pcLevel < 110)
                return new int[] { 0, 40, 75, 100 };
            else if (pcLevel >= 110 && pcLevel < 120)
                return new int[] { 0, 30, 70, 100 };
            else
                return new int[] { 0, 20, 65, 100 };
        }

        /// <summary>
        /// Below level 10 every pet comes from pool 14, and from 10 to 19 pool 16 is out of reach.
        /// From level 20 pool 16 takes the share above the third threshold, 5% at level 25 and 30%
        /// at level 125.
        /// </summary>
        private static int[] GetPetsChanceDiam(int pcLevel)//钻石抽卡宠物品质概率表
        {
            if (pcLevel > 0 && pcLevel < 10)
                return new int[] { 0, 100, 102, 103 };
            else if (pcLevel >= 10 && pcLevel < 20)
                return new int[] { 0, 90, 100, 103 };
            else if (pcLevel >= 20 && pcLevel < 30)
                return new int[] { 0, 85, 95, 100 };
            else if (pcLevel >= 30 && pcLevel < 40)
                return new int[] { 0, 80, 95, 100 };
            else if (pcLevel >= 40 && pcLevel < 50)
                return new int[] { 0, 70, 90, 100 };
            else if (pcLevel >= 50 && pcLevel < 60)
                return new int[] { 0, 70, 90, 100 };
            else if (pcLevel >= 60 && pcLevel < 70)
                return new int[] { 0, 65, 90, 100 };
            else if (pcLevel >= 70 && pcLevel < 80)
                return new int[] { 0, 60, 85, 100 };
            else if (pcLevel >= 80 && pcLevel < 90)
                return new int[] { 0, 55, 85, 100 };
            else if (pcLevel >= 90 && pcLevel < 100)
                return new int[] { 0, 50, 85, 100 };
            else if (pcLevel >= 100 && pcLevel < 110)
                return new int[] { 0, 40, 80, 100 };
            else if (pcLevel >= 110 && pcLevel < 120)
                return new int[] { 0, 30, 75, 100 };
            else
                return new int[] { 0, 20, 70, 100 };
        }

        #endregion

        #region 宠物进阶奖励
        //进阶成功后计算余下资源
        public static Dictionary<string, object> 
            SCP_PetReward(int CurrentPetQuality)
        {
            // Each row is {amount of resource 4, amount of item 6, amount of item 7} for pet
            // quality 1..16, read at CurrentPetQuality - 1; a quality outside 1..16 makes the list
            // indexer throw ArgumentOutOfRangeException.
            Dictionary<string, object> reward = new Dictionary<string, object>();
            List<int[]> rewardForQuality = new List<int[]>();
            rewardForQuality.Add(new int[] { 5, 5, 20 });
            rewardForQuality.Add(new int[] { 5, 5, 20 });
            rewardForQuality.Add(new int[] { 5, 5, 20 });
            rewardForQuality.Add(new int[] { 10, 5, 20 });
            rewardForQuality.Add(new int[] { 10, 5, 20 });
            rewardForQuality.Add(new int[] { 10, 5, 20 });
            rewardForQuality.Add(new int[] { 15, 5, 20 });
            rewardForQuality.Add(new int[] { 15, 5, 20 });
            rewardForQuality.Add(new int[] { 15, 5, 20 });
            rewardForQuality.Add(new int[] { 20, 5, 20 });
            rewardForQuality.Add(new int[] { 20, 5, 20 });
            rewardForQuality.Add(new int[] { 20, 5, 20 });
            rewardForQuality.Add(new int[] { 25, 5, 20 });
            rewardForQuality.Add(new int[] { 25, 5, 20 });
            rewardForQuality.Add(new int[] { 25, 5, 20 });
            rewardForQuality.Add(new int[] { 30, 5, 20 });

            reward["ResourceID1"] = 4;//水晶资源id=4
            reward["ResourceID2"] = 6;//奖励道具id1
            reward["ResourceID3"] = 7;//奖励道具id2
            int rand = Util.RAND.Range(0, 100);
            int[] multipProb = new int[] { 50, 75, 100 };
            int temp = 0;
            // A 0..100 roll against cumulative 50/75/100 picks a multiplier: 0..50 gives 1x, 51..75
            // gives 2x, 76..100 gives 4x.
            for (int i = 0; rand > multipProb[i]; i++)
            {
                temp++;
            }
            switch (temp)
            {
                case 0:
                    reward["Multiple"] = 1;
                    temp = 1;
                    break;
                case 1:
                    reward["Multiple"] = 2;
                    temp = 2;
                    break;
                case 2:
                    reward["Multiple"] = 4;
                    temp = 4;
                    break;
            }

            // Quality 5 at multiple 2 gives values 20, 10 and 40.
            reward["Value1"] = rewardForQuality[CurrentPetQuality - 1][0] * temp;
            reward["Value2"] = rewardForQuality[CurrentPetQuality - 1][1] * temp;
            reward["Value3"] = rewardForQuality[CurrentPetQuality - 1][2] * temp;
            return reward;
        }

        #endregion

        #region 公会每日宴会奖励
        /// <summary>
        /// Draws a star count by passing the weights 3, 5, 8, 2 and 1 to Util.RAND.RollBall and
        /// adding one to its result.
        /// </summary>
        public static int RefreshDailyQuestStar(int times, int star)
        {
            if (dailyQuestStarRate == null || dailyQuestStarRate.Count != 5)
            {
                dailyQuestStarRate = new List<int>();
                dailyQuestStarRate.Add(3);
                dailyQuestStarRate.Add(5);
                dailyQuestStarRate.Add(8);
                dailyQuestStarRate.Add(2);
                dailyQuestStarRate.Add(1);
            }

            int result = Util.RAND.RollBall(dailyQuestStarRate);
            return result + 1;
        }


        #endregion

        #region 属性函数

        /// <summary>
        /// Rebuilds a derived object's stats from its DeriveDate: a reset that keeps current HP, a
        /// straight copy of aptitudes and stats, a refill of HP to the new maximum, and then the
        /// onChangeStat hook.
        /// </summary>
        public static void SCP_DERIVE_BIND_STAT(IDerive derive)
        {
            SCP_INIT_BINDSTAT_BASE(derive);



            DataProperty.Data value = derive.DeriveDate;


            derive.Nature.PRO_FERITY = value.GetInt("PRO_FERITY");
            derive.Nature.PRO_SURVIVAL = value.GetInt("PRO_SURVIVAL");
            derive.Nature.PRO_AGILITY = value.GetInt("PRO_AGILITY");

            derive.Nature.PRO_MAX_HP = value.GetInt("PRO_MAX_HP");
            derive.Nature.PRO_ATK = value.GetInt("PRO_ATK");
            derive.Nature.PRO_DEF = value.GetInt("PRO_DEF");
            derive.Nature.PRO_HIT = value.GetInt("PRO_HIT");
            derive.Nature.PRO_DODGE = value.GetInt("PRO_DODGE");
            derive.Nature.PRO_CRIT = value.GetInt("PRO_CRIT");
            derive.Nature.PRO_TENACITY = value.GetInt("PRO_TENACITY");
            derive.Nature.REG_CRIT_MULTIPLE = value.GetInt("REG_CRIT_MULTIPLE");

            derive.Nature.Hp_gen = value.GetInt("BasicRHP");
            derive.Nature.Speed = value.GetInt("BasicSPD");
            derive.Nature.AttackSpeed = value.GetInt("BasicASPD");
            derive.Nature.AttackRange = value.GetInt("BasicRANGE");

            // Overwrites the HP kept by the reset, so every rebind restores full HP.
            derive.Nature.CAL_HP = value.GetInt("PRO_MAX_HP");


            derive.BuffApply("onChangeStat");
        }

        /// <summary>
        /// Same reset and copy as the derive binder, but for monsters and without aptitudes;
        /// current HP is refilled to maximum before onChangeStat fires.
        /// </summary>
        public static void SCP_MON_BIND_STAT(IMonster mon)
        {
            
            SCP_INIT_BINDSTAT_BASE(mon);



            DataProperty.Data value = mon.MonsterData;

            mon.Nature.PRO_MAX_HP = value.GetInt("PRO_MAX_HP");
            mon.Nature.PRO_ATK = value.GetInt("PRO_ATK");
            mon.Nature.PRO_DEF = value.GetInt("PRO_DEF");
            mon.Nature.PRO_HIT = value.GetInt("PRO_HIT");
            mon.Nature.PRO_DODGE = value.GetInt("PRO_DODGE");
            mon.Nature.PRO_CRIT = value.GetInt("PRO_CRIT");
            mon.Nature.PRO_TENACITY = value.GetInt("PRO_TENACITY");
            mon.Nature.REG_CRIT_MULTIPLE = value.GetInt("REG_CRIT_MULTIPLE");


            mon.Nature.Hp_gen = value.GetInt("BasicRHP");
            mon.Nature.Speed = value.GetInt("BasicSPD");
            mon.Nature.AttackSpeed = value.GetInt("BasicASPD");
            mon.Nature.AttackRange = value.GetInt("BasicRANGE");

            // A negative damage reduction in the data is clamped to 0, so through this ratio a
            // monster can only reduce incoming damage, never raise it.
            mon.Nature.EFF_DDAMAGE_RATIO = value.GetInt("EFF_DDAMAGE_RATIO") > 0 ? value.GetInt("EFF_DDAMAGE_RATIO") : 0;

            mon.Nature.CAL_HP = value.GetInt("PRO_MAX_HP");

            mon.BuffApply("onChangeStat");

        }

        /// <summary>
        /// Builds a new Nature for a pet from its data, level and a percentage bonus, without
        /// touching any live object or firing buffs.
        /// </summary>
        public static Nature SCP_PET_BIND_STAT(DataProperty.Data petData, int level, int percentage)
        {
            Nature n = new Nature();

            double lv = level;

            // Level growth factor: level 1 gives 0.001 * (3 + 10 + 3500) = 3.513, and level 10
            // gives about 4.03.
            double B1 = 0.001 * (3 * Math.Pow(lv,2.16) + 10 * lv + 3500);
            // The percentage is in ten-thousandths: 500 scales every stat by 1.05.
            int C = percentage;

            Dictionary<string, double> aptitudeBaseValue1 = new Dictionary<string, double>();
            aptitudeBaseValue1["PRO_MAX_HP"] = 100.0;
            aptitudeBaseValue1["PRO_ATK"] = 3.54;
            aptitudeBaseValue1["PRO_DEF"] = 3.37;
            aptitudeBaseValue1["PRO_HIT"] = 2.1;
            aptitudeBaseValue1["PRO_DODGE"] = 5.86;
            aptitudeBaseValue1["PRO_CRIT"] = 3.84;
            aptitudeBaseValue1["PRO_TENACITY"] = 3.2;

            int PRO_FERITY = petData.GetInt("PRO_FERITY");
            int PRO_SURVIVAL = petData.GetInt("PRO_SURVIVAL");
            int PRO_AGILITY = petData.GetInt("PRO_AGILITY");
            int ABT_All = PRO_FERITY + PRO_SURVIVAL + PRO_AGILITY;

            // The stored aptitudes are the raw values; the boosted values below feed only the stat
            // formulas.
            n.PRO_FERITY = PRO_FERITY;
            n.PRO_SURVIVAL = PRO_SURVIVAL;
            n.PRO_AGILITY = PRO_AGILITY;

            // The three weights sum to 321, so the boosts add about one and a half times the
            // aptitude total, split 158.5 : 100 : 62.5. A total of 100 adds 74, 46 and 29 after
            // truncation.
            PRO_FERITY += (int)(ABT_All / 4.0f * 6 / 321 * 158.5f);
            PRO_SURVIVAL += (int)(ABT_All / 4.0f * 6 / 321 * 100);
            PRO_AGILITY += (int)(ABT_All / 4.0f * 6 / 321 * 62.5f);
            //宠物属性
            n.PRO_MAX_HP =     (int)((petData.GetInt("PRO_MAX_HP") +  B1 * aptitudeBaseValue1["PRO_MAX_HP"] * PRO_SURVIVAL) * (1.0f + (float)(C) / 10000));
            // Each stat is its data base plus B1 times its weight times a boosted aptitude, then
            // scaled by the percentage: HP and defence use survival, attack and hit use ferity,
            // and dodge, crit and tenacity use agility.
            n.PRO_ATK =        (int)((petData.GetInt("PRO_ATK") +  B1 * aptitudeBaseValue1["PRO_ATK"] * PRO_FERITY) * (1.0f + (float)(C) / 10000));
            n.PRO_DEF =        (int)((petData.GetInt("PRO_DEF") +  B1 * aptitudeBaseValue1["PRO_DEF"] * PRO_SURVIVAL) * (1.0f + (float)(C) / 10000));
            n.PRO_HIT =        (int)((petData.GetInt("PRO_HIT") +  B1 * aptitudeBaseValue1["PRO_HIT"] * PRO_FERITY) * (1.0f + (float)(C) / 10000));
            n.PRO_DODGE =      (int)((petData.GetInt("PRO_DODGE") +  B1 * aptitudeBaseValue1["PRO_DODGE"] * PRO_AGILITY) * (1.0f + (float)(C) / 10000));
            n.PRO_CRIT =       (int)((petData.GetInt("PRO_CRIT") +  B1 * aptitudeBaseValue1["PRO_CRIT"] * PRO_AGILITY) * (1.0f + (float)(C) / 10000));
            n.PRO_TENACITY =   (int)((petData.GetInt("PRO_TENACITY") +  B1 * aptitudeBaseValue1["PRO_TENACITY"] * PRO_AGILITY) * (1.0f + (float)(C) / 10000));

            n.REG_CRIT_MULTIPLE = petData.GetInt("REG_CRIT_MULTIPLE");

            n.Hp_gen = petData.GetInt("BasicRHP");
            n.Speed = petData.GetInt("BasicSPD");
            n.AttackSpeed = petData.GetInt("BasicASPD");
            n.AttackRange = petData.GetInt("BasicRANGE");
            n.CAL_HP = n.PRO_MAX_HP;

            return n;
        }


        /// <summary>
        /// Order matters: base values first, then level and family practice, which build on those
        /// base values, then equipment through BindPcItemNatures, and finally onChangeStat.
        /// </summary>
        public static void SCP_PC_BINDSTAT(IPlayerChar pc,Dictionary<int,int>family_practice_list)
        {

            SCP_PC_BINDSTAT_BASE(pc);
            SCP_PC_BINDSTAT_LEVEL(pc, family_practice_list);
            
            pc.BindPcItemNatures();
            
            pc.BuffApply("onChangeStat");
        }



        /// <summary>
        /// Rebuilds base stats from the character's data and aptitudes. Each stat is its data value
        /// plus the truncated product 0.00477 * weight * source stat, plus one.
        /// </summary>
        private static void SCP_PC_BINDSTAT_BASE(IPlayerChar pc)
        {

            double xishu = 0.00477;
            double jicheng = 0f;

            Dictionary<string, int> aptitudeBaseValue1 = new Dictionary<string, int>();
            aptitudeBaseValue1["PRO_MAX_HP"] = 480;
            aptitudeBaseValue1["PRO_ATK"] = 22;
            aptitudeBaseValue1["PRO_DEF"] = 10;
            aptitudeBaseValue1["PRO_HIT"] = 24;
            aptitudeBaseValue1["PRO_DODGE"] = 33;
            aptitudeBaseValue1["PRO_CRIT"] = 59;
            aptitudeBaseValue1["PRO_TENACITY"] = 50;


            Dictionary<string, string> aptitudeBaseValue2 = new Dictionary<string, string>();
            aptitudeBaseValue2["PRO_MAX_HP"] = "PRO_SURVIVAL";
            aptitudeBaseValue2["PRO_ATK"] = "PRO_FERITY";
            aptitudeBaseValue2["PRO_DEF"] = "PRO_DEF";
            aptitudeBaseValue2["PRO_HIT"] = "PRO_AGILITY";
            aptitudeBaseValue2["PRO_DODGE"] = "PRO_AGILITY";
            aptitudeBaseValue2["PRO_CRIT"] = "PRO_CRIT";
            aptitudeBaseValue2["PRO_TENACITY"] = "PRO_TENACITY";

            jicheng = 1f;

            // The aptitudes are carried across the reset, as CAL_HP is, so the reads below see them.
            int survival = pc.Nature.PRO_SURVIVAL, ferity = pc.Nature.PRO_FERITY, agility = pc.Nature.PRO_AGILITY;
            SCP_INIT_BINDSTAT_BASE(pc);
            pc.Nature.PRO_SURVIVAL = survival;
            pc.Nature.PRO_FERITY = ferity;
            pc.Nature.PRO_AGILITY = agility;
            // Survival 100 gives (int)(0.00477 * 480 * 100) = 228, so PRO_MAX_HP becomes the data
            // value plus 229.
            pc.Nature.PRO_MAX_HP = pc.GetDataInt("PRO_MAX_HP") + (int)(xishu * aptitudeBaseValue1["PRO_MAX_HP"] * pc.Nature.PRO_SURVIVAL * jicheng) + 1;
            pc.Nature.PRO_ATK = pc.GetDataInt("PRO_ATK") + (int)(xishu * aptitudeBaseValue1["PRO_ATK"] * pc.Nature.PRO_FERITY * jicheng) + 1;
            pc.Nature.PRO_DEF = pc.GetDataInt("PRO_DEF") + (int)(xishu * aptitudeBaseValue1["PRO_DEF"] * pc.Nature.PRO_DEF * jicheng) + 1;
            pc.Nature.PRO_HIT = pc.GetDataInt("PRO_HIT") + (int)(xishu * aptitudeBaseValue1["PRO_HIT"] * pc.Nature.PRO_AGILITY * jicheng) + 1;
            pc.Nature.PRO_DODGE = pc.GetDataInt("PRO_DODGE") + (int)(xishu * aptitudeBaseValue1["PRO_DODGE"] * pc.Nature.PRO_AGILITY * jicheng) + 1;
            pc.Nature.PRO_CRIT = pc.GetDataInt("PRO_CRIT") + (int)(xishu * aptitudeBaseValue1["PRO_CRIT"] * pc.Nature.PRO_CRIT * jicheng) + 1;
            pc.Nature.PRO_TENACITY = pc.GetDataInt("PRO_TENACITY") + (int)(xishu * aptitudeBaseValue1["PRO_TENACITY"] * pc.Nature.PRO_TENACITY * jicheng) + 1;
            pc.Nature.REG_CRIT_MULTIPLE = pc.GetDataInt("REG_CRIT_MULTIPLE");
            pc.Nature.Hp_gen = pc.GetDataInt("BasicRHP");
            pc.Nature.AttackSpeed = pc.GetDataInt("BasicASPD");
            pc.Nature.AttackRange = pc.GetDataInt("BasicRANGE");
            pc.Nature.Speed = pc.GetDataInt("BasicSPD");

        }


        /// <summary>
        /// Adds the level table's stats and family practice bonuses on top of the base values
        /// already in pc.Nature. A missing practice key leaves its level at 0, which means a factor
        /// of 1 and no flat bonus, and unknown keys are ignored.
        /// </summary>
        private static void SCP_PC_BINDSTAT_LEVEL(IPlayerChar pc,Dictionary<int,int>family_practice_list)
        {
            int hp = 0;
            int atk = 0;
            int def = 0;
            int hit = 0;
            int dodge = 0;
            int crit = 0;
            int tenacity = 0;

            int hp2 = 0;
            int atk2 = 0;
            int def2 = 0;
            int hit2 = 0;
            int dodge2 = 0;
            int crit2 = 0;
            int tenacity2 = 0;

            double xishu = 0;
            int value = 0;

            foreach (KeyValuePair<int, int> item in family_practice_list)
            {
                switch (item.Key)
                {

                    case (int)FamilyPracticeType.HP: hp = item.Value;
                        break;
                    case (int)FamilyPracticeType.ATK: atk = item.Value;
                        break;
                    case (int)FamilyPracticeType.DEF: def = item.Value;
                        break;
                    case (int)FamilyPracticeType.HIT: hit = item.Value;
                        break;
                    case (int)FamilyPracticeType.DODGE: dodge = item.Value;
                        break;
                    case (int)FamilyPracticeType.CRIT: crit = item.Value;
                        break;
                    case (int)FamilyPracticeType.TENACITY: tenacity = item.Value;
                        break;
                    case (int)FamilyPracticeType.HP2: hp2 = item.Value;
                        break;
                    case (int)FamilyPracticeType.ATK2: atk2 = item.Value;
                        break;
                    case (int)FamilyPracticeType.DEF2: def2 = item.Value;
                        break;
                    case (int)FamilyPracticeType.HIT2: hit2 = item.Value;
                        break;
                    case (int)FamilyPracticeType.DODGE2: dodge2 = item.Value;
                        break;
                    case (int)FamilyPracticeType.CRIT2: crit2 = item.Value;
                        break;
                    case (int)FamilyPracticeType.TENACITY2: tenacity2 = item.Value;
                        break;
                        
                    default:
                        break;
                }
            }
            string job=pc.JobID;
            int level=pc.GetLevel();
            // Row for the current level; its stats are added to the current Nature, so this must
            // run after the base reset, and running it twice would add them twice.
            DataProperty.Data lvBaseValueList = pc.PlayerProperty.Get(level);

          

            // Jobs whose id contains FaS scale the base and level values together and get 3% per
            // crit practice level; other jobs scale only the level value. Attack 100 from the
            // base, 50 from the level table, practice 5 and flat 20 give 150 * 1.1 + 20 = 185 for
            // FaS and 100 + 55 + 20 = 175 for others.
            if (job.Contains("FaS"))
            {

                xishu = hp * 0.02;
                value = hp2;
                pc.Nature.PRO_MAX_HP = (int)((pc.Nature.PRO_MAX_HP + lvBaseValueList.GetInt("PRO_MAX_HP")) * (1 + xishu)) + value;
                xishu = atk * 0.02;
                value = atk2;
                pc.Nature.PRO_ATK = (int)((pc.Nature.PRO_ATK + lvBaseValueList.GetInt("PRO_ATK") ) * (1 + xishu)) + value;
                xishu = def * 0.02;
                value = def2;
                pc.Nature.PRO_DEF = (int)((pc.Nature.PRO_DEF + lvBaseValueList.GetInt("PRO_DEF"))  * (1 + xishu))  + value;
                xishu = hit * 0.02;
                value = hit2;
                pc.Nature.PRO_HIT = (int)((pc.Nature.PRO_HIT + lvBaseValueList.GetInt("PRO_HIT"))  * (1 + xishu))  + value;
                xishu = dodge * 0.02;
                value = dodge2;
                pc.Nature.PRO_DODGE = (int)((pc.Nature.PRO_DODGE + lvBaseValueList.GetInt("PRO_DODGE")) * (1 + xishu)) + value;
                xishu = crit * 0.03;
                value = crit2;
                pc.Nature.PRO_CRIT = (int)((pc.Nature.PRO_CRIT + lvBaseValueList.GetInt("PRO_CRIT")) * (1 + xishu)) + value;
                xishu = tenacity * 0.02;
                value = tenacity2;
                pc.Nature.PRO_TENACITY = (int)((pc.Nature.PRO_TENACITY + lvBaseValueList.GetInt("PRO_TENACITY")) * (1 + xishu)) + value;
            }
            else
            {
                xishu = hp * 0.02;
                value = hp2;
                pc.Nature.PRO_MAX_HP = (int)(pc.Nature.PRO_MAX_HP + lvBaseValueList.GetInt("PRO_MAX_HP") * (1 + xishu)) + value;
                xishu = atk * 0.02;
                value = atk2;
                pc.Nature.PRO_ATK = (int)(pc.Nature.PRO_ATK + lvBaseValueList.GetInt("PRO_ATK") * (1 + xishu)) + value;
                xishu = def * 0.02;
                value = def2; 
                pc.Nature.PRO_DEF = (int)(pc.Nature.PRO_DEF + lvBaseValueList.GetInt("PRO_DEF") * (1 + xishu)) + value;
                xishu = hit * 0.02;
                value = hit2;
                pc.Nature.PRO_HIT = (int)(pc.Nature.PRO_HIT + lvBaseValueList.GetInt("PRO_HIT") * (1 + xishu)) + value;
                xishu = dodge * 0.02;
                value = dodge2;
                pc.Nature.PRO_DODGE = (int)(pc.Nature.PRO_DODGE + lvBaseValueList.GetInt("PRO_DODGE") * (1 + xishu)) + value;
                xishu = crit * 0.02;
                value = crit2;
                pc.Nature.PRO_CRIT = (int)(pc.Nature.PRO_CRIT + lvBaseValueList.GetInt("PRO_CRIT") * (1 + xishu)) + value;
                xishu = tenacity * 0.02;
                value = tenacity2;
                pc.Nature.PRO_TENACITY = (int)(pc.Nature.PRO_TENACITY + lvBaseValueList.GetInt("PRO_TENACITY") * (1 + xishu)) + value;
            }
        }

        private static void SCP_PC_BINDSTAT_PET(IPlayerChar pc, IPet pet)
        {
        }

        /// <summary>
        /// Passes each key/value pair of the item's Nature to SetNatureValue, in enumeration order.
        /// </summary>
        public static void SCP_PC_BINDSTAT_ITEM(IPlayerChar pc, IItems item)
        {
            foreach (KeyValuePair<int,int> value in item.Nature)
            {
                pc.Nature.SetNatureValue(value.Key, value.Value);
            }
        }

        /// <summary>
        /// Maps a numeric property code to a Nature field name. Several codes share a name (9 and
        /// 11 give attack, 10 and 12 defence, 15 and 17 hit, 16 and 18 dodge), and any other code
        /// returns the string the method starts with.
        /// </summary>
        private static string CheckPropertyType(int type)
        {
            string str = "";
            switch (type)
            {
                case 2:
                    str="PRO_FERITY";
                    break;
                case 5:
                    str="PRO_SURVIVAL";
                    break;
                case 6:
                    str="PRO_AGILITY";
                    break;
                case 8:
                    str="PRO_MAX_HP";
                    break;
                case 9:
                    str="PRO_ATK";
                    break;
                case 10:
                    str="PRO_DEF";
                    break;
                case 11:
                    str="PRO_ATK";
                    break;
                case 12:
                    str="PRO_DEF";
                    break;
                case 15:
                    str="PRO_HIT";
                    break;
                case 16:
                    str="PRO_DODGE";
                    break;
                case 17:
                    str="PRO_HIT";
                    break;
                case 18:
                    str="PRO_DODGE";
                    break;
                case 19:
                    str = "PRO_CRIT";
                    break;
                case 20:
                    str = "PRO_TENACITY";
                    break;
                case 21:
                    str = "REG_CRIT_MULTIPLE";
                    break;
                case 22:
                    str = "hp_gen";
                    break;
                case 23:
                    str = "speed";
                    break;
                case 24:
                    str = "attackSpeed";
                    break;
                case 25:
                    str = "attackRange";
                    break;
                default:
                    break;

            }
            return str;
        }

        /// <summary>
        /// Heals the player after a monster fight when either cure value is nonzero.
        /// </summary>
        public static void SCP_BATTLE_REWARD(IPlayerChar pc, IMonster monster)
        {
            //吸血
            if (pc.Nature.EFF_CUREBK_RATIO != 0 || pc.Nature.EFF_CUREBK_VALUE != 0)
            {
                int maxHp = monster.Nature.PRO_MAX_HP;
                // EFF_CUREBK_RATIO is a percentage of the monster's max HP, plus the flat value.
                int sucHp = maxHp * pc.Nature.EFF_CUREBK_RATIO / 100 + pc.Nature.EFF_CUREBK_VALUE;
                // Max HP 2000 at ratio 5 with value 10 heals 110.
                pc.AddHP(sucHp);

                pc.CreatPKSAddHp(1000, pc.Instance_id, pc.Instance_id, sucHp, 154);
            }
        }

        /// <summary>
        /// Replaces Nature with a new object, so no earlier bonus survives a rebind, and carries
        /// only CAL_HP across; callers that need more kept, such as the aptitudes in
        /// SCP_PC_BINDSTAT_BASE, save and restore those values around this call.
        /// </summary>
        private static void SCP_INIT_BINDSTAT_BASE(IFieldObject owner)
        {
            int cal = owner.Nature.CAL_HP;
            owner.Nature = new Nature();
            owner.Nature.CAL_HP = cal;
        }
        #endregion


        #region ----宠物洗练----
        /// <summary>
        /// Rolls one refined pet property. It picks a property id that differs from the two the pet
        /// already has, finds that id's range in propertyString, rolls a colour tier, then a value
        /// inside that tier. Returns the property id, the value and the tier 0..3.
        /// </summary>
        public static Dictionary<string, int> SCP_PetPropertyRefresh(string propertyString ,bool isDecuple, bool isSpicel, int otherProperty1, int otherProperty2)
        {
            //洗练堂洗练
            List<int[]> propertys = GetPropertys(propertyString);

            int[] colorBases = new int[0];
            int propertyId = 0;


            int otherValue1 = otherProperty1;//其他两种属性
            int otherValue2 = otherProperty2;
            int property = 0;
            int min = 0, max = 0;

            int[] prob;

            int[] colorMin = new int[4];
            int[] colorMax = new int[4];

            double condition = 0;//色阶区间步长

            // Candidate ids; the id picked must also appear in propertyString, because the search
            // below runs until it finds a match.
            colorBases = new int[10] { 8, 9, 10, 12, 13, 15, 16, 18, 19, 20 };


            int randCount = colorBases.Length;
            int index = 0;
            // Redraws until the id differs from both other properties.
            while (propertyId == 0)
            {

                index = Util.RAND.Range(0, randCount - 1);
                propertyId = colorBases[index];
                //防止相同
                if (propertyId == otherValue1 || propertyId == otherValue2)
                {
                    propertyId = 0;
                }

            }


            int loopindex = 0;
            while (true)
            {
                if (propertyId == propertys[loopindex][0])
                    break;
                loopindex++;
            }
            min = propertys[loopindex][1];
            max = propertys[loopindex][2];


            //色阶区间,分配色阶概率

            condition = (max - min) / 10;

            // The step is computed with integer division before becoming a double: min 100 and max
            // 200 give a step of 10 and tiers 100..140, 141..170, 171..190 and 191..200. A range
            // narrower than 10 gives a step of 0.
            colorMin[0] = min;
            colorMax[0] = (int)(min + condition * 4);

            colorMin[1] = colorMax[0] + 1;
            colorMax[1] = (int)(min + condition * 7);

            colorMin[2] = colorMax[1] + 1;
            colorMax[2] = (int)(min + condition * 9);

            colorMin[3] = colorMax[2] + 1;
            colorMax[3] = max;


            prob = new int[0];
            // Special takes precedence over ten-pull when both flags are set.
            if (isSpicel)
                prob = new int[] { 20, 60, 80, 100 };
            else if (isDecuple)
                prob = new int[] { 40, 70, 90, 100 };
            else if (!isDecuple)
                prob = new int[] { 40, 80, 95, 100 };

            int colorIndex = 0;
            int rand = Util.RAND.Range(0, 100);
            int index1 = 0;
            // A 0..100 roll against 40/80/95/100 for normal, 40/70/90/100 for ten pulls, and
            // 20/60/80/100 for special picks tier 0..3 with <= boundaries.
            while (rand > prob[index1])
            {
                colorIndex++;
                index1++;

            }

            property = Util.RAND.Range(colorMin[colorIndex], colorMax[colorIndex]);
            // A rolled 0 is raised to 1; the top tier then ignores the roll and takes max.
            if (property == 0)
                property = 1;

            //红色直接取最大值
            if (colorIndex == 3)
                property = max;

            Dictionary<string, int> result = new Dictionary<string, int>();
            result["property"] = propertyId;
            result["value"] = property;
            result["color"] = colorIndex;
            return result;
        }

        /// <summary>
        /// Parses text such as 8:10:50|9:5:20 into {id, min, max} arrays and skips empty pieces.
        /// int.Parse throws FormatException on a non-numeric part, and a piece with fewer than
        /// three fields throws IndexOutOfRangeException.
        /// </summary>
        private static List<int[]> GetPropertys(string propertyString)
        {
            List<int[]> list = new List<int[]>();
            string[] splitString = propertyString.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string ee in splitString)
            {
                string[] str = ee.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                list.Add(new int[3] { int.Parse(str[0]), int.Parse(str[1]), int.Parse(str[2]) });
            }
            return list;
        }
        #endregion

        #region 竞技场战斗力计算
        /// <summary>
        /// Scores a player as a tenth of the weighted stats plus skill and equipment terms,
        /// truncated to int.
        /// </summary>
        public static int SCP_JJC_CALCULATE_POWER(IPlayerChar pc)
        {
            double power = 0;
            double skillLv = 0;
            double power3 = 0;
            int hp = pc.Nature.PRO_MAX_HP;
            int atk = pc.Nature.PRO_ATK;
            int def = pc.Nature.PRO_DEF;
            int hit = pc.Nature.PRO_HIT;
            int dodge = pc.Nature.PRO_DODGE;
            int crit = pc.Nature.PRO_CRIT;
            int tenacity = pc.Nature.PRO_TENACITY;
            string job = pc.JobID;

            // Each stat is weighted by SCP_PROPERTY_POWER.
            power = SCP_PROPERTY_POWER("PRO_MAX_HP", hp) +
                    SCP_PROPERTY_POWER("PRO_ATK", atk) +
                    SCP_PROPERTY_POWER("PRO_DEF", def) +
                    SCP_PROPERTY_POWER("PRO_DODGE", dodge) +
                    SCP_PROPERTY_POWER("PRO_HIT", hit) +
                    SCP_PROPERTY_POWER("PRO_CRIT", crit) +
                    SCP_PROPERTY_POWER("PRO_TENACITY", tenacity);

            int skillId1 = 1;
            int skillId2 = 2;
            int skillId3 = 3;

            // Skill ids 1, 2 and 3 are passed to SCP_SKILLLV_POWER as levels, which gives 40 + 70
            // + 100 = 210.
            skillLv = SCP_SKILLLV_POWER(skillId1) + SCP_SKILLLV_POWER(skillId2) + SCP_SKILLLV_POWER(skillId3);

            //当前拥有的装备的战斗力
            int equipCount = 12;//一体装备数量
            int[] tempArray = new int[equipCount];
            // Fractions of 30 from 0 to 1, indexed by the tempArray entries, so each entry must be
            // 0..10.
            double[] prob1 = new double[] { 0f, 1f / 30, 2f / 30, 4f / 30, 6f / 30, 8f / 30, 10f / 30, 15f / 30, 20f / 30, 25f / 30, 30f / 30 };
            int index = 0;
            int condition = 6794;//小于该值的装备有可能


            // Each of the 12 slots adds 6794 times its fraction from prob1.
            for (int i = 0; i < equipCount; i++)
            {
                index = tempArray[i];
                power3 = power3 + (condition * (prob1[index]));
            }
            // Attack 100 on its own weighs 5110 before this tenth.
            double calPower = 0.1 * (power + skillLv + power3);

            return (int)calPower;
        }

        /// <summary>
        /// Multiplies a stat by its fixed weight; a name not in the table throws
        /// KeyNotFoundException.
        /// </summary>
        private static double SCP_PROPERTY_POWER(string propertyType, double propertyValue)
        {
            double result = 1;
            Dictionary<string, double> value = new Dictionary<string, double>();

            value["PRO_MAX_HP"] = 1;
            value["PRO_ATK"] = 51.1;
            value["PRO_DEF"] = 46.5;
            value["PRO_HIT"] = 54.91;
            value["PRO_DODGE"] = 47.2;
            value["PRO_CRIT"] = 16.5;
            value["PRO_TENACITY"] = 19.8;

            double power = 0;

            power = result * value[propertyType] * propertyValue;
            return power;
        }

        /// <summary>
        /// Level 1 gives max(0.05 * (3 * 200.001 + 200), 10) = 40; the 3.88 power term grows to
        /// match the linear term near level 69.
        /// </summary>
        private static double SCP_SKILLLV_POWER(int SkillLv)
        {
            int SkillValue = 0;
            SkillValue = ((int)Math.Max(0.05 * (3 * (0.001 * Math.Pow(SkillLv, 3.88) + 200 * SkillLv) + 200), SkillLv * 10));

            return SkillValue;

        }
        #endregion


        #region  技能升级相关计算
        /// <summary>
        /// Raises a skill with diamonds or gold and returns the new level and the total cost,
        /// without charging anything.
        /// </summary>
        public static Dictionary<string, int> SCP_PC_SKILLUP(IPlayerChar pc, bool isUseDiamond, bool isAuto, int level)
        {
            int money = isUseDiamond ? pc.GetDiamond() : pc.GetGold();
            int useMoney = 0;
            int skillLevel = level;
            int costMoney = SCP_COSTMONEY(skillLevel + 1, isUseDiamond);

            //是否自动升级
            if (isAuto)
            {
                // Auto mode keeps buying the next level while the running cost fits the balance
                // and the skill is below the character level. Gold 400 from level 2 pays 150 for
                // level 3 and 200 for level 4; 250 more would reach 600, so it stops at level 4
                // with a cost of 350.
                for (; useMoney + costMoney <= money && skillLevel < pc.GetLevel(); costMoney = SCP_COSTMONEY(skillLevel + 1, isUseDiamond))
                {
                    useMoney += costMoney;
                    skillLevel += 1;
                }
            }
            else
            {
                // Manual mode tries exactly one level and does not compare with pc.GetLevel().
                if (costMoney <= money)
                {
                    useMoney += costMoney;
                    skillLevel += 1;
                }


            }

            Dictionary<string, int> result = new Dictionary<string, int>();
            result["level"] = skillLevel;
            result["usecost"] = useMoney;

            return result;

        }

        /// <summary>
        /// The cost of reaching a level is that many diamonds, or 50 gold per level.
        /// </summary>
        public static int SCP_COSTMONEY(int level, bool isUseDiamond)
        {
            int money = 0;
            if (isUseDiamond)
            {
                money = level;
            }
            else
            {
                money = level * 50;
            }
            return money;
        }
        #endregion

        #region  属性对时间的相关操作

        /// <summary>
        /// Called per tick with the elapsed time. Time_Token builds up idle time and is zeroed by
        /// SCP_BATTLE_HIT, so taking damage restarts the count; Time_Token1 is zeroed on every
        /// tick.
        /// </summary>
        public static void SCP_PC_TICK(IPlayerChar pc, float time)
        {
            int mapId = pc.CurrentMapId;
            //攻击清零
            pc.Time_Token1 = 0;

            // Regenerates once the character has been idle for 2 or more of state time, or always
            // on map Feris whatever its state.
            if ((pc.IsState_Idle && pc.StateElapsedTime >= 2f) || mapId == (int)Fields.MapId.Feris)
            {
                
                float totalTime = pc.Time_Token;
                totalTime +=time;
                int curHp = pc.Nature.CAL_HP;
                int PRO_MAX_HP = pc.Nature.PRO_MAX_HP;
                double Increase = PRO_MAX_HP * 0.03;


                // Once 3 has built up, every tick heals 3% of max HP, doubled on Feris and capped
                // at the maximum: 1000 max HP heals 30 a tick, or 60 on Feris. The heal is per
                // tick and not scaled by time.
                if (totalTime >= 3)
                {
                    if (curHp < PRO_MAX_HP)
                    {
                        //回血加倍
                        if (mapId == (int)Fields.MapId.Feris)
                            Increase *= 2;
                        curHp += (int)Increase;
                        if (curHp > PRO_MAX_HP)
                            curHp = PRO_MAX_HP;
                        // SetHP and BroadCastHP run only when HP was below the maximum, so a full
                        // character sends nothing.
                        pc.SetHP(curHp);
                        pc.BroadCastHP();
                    }
                }
                pc.Time_Token = totalTime;
            }
            else
            {
                // Leaving the idle state resets the count, so the 3 must build up again.
                pc.Time_Token = 0;
            }
        }

        /// <summary>
        /// Works like the player tick, but outside Feris a dead pet does not regenerate, and the
        /// map is read from the pet's owner.
        /// </summary>
        public static void SCP_PET_TICK(IPet pet, float time)
        {
            int mapId = pet.Owner.CurrentMapId;

            pet.Time_Token1 = 0;

            if ((pet.IsState_Idle && pet.StateElapsedTime >= 2f && !pet.IsDead) || mapId == (int)Fields.MapId.Feris)
                
            {
               
                float totalTime = pet.Time_Token;
                totalTime +=time;
                int curHp = pet.Nature.CAL_HP;
                int PRO_MAX_HP = pet.Nature.PRO_MAX_HP;
                double Increase = PRO_MAX_HP * 0.03;
               
               
                if (totalTime >= 3 && totalTime < 15)
                {
                    if(curHp < PRO_MAX_HP)
                    {
                        //回血加倍
                        if (mapId == (int)Fields.MapId.Feris)
                            Increase *= 2;
                        curHp += (int)Increase;
                        if(curHp > PRO_MAX_HP)
                            curHp = PRO_MAX_HP;
                        pet.SetHP(curHp);
                        pet.BroadCastHP();
                    }
                }
                else if (totalTime >= 15)
                {
                    if (curHp < PRO_MAX_HP)
                    {
                        //回血加倍
                        if (mapId == (int)Fields.MapId.Feris)
                            Increase *= 4;
                        curHp += (int)Increase;
                        if (curHp > PRO_MAX_HP)
                            curHp = PRO_MAX_HP;
                        pet.SetHP(curHp);
                        pet.BroadCastHP();
                    }
                }
                pet.Time_Token = totalTime;
            }
            else
            {
                pet.Time_Token = 0;
            }
        }
        #endregion


        #region 挂机待机计算
        /// <summary>
        /// Rolls the next tier from currentDegree, which must be 0..3 to index the tables; a times
        /// value of 10 or more switches to the better thresholds.
        /// </summary>
        public static int PrayReward_SaveChance(int currentDegree, int times)
        {
            int round = 10;
            List<int[]> probArray = new List<int[]>();


            if (times < round)
            {
                probArray.Add(new int[] { 0, 50, 90, 95 });
                probArray.Add(new int[] { 0, 0, 90, 95 });
                probArray.Add(new int[] { 0, 0, 0, 95 });
                // Degree 3's row is all zeros, so it always returns 4.
                probArray.Add(new int[] { 0, 0, 0, 0 });
            }
            else
            {
                // With times of 10 or more, degree 0 on a roll of 75 gives 2, and a roll of 98 or
                // more gives 4.
                probArray.Add(new int[] { 0, 70, 90, 98 });
                probArray.Add(new int[] { 0, 0, 90, 98 });
                probArray.Add(new int[] { 0, 0, 0, 98 });
                probArray.Add(new int[] { 0, 0, 0, 0 });
            }

            int rand = Util.RAND.Range(1, 100);

            int i = 4;
            // Returns the highest tier whose threshold the 1..100 roll meets. From degree 0, a roll
            // of 95 or more gives 4, 90..94 gives 3, 50..89 gives 2. Zero thresholds always pass,
            // so higher degrees never fall below their own tier.
            for (; i > 0; i--)
            {
                if (rand >= probArray[currentDegree][i - 1])
                {
                    return i;
                }
            }
            // Reached only if no threshold passes, which the zero first column prevents for any
            // roll of 0 or more.
            return 1;
        }
        #endregion

    }
}
