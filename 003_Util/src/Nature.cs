/*
 * Holds one set of integer stats and keeps each scaled stat consistent with its inputs. Sixteen
 * stats are derived as base × (1 + ratio / 10000), or base × (1 - ratio / 10000) for movement
 * speed, and truncated to an int. Every setter of a base or a ratio recomputes the cached result
 * at once, so the inputs may be written in any order and reads need no further arithmetic. Writing
 * one of those derived properties sets its base, not its result, and the remaining stats are plain
 * stored integers. Callers reach them by property or, through three switches keyed by the integer
 * value of a NATURE member, by adding (SetNatureValue), overwriting (SetValue) or reading
 * (GetNatureValue), which returns 0 for a key it does not handle.
 */
namespace Util
{
    /// <summary>
    /// Every backing field starts at 0, so a fresh instance reads 0 for every stat, derived ones
    /// included, until something is set. Apart from the ratio step, all arithmetic is on ints.
    /// Nothing in the class clamps, validates or range-checks a value. No member is static, so each
    /// instance holds its own independent set.
    /// </summary>
    public class Nature
    {
        /// <summary>
        /// Cached max HP result. Only Set_PRO_MAX_HP assigns it, and every property setter that
        /// touches the max HP base or ratio calls that method, so after any public write the cache
        /// matches the current inputs.
        /// </summary>
        private int _PRO_MAX_HP = 0;
        /// <summary>
        /// Reads return the scaled result, but writes store the assigned number as the base (the
        /// same field EFF_MAX_HP_VALUE exposes) and then rescale it. With EFF_MAX_HP_RATIO at 2500,
        /// assigning 1000 here reads back as 1250. The read-back equals the assignment only while
        /// the ratio is 0.
        /// </summary>
        public int PRO_MAX_HP
        {
            get
            {
                return _PRO_MAX_HP;
            }
            set
            {
                // Targets the base, not the cached result, so the previous base is replaced while
                // the current ratio is kept and applied again.
                _EFF_MAX_HP_VALUE = value;
                Set_PRO_MAX_HP();
            }
        }

        /// <summary>
        /// Base input for max HP. Both PRO_MAX_HP and EFF_MAX_HP_VALUE write here, and
        /// SetNatureValue and SetValue reach it through either the MAX_HP key or the
        /// EFF_MAX_HP_VALUE key.
        /// </summary>
        private int _EFF_MAX_HP_VALUE = 0;
        public int EFF_MAX_HP_VALUE
        {
            get
            {
                return _EFF_MAX_HP_VALUE;
            }
            set
            {
                // Recomputes straight after storing, so a read of PRO_MAX_HP immediately after
                // this assignment already reflects the new base.
                _EFF_MAX_HP_VALUE = value;
                Set_PRO_MAX_HP();
            }
        }

        /// <summary>
        /// Multiplier input in parts per ten thousand, applied as 1 + ratio / 10000. A ratio of 0
        /// leaves the base unchanged, 2500 adds a quarter, 10000 doubles it, -10000 brings the
        /// result to 0, and anything below -10000 turns a positive base negative. Several bonuses
        /// combine by adding their ratios before the single multiplication.
        /// </summary>
        private int _EFF_MAX_HP_RATIO = 0;
        public int EFF_MAX_HP_RATIO
        {
            get
            {
                return _EFF_MAX_HP_RATIO;
            }
            set
            {
                // Changing only the ratio still refreshes the result, so base and ratio can be
                // written in either order and the final value comes out the same.
                _EFF_MAX_HP_RATIO = value;
                Set_PRO_MAX_HP();
            }
        }

        /// <summary>
        /// Rebuilds the result from the two inputs each time instead of adjusting the previous
        /// result. Adding a bonus and later subtracting it therefore restores exactly the earlier
        /// value, with no rounding carried between updates. Every scaled stat below uses this same
        /// pattern.
        /// </summary>
        private void Set_PRO_MAX_HP()
        {
            // The d suffix makes the division floating-point; integer division by 10000 would make
            // every ratio from -9999 to 9999 contribute nothing. The cast truncates toward zero:
            // base 7 with ratio 5000 gives 10.5 and stores 10, and base -7 gives -10. Ratios that
            // are not exact binary fractions can land just under a whole number: base 100 with
            // ratio 1500 computes 114.99999999999999 and stores 114.
            _PRO_MAX_HP = (int)(EFF_MAX_HP_VALUE * (1 + EFF_MAX_HP_RATIO / 10000d));
        }

        /// <summary>
        /// Cached attack result, assigned only by Set_PRO_ATK. Attack follows the same
        /// base-and-ratio scheme as max HP.
        /// </summary>
        private int _PRO_ATK = 0;
        /// <summary>
        /// As with PRO_MAX_HP, assigning this writes the attack base, so the value read back is the
        /// scaled one, not the number assigned.
        /// </summary>
        public int PRO_ATK
        {
            get
            {
                return _PRO_ATK;
            }
            set
            {
                _EFF_ATK_VALUE = value;
                Set_PRO_ATK();
            }
        }

        /// <summary>
        /// Attack base. With EFF_ATK_RATIO at 2500, a base of 400 gives PRO_ATK 500.
        /// </summary>
        private int _EFF_ATK_VALUE = 0;
        public int EFF_ATK_VALUE
        {
            get
            {
                return _EFF_ATK_VALUE;
            }
            set
            {
                _EFF_ATK_VALUE = value;
                Set_PRO_ATK();
            }
        }

        /// <summary>
        /// Attack ratio. Ratios add before scaling: raising 2500 by 1250 to 3750 turns a base of
        /// 400 into 550, where compounding the two bonuses would give 562.5.
        /// </summary>
        private int _EFF_ATK_RATIO = 0;
        public int EFF_ATK_RATIO
        {
            get
            {
                return _EFF_ATK_RATIO;
            }
            set
            {
                _EFF_ATK_RATIO = value;
                Set_PRO_ATK();
            }
        }

        private void Set_PRO_ATK()
        {
            // A base of 401 with ratio 2500 is 501.25 and is stored as 501; the fraction is
            // dropped, not rounded.
            _PRO_ATK = (int)(EFF_ATK_VALUE * (1 + EFF_ATK_RATIO / 10000d));
        }

        /// <summary>
        /// Cached defense result, assigned only by Set_PRO_DEF.
        /// </summary>
        private int _PRO_DEF = 0;
        public int PRO_DEF
        {
            get
            {
                return _PRO_DEF;
            }
            set
            {
                _EFF_DEF_VALUE = value;
                Set_PRO_DEF();
            }
        }

        /// <summary>
        /// Defense base. With ratio -5000 a base of 250 gives 125, and with -15000 it gives -125,
        /// because the result is not held at or above zero.
        /// </summary>
        private int _EFF_DEF_VALUE = 0;
        public int EFF_DEF_VALUE
        {
            get
            {
                return _EFF_DEF_VALUE;
            }
            set
            {
                _EFF_DEF_VALUE = value;
                Set_PRO_DEF();
            }
        }

        /// <summary>
        /// Defense ratio. Negative values shrink the result, which reaches 0 at -10000.
        /// </summary>
        private int _EFF_DEF_RATIO = 0;
        public int EFF_DEF_RATIO
        {
            get
            {
                return _EFF_DEF_RATIO;
            }
            set
            {
                _EFF_DEF_RATIO = value;
                Set_PRO_DEF();
            }
        }

        private void Set_PRO_DEF()
        {
            _PRO_DEF = (int)(EFF_DEF_VALUE * (1 + EFF_DEF_RATIO / 10000d));
        }

        /// <summary>
        /// Cached hit result, assigned only by Set_PRO_HIT.
        /// </summary>
        private int _PRO_HIT = 0;
        public int PRO_HIT
        {
            get
            {
                return _PRO_HIT;
            }
            set
            {
                _EFF_HIT_VALUE = value;
                Set_PRO_HIT();
            }
        }

        /// <summary>
        /// Hit base. With ratio 625 a base of 90 scales to 95.625 and is stored as 95, so the
        /// fractional part of a bonus is lost.
        /// </summary>
        private int _EFF_HIT_VALUE = 0;
        public int EFF_HIT_VALUE
        {
            get
            {
                return _EFF_HIT_VALUE;
            }
            set
            {
                _EFF_HIT_VALUE = value;
                Set_PRO_HIT();
            }
        }

        private int _EFF_HIT_RATIO = 0;
        public int EFF_HIT_RATIO
        {
            get
            {
                return _EFF_HIT_RATIO;
            }
            set
            {
                _EFF_HIT_RATIO = value;
                Set_PRO_HIT();
            }
        }

        private void Set_PRO_HIT()
        {
            _PRO_HIT = (int)(EFF_HIT_VALUE * (1 + EFF_HIT_RATIO / 10000d));
        }

        /// <summary>
        /// Cached dodge result, assigned only by Set_PRO_DODGE.
        /// </summary>
        private int _PRO_DODGE = 0;
        public int PRO_DODGE
        {
            get
            {
                return _PRO_DODGE;
            }
            set
            {
                _EFF_DODGE_VALUE = value;
                Set_PRO_DODGE();
            }
        }

        /// <summary>
        /// Dodge base. A base of 0 keeps the result at 0 whatever the ratio, because the ratio only
        /// multiplies.
        /// </summary>
        private int _EFF_DODGE_VALUE = 0;
        public int EFF_DODGE_VALUE
        {
            get
            {
                return _EFF_DODGE_VALUE;
            }
            set
            {
                _EFF_DODGE_VALUE = value;
                Set_PRO_DODGE();
            }
        }

        /// <summary>
        /// Dodge ratio. Setting it recomputes the result even while the base is still 0, so a later
        /// base write picks the ratio up without further steps.
        /// </summary>
        private int _EFF_DODGE_RATIO = 0;
        public int EFF_DODGE_RATIO
        {
            get
            {
                return _EFF_DODGE_RATIO;
            }
            set
            {
                _EFF_DODGE_RATIO = value;
                Set_PRO_DODGE();
            }
        }

        private void Set_PRO_DODGE()
        {
            _PRO_DODGE = (int)(EFF_DODGE_VALUE * (1 + EFF_DODGE_RATIO / 10000d));
        }

        /// <summary>
        /// Cached crit result, assigned only by Set_PRO_CRIT.
        /// </summary>
        private int _PRO_CRIT = 0;
        public int PRO_CRIT
        {
            get
            {
                return _PRO_CRIT;
            }
            set
            {
                _EFF_CRIT_VALUE = value;
                Set_PRO_CRIT();
            }
        }

        /// <summary>
        /// Crit base. A ratio of 10000 doubles it, so 150 becomes 300.
        /// </summary>
        private int _EFF_CRIT_VALUE = 0;
        public int EFF_CRIT_VALUE
        {
            get
            {
                return _EFF_CRIT_VALUE;
            }
            set
            {
                _EFF_CRIT_VALUE = value;
                Set_PRO_CRIT();
            }
        }

        private int _EFF_CRIT_RATIO = 0;
        public int EFF_CRIT_RATIO
        {
            get
            {
                return _EFF_CRIT_RATIO;
            }
            set
            {
                _EFF_CRIT_RATIO = value;
                Set_PRO_CRIT();
            }
        }

        private void Set_PRO_CRIT()
        {
            _PRO_CRIT = (int)(EFF_CRIT_VALUE * (1 + EFF_CRIT_RATIO / 10000d));
        }

        /// <summary>
        /// Cached tenacity result, assigned only by Set_PRO_TENACITY.
        /// </summary>
        private int _PRO_TENACITY = 0;
        public int PRO_TENACITY
        {
            get
            {
                return _PRO_TENACITY;
            }
            set
            {
                _EFF_TENACITY_VALUE = value;
                Set_PRO_TENACITY();
            }
        }

        /// <summary>
        /// Tenacity base. Odd bases lose the half under a 5000 ratio: 33 scales to 49.5 and is
        /// stored as 49.
        /// </summary>
        private int _EFF_TENACITY_VALUE = 0;
        public int EFF_TENACITY_VALUE
        {
            get
            {
                return _EFF_TENACITY_VALUE;
            }
            set
            {
                _EFF_TENACITY_VALUE = value;
                Set_PRO_TENACITY();
            }
        }

        private int _EFF_TENACITY_RATIO = 0;
        public int EFF_TENACITY_RATIO
        {
            get
            {
                return _EFF_TENACITY_RATIO;
            }
            set
            {
                _EFF_TENACITY_RATIO = value;
                Set_PRO_TENACITY();
            }
        }

        private void Set_PRO_TENACITY()
        {
            _PRO_TENACITY = (int)(EFF_TENACITY_VALUE * (1 + EFF_TENACITY_RATIO / 10000d));
        }

        /// <summary>
        /// Cached FERITY result, assigned only by Set_PRO_FERITY.
        /// </summary>
        private int _PRO_FERITY = 0;
        public int PRO_FERITY
        {
            get
            {
                return _PRO_FERITY;
            }
            set
            {
                _EFF_FERITY_VALUE = value;
                Set_PRO_FERITY();
            }
        }

        /// <summary>
        /// FERITY base. A positive ratio moves a negative base further from zero: -40 with ratio
        /// 2500 gives -50.
        /// </summary>
        private int _EFF_FERITY_VALUE = 0;
        public int EFF_FERITY_VALUE
        {
            get
            {
                return _EFF_FERITY_VALUE;
            }
            set
            {
                _EFF_FERITY_VALUE = value;
                Set_PRO_FERITY();
            }
        }

        private int _EFF_FERITY_RATIO = 0;
        public int EFF_FERITY_RATIO
        {
            get
            {
                return _EFF_FERITY_RATIO;
            }
            set
            {
                _EFF_FERITY_RATIO = value;
                Set_PRO_FERITY();
            }
        }

        private void Set_PRO_FERITY()
        {
            _PRO_FERITY = (int)(EFF_FERITY_VALUE * (1 + EFF_FERITY_RATIO / 10000d));
        }

        /// <summary>
        /// Cached survival result, assigned only by Set_PRO_SURVIVAL.
        /// </summary>
        private int _PRO_SURVIVAL = 0;
        public int PRO_SURVIVAL
        {
            get
            {
                return _PRO_SURVIVAL;
            }
            set
            {
                _EFF_SURVIVAL_VALUE = value;
                Set_PRO_SURVIVAL();
            }
        }

        /// <summary>
        /// Survival base. Small bases can swallow a bonus whole: 1 with ratio 5000 is 1.5, stored
        /// as 1.
        /// </summary>
        private int _EFF_SURVIVAL_VALUE = 0;
        public int EFF_SURVIVAL_VALUE
        {
            get
            {
                return _EFF_SURVIVAL_VALUE;
            }
            set
            {
                _EFF_SURVIVAL_VALUE = value;
                Set_PRO_SURVIVAL();
            }
        }

        private int _EFF_SURVIVAL_RATIO = 0;
        public int EFF_SURVIVAL_RATIO
        {
            get
            {
                return _EFF_SURVIVAL_RATIO;
            }
            set
            {
                _EFF_SURVIVAL_RATIO = value;
                Set_PRO_SURVIVAL();
            }
        }

        private void Set_PRO_SURVIVAL()
        {
            _PRO_SURVIVAL = (int)(EFF_SURVIVAL_VALUE * (1 + EFF_SURVIVAL_RATIO / 10000d));
        }

        /// <summary>
        /// Cached agility result, assigned only by Set_PRO_AGILITY.
        /// </summary>
        private int _PRO_AGILITY = 0;
        public int PRO_AGILITY
        {
            get
            {
                return _PRO_AGILITY;
            }
            set
            {
                _EFF_AGILITY_VALUE = value;
                Set_PRO_AGILITY();
            }
        }

        /// <summary>
        /// Agility base. With ratio 1250, a base of 80 gives exactly 90.
        /// </summary>
        private int _EFF_AGILITY_VALUE = 0;
        public int EFF_AGILITY_VALUE
        {
            get
            {
                return _EFF_AGILITY_VALUE;
            }
            set
            {
                _EFF_AGILITY_VALUE = value;
                Set_PRO_AGILITY();
            }
        }

        private int _EFF_AGILITY_RATIO = 0;
        public int EFF_AGILITY_RATIO
        {
            get
            {
                return _EFF_AGILITY_RATIO;
            }
            set
            {
                _EFF_AGILITY_RATIO = value;
                Set_PRO_AGILITY();
            }
        }

        private void Set_PRO_AGILITY()
        {
            _PRO_AGILITY = (int)(EFF_AGILITY_VALUE * (1 + EFF_AGILITY_RATIO / 10000d));
        }

        /// <summary>
        /// Cached crit multiple result. Its NATURE key is CRIT_MULTIPLE and its property uses the
        /// REG_ prefix, while its inputs keep the EFF_CRIT_MULTIPLE names, so the three names
        /// differ more than in the groups above.
        /// </summary>
        private int _REG_CRIT_MULTIPLE = 0;
        /// <summary>
        /// Assigning this writes EFF_CRIT_MULTIPLE_VALUE, so SetValue with CRIT_MULTIPLE and
        /// SetValue with EFF_CRIT_MULTIPLE_VALUE change the same base.
        /// </summary>
        public int REG_CRIT_MULTIPLE
        {
            get
            {
                return _REG_CRIT_MULTIPLE;
            }
            set
            {
                _EFF_CRIT_MULTIPLE_VALUE = value;
                Set_REG_CRIT_MULTIPLE();
            }
        }

        /// <summary>
        /// Crit multiple base. A base of 15000 with ratio 2500 gives 18750.
        /// </summary>
        private int _EFF_CRIT_MULTIPLE_VALUE = 0;
        public int EFF_CRIT_MULTIPLE_VALUE
        {
            get
            {
                return _EFF_CRIT_MULTIPLE_VALUE;
            }
            set
            {
                _EFF_CRIT_MULTIPLE_VALUE = value;
                Set_REG_CRIT_MULTIPLE();
            }
        }

        /// <summary>
        /// Crit multiple ratio, in the same parts-per-ten-thousand units as the other ratios.
        /// </summary>
        private int _EFF_CRIT_MULTIPLE_RATIO = 0;
        public int EFF_CRIT_MULTIPLE_RATIO
        {
            get
            {
                return _EFF_CRIT_MULTIPLE_RATIO;
            }
            set
            {
                _EFF_CRIT_MULTIPLE_RATIO = value;
                Set_REG_CRIT_MULTIPLE();
            }
        }

        private void Set_REG_CRIT_MULTIPLE()
        {
            _REG_CRIT_MULTIPLE = (int)(EFF_CRIT_MULTIPLE_VALUE * (1 + EFF_CRIT_MULTIPLE_RATIO / 10000d));
        }

        /// <summary>
        /// Cached movement speed result, assigned only by Set_Speed. Its inputs are named
        /// EFF_MOVING_SPEED rather than after the property.
        /// </summary>
        private int _speed = 0;
        /// <summary>
        /// Assigning stores the base in EFF_MOVING_SPEED_VALUE. Reading returns that base after
        /// Set_Speed applies the ratio.
        /// </summary>
        public int Speed
        {
            get
            {
                return _speed;
            }
            set
            {
                _EFF_MOVING_SPEED_VALUE = value;
                Set_Speed();
            }
        }

        private int _EFF_MOVING_SPEED_VALUE = 0;
        public int EFF_MOVING_SPEED_VALUE
        {
            get
            {
                return _EFF_MOVING_SPEED_VALUE;
            }
            set
            {
                _EFF_MOVING_SPEED_VALUE = value;
                Set_Speed();
            }
        }

        /// <summary>
        /// Speed ratio. Unlike every other ratio in this class it is subtracted, so a positive
        /// value lowers the result and a negative one raises it.
        /// </summary>
        private int _EFF_MOVING_SPEED_RATIO = 0;
        public int EFF_MOVING_SPEED_RATIO
        {
            get
            {
                return _EFF_MOVING_SPEED_RATIO;
            }
            set
            {
                _EFF_MOVING_SPEED_RATIO = value;
                Set_Speed();
            }
        }

        /// <summary>
        /// Uses 1 - ratio / 10000 where the other recompute methods use 1 +. Base 400 with ratio
        /// 2500 gives 300, with -2500 gives 500 and with 10000 gives 0; any ratio above 10000 makes
        /// the result negative.
        /// </summary>
        private void Set_Speed()
        {
            _speed = (int)(EFF_MOVING_SPEED_VALUE * (1 - EFF_MOVING_SPEED_RATIO / 10000d));
        }

        /// <summary>
        /// Cached attack speed result, assigned only by Set_AttackSpeed. Its inputs are named
        /// EFF_ATK_FREQUENCY.
        /// </summary>
        private int _attackSpeed = 0;
        public int AttackSpeed
        {
            get
            {
                return _attackSpeed;
            }
            set
            {
                _EFF_ATK_FREQUENCY_VALUE = value;
                Set_AttackSpeed();
            }
        }

        /// <summary>
        /// Attack speed base. A base of 1000 with ratio 5000 gives 1500, using the additive 1 +
        /// ratio form, not the subtracting form that Speed uses.
        /// </summary>
        private int _EFF_ATK_FREQUENCY_VALUE = 0;
        public int EFF_ATK_FREQUENCY_VALUE
        {
            get
            {
                return _EFF_ATK_FREQUENCY_VALUE;
            }
            set
            {
                _EFF_ATK_FREQUENCY_VALUE = value;
                Set_AttackSpeed();
            }
        }

        private int _EFF_ATK_FREQUENCY_RATIO = 0;
        public int EFF_ATK_FREQUENCY_RATIO
        {
            get
            {
                return _EFF_ATK_FREQUENCY_RATIO;
            }
            set
            {
                _EFF_ATK_FREQUENCY_RATIO = value;
                Set_AttackSpeed();
            }
        }

        private void Set_AttackSpeed()
        {
            _attackSpeed = (int)(EFF_ATK_FREQUENCY_VALUE * (1 + EFF_ATK_FREQUENCY_RATIO / 10000d));
        }

        /// <summary>
        /// Cached attack range result, assigned only by Set_AttackRange.
        /// </summary>
        private int _attackRange = 0;
        public int AttackRange
        {
            get
            {
                return _attackRange;
            }
            set
            {
                _EFF_ATK_RANGE_VALUE = value;
                Set_AttackRange();
            }
        }

        /// <summary>
        /// Attack range base. Truncation matters most for small ranges: with ratio 1250, a base of
        /// 3 gives 3.375 (stored as 3), while a base of 8 gives exactly 9.
        /// </summary>
        private int _EFF_ATK_RANGE_VALUE = 0;
        public int EFF_ATK_RANGE_VALUE
        {
            get
            {
                return _EFF_ATK_RANGE_VALUE;
            }
            set
            {
                _EFF_ATK_RANGE_VALUE = value;
                Set_AttackRange();
            }
        }

        private int _EFF_ATK_RANGE_RATIO = 0;
        public int EFF_ATK_RANGE_RATIO
        {
            get
            {
                return _EFF_ATK_RANGE_RATIO;
            }
            set
            {
                _EFF_ATK_RANGE_RATIO = value;
                Set_AttackRange();
            }
        }

        private void Set_AttackRange()
        {
            _attackRange = (int)(EFF_ATK_RANGE_VALUE * (1 + EFF_ATK_RANGE_RATIO / 10000d));
        }

        /// <summary>
        /// Cached hit result value, assigned only by Set_CAL_HIT_RESULT. The NATURE key
        /// CAL_HIT_RESULT reads this cache, while the EFF_HIT_RESULT_VALUE key reads the base.
        /// </summary>
        private int _CAL_HIT_RESULT = 0;
        public int CAL_HIT_RESULT
        {
            get
            {
                return _CAL_HIT_RESULT;
            }
            set
            {
                _EFF_HIT_RESULT_VALUE = value;
                Set_CAL_HIT_RESULT();
            }
        }

        /// <summary>
        /// Base for CAL_HIT_RESULT. A base of 200 with ratio -2500 gives 150.
        /// </summary>
        private int _EFF_HIT_RESULT_VALUE = 0;
        public int EFF_HIT_RESULT_VALUE
        {
            get
            {
                return _EFF_HIT_RESULT_VALUE;
            }
            set
            {
                _EFF_HIT_RESULT_VALUE = value;
                Set_CAL_HIT_RESULT();
            }
        }

        private int _EFF_HIT_RESULT_RATIO = 0;
        public int EFF_HIT_RESULT_RATIO
        {
            get
            {
                return _EFF_HIT_RESULT_RATIO;
            }
            set
            {
                _EFF_HIT_RESULT_RATIO = value;
                Set_CAL_HIT_RESULT();
            }
        }

        private void Set_CAL_HIT_RESULT()
        {
            _CAL_HIT_RESULT = (int)(EFF_HIT_RESULT_VALUE * (1 + EFF_HIT_RESULT_RATIO / 10000d));
        }

        /// <summary>
        /// Cached crit result value, assigned only by Set_CAL_CRIT_RESULT.
        /// </summary>
        private int _CAL_CRIT_RESULT = 0;
        public int CAL_CRIT_RESULT
        {
            get
            {
                return _CAL_CRIT_RESULT;
            }
            set
            {
                _EFF_CRIT_RESULT_VALUE = value;
                Set_CAL_CRIT_RESULT();
            }
        }

        /// <summary>
        /// Base for CAL_CRIT_RESULT. A base of 60 with ratio 7500 gives 105.
        /// </summary>
        private int _EFF_CRIT_RESULT_VALUE = 0;
        public int EFF_CRIT_RESULT_VALUE
        {
            get
            {
                return _EFF_CRIT_RESULT_VALUE;
            }
            set
            {
                _EFF_CRIT_RESULT_VALUE = value;
                Set_CAL_CRIT_RESULT();
            }
        }

        private int _EFF_CRIT_RESULT_RATIO = 0;
        public int EFF_CRIT_RESULT_RATIO
        {
            get
            {
                return _EFF_CRIT_RESULT_RATIO;
            }
            set
            {
                _EFF_CRIT_RESULT_RATIO = value;
                Set_CAL_CRIT_RESULT();
            }
        }

        private void Set_CAL_CRIT_RESULT()
        {
            _CAL_CRIT_RESULT = (int)(EFF_CRIT_RESULT_VALUE * (1 + EFF_CRIT_RESULT_RATIO / 10000d));
        }

        /// <summary>
        /// Each property from here on is a plain stored integer. The setter keeps the value as
        /// given, nothing is recomputed, and the getter returns exactly the last value written or
        /// accumulated.
        /// </summary>
        private int _PRO_MEDICINE_VALUE = 0;
        public int PRO_MEDICINE_VALUE
        {
            get
            {
                return _PRO_MEDICINE_VALUE;
            }

            set
            {
                _PRO_MEDICINE_VALUE = value;
            }
        }

        /// <summary>
        /// Named as a ratio, but no recompute method reads it; it is only stored and returned.
        /// </summary>
        private int _PRO_MEDICINE_CD_NARROW_RATIO = 0;
        public int PRO_MEDICINE_CD_NARROW_RATIO
        {
            get
            {
                return _PRO_MEDICINE_CD_NARROW_RATIO;
            }

            set
            {
                _PRO_MEDICINE_CD_NARROW_RATIO = value;
            }
        }

        /// <summary>
        /// Kept apart from the crit multiple base, ratio and result above; nothing in this class
        /// links them.
        /// </summary>
        private int _PRO_CRIT_MULTIPLE_LEVEL = 0;
        public int PRO_CRIT_MULTIPLE_LEVEL
        {
            get
            {
                return _PRO_CRIT_MULTIPLE_LEVEL;
            }

            set
            {
                _PRO_CRIT_MULTIPLE_LEVEL = value;
            }
        }


        /// <summary>
        /// Plain level value with its own NATURE key and no alias key.
        /// </summary>
        private int _PRO_PENETRATION_ARMOR_LEVEL = 0;
        public int PRO_PENETRATION_ARMOR_LEVEL
        {
            get
            {
                return _PRO_PENETRATION_ARMOR_LEVEL;
            }

            set
            {
                _PRO_PENETRATION_ARMOR_LEVEL = value;
            }
        }

        /// <summary>
        /// Separate from REG_ABSORB and EFF_ABSORB_VALUE; the three absorb fields are set and read
        /// independently.
        /// </summary>
        private int _PRO_ABSORB_LEVEL = 0;
        public int PRO_ABSORB_LEVEL
        {
            get
            {
                return _PRO_ABSORB_LEVEL;
            }

            set
            {
                _PRO_ABSORB_LEVEL = value;
            }
        }

        /// <summary>
        /// Likewise separate from REG_REBOUND and EFF_REBOUND_VALUE.
        /// </summary>
        private int _PRO_REBOUND_LEVEL = 0;
        public int PRO_REBOUND_LEVEL
        {
            get
            {
                return _PRO_REBOUND_LEVEL;
            }

            set
            {
                _PRO_REBOUND_LEVEL = value;
            }
        }

        /// <summary>
        /// Not an input to Speed. Set_Speed reads only EFF_MOVING_SPEED_VALUE and
        /// EFF_MOVING_SPEED_RATIO.
        /// </summary>
        private int _PRO_MOVING_SPEED_LEVEL = 0;
        public int PRO_MOVING_SPEED_LEVEL
        {
            get
            {
                return _PRO_MOVING_SPEED_LEVEL;
            }

            set
            {
                _PRO_MOVING_SPEED_LEVEL = value;
            }
        }

        /// <summary>
        /// Stored alongside EFF_SHORTEN_SKILL_CD_RATIO but not combined with it in this class.
        /// </summary>
        private int _PRO_SHORTEN_SKILL_CD_LEVEL = 0;
        public int PRO_SHORTEN_SKILL_CD_LEVEL
        {
            get
            {
                return _PRO_SHORTEN_SKILL_CD_LEVEL;
            }

            set
            {
                _PRO_SHORTEN_SKILL_CD_LEVEL = value;
            }
        }

        /// <summary>
        /// Stored alongside EFF_CONTROL_RESIST_RATIO but not combined with it in this class.
        /// </summary>
        private int _PRO_CONTROL_RESIST_LEVEL = 0;
        public int PRO_CONTROL_RESIST_LEVEL
        {
            get
            {
                return _PRO_CONTROL_RESIST_LEVEL;
            }

            set
            {
                _PRO_CONTROL_RESIST_LEVEL = value;
            }
        }

        /// <summary>
        /// Reached through the HP_GEN key. Unlike the scaled stats, it has no ratio partner.
        /// </summary>
        private int _hp_gen = 0;
        public int Hp_gen
        {
            get
            {
                return _hp_gen;
            }
            set
            {
                _hp_gen = value;
            }
        }

        /// <summary>
        /// Shares the REG_ prefix with REG_CRIT_MULTIPLE but, unlike it, is a plain stored number
        /// with no base or ratio behind it.
        /// </summary>
        private int _REG_MEDICINE = 0;
        public int REG_MEDICINE
        {
            get
            {
                return _REG_MEDICINE;
            }

            set
            {
                _REG_MEDICINE = value;
            }
        }

        private int _REG_MEDICINE_CD_NARROW = 0;
        public int REG_MEDICINE_CD_NARROW
        {
            get
            {
                return _REG_MEDICINE_CD_NARROW;
            }

            set
            {
                _REG_MEDICINE_CD_NARROW = value;
            }
        }

        private int _REG_ABSORB = 0;
        public int REG_ABSORB
        {
            get
            {
                return _REG_ABSORB;
            }

            set
            {
                _REG_ABSORB = value;
            }
        }

        private int _REG_REBOUND = 0;
        public int REG_REBOUND
        {
            get
            {
                return _REG_REBOUND;
            }

            set
            {
                _REG_REBOUND = value;
            }
        }

        /// <summary>
        /// Plain stored damage value. SetNatureValue adds to it, so repeated additions accumulate,
        /// and the value can drop below 0 because nothing floors it.
        /// </summary>
        private int _CAL_DAMAGE = 0;
        public int CAL_DAMAGE
        {
            get
            {
                return _CAL_DAMAGE;
            }

            set
            {
                _CAL_DAMAGE = value;
            }
        }

        /// <summary>
        /// Plain stored HP value, separate from PRO_MAX_HP; nothing in this class keeps it at or
        /// below max HP.
        /// </summary>
        private int _CAL_HP = 0;
        public int CAL_HP
        {
            get
            {
                return _CAL_HP;
            }

            set
            {
                _CAL_HP = value;
            }
        }

        /// <summary>
        /// This is not the max HP base despite the VALUE name; the max HP base is EFF_MAX_HP_VALUE.
        /// No formula in this class reads this field.
        /// </summary>
        private int _EFF_HP_VALUE = 0;
        public int EFF_HP_VALUE
        {
            get
            {
                return _EFF_HP_VALUE;
            }

            set
            {
                _EFF_HP_VALUE = value;
            }
        }

        /// <summary>
        /// Stored only. Unlike EFF_MAX_HP_RATIO, it triggers no recompute, so changing it leaves
        /// every derived stat as it was.
        /// </summary>
        private int _EFF_HP_RATIO = 0;
        public int EFF_HP_RATIO
        {
            get
            {
                return _EFF_HP_RATIO;
            }

            set
            {
                _EFF_HP_RATIO = value;
            }
        }

        private int _EFF_ABSORB_VALUE = 0;
        public int EFF_ABSORB_VALUE
        {
            get
            {
                return _EFF_ABSORB_VALUE;
            }
            set
            {
                _EFF_ABSORB_VALUE = value;
            }
        }

        private int _EFF_REBOUND_VALUE = 0;
        public int EFF_REBOUND_VALUE
        {
            get
            {
                return _EFF_REBOUND_VALUE;
            }

            set
            {
                _EFF_REBOUND_VALUE = value;
            }
        }

        /// <summary>
        /// Plain ratio. No division by 10000 is applied to it in this class, so whatever units
        /// callers store come back unchanged.
        /// </summary>
        private int _EFF_SHORTEN_SKILL_CD_RATIO = 0;
        public int EFF_SHORTEN_SKILL_CD_RATIO
        {
            get
            {
                return _EFF_SHORTEN_SKILL_CD_RATIO;
            }
            set
            {
                _EFF_SHORTEN_SKILL_CD_RATIO = value;
            }
        }

        private int _EFF_CONTROL_RESIST_RATIO = 0;
        public int EFF_CONTROL_RESIST_RATIO
        {
            get
            {
                return _EFF_CONTROL_RESIST_RATIO;
            }
            set
            {
                _EFF_CONTROL_RESIST_RATIO = value;
            }
        }

        /// <summary>
        /// The damage, DDAMAGE, curing, DAMAGEOT and CUREBK value and ratio pairs below are stored
        /// side by side and are not combined in this class.
        /// </summary>
        private int _EFF_DAMAGE_VALUE = 0;
        public int EFF_DAMAGE_VALUE
        {
            get
            {
                return _EFF_DAMAGE_VALUE;
            }
            set
            {
                _EFF_DAMAGE_VALUE = value;
            }
        }

        private int _EFF_DAMAGE_RATIO = 0;
        public int EFF_DAMAGE_RATIO
        {
            get
            {
                return _EFF_DAMAGE_RATIO;
            }
            set
            {
                _EFF_DAMAGE_RATIO = value;
            }
        }

        private int _EFF_DDAMAGE_VALUE = 0;
        public int EFF_DDAMAGE_VALUE
        {
            get
            {
                return _EFF_DDAMAGE_VALUE;
            }
            set
            {
                _EFF_DDAMAGE_VALUE = value;
            }
        }

        private int _EFF_DDAMAGE_RATIO = 0;
        public int EFF_DDAMAGE_RATIO
        {
            get
            {
                return _EFF_DDAMAGE_RATIO;
            }
            set
            {
                _EFF_DDAMAGE_RATIO = value;
            }
        }

        private int _EFF_CURING_VALUE = 0;
        public int EFF_CURING_VALUE
        {
            get
            {
                return _EFF_CURING_VALUE;
            }
            set
            {
                _EFF_CURING_VALUE = value;
            }
        }

        private int _EFF_CURING_RATIO = 0;
        public int EFF_CURING_RATIO
        {
            get
            {
                return _EFF_CURING_RATIO;
            }
            set
            {
                _EFF_CURING_RATIO = value;
            }
        }

        private int _EFF_DAMAGEOT_VALUE = 0;
        public int EFF_DAMAGEOT_VALUE
        {
            get
            {
                return _EFF_DAMAGEOT_VALUE;
            }
            set
            {
                _EFF_DAMAGEOT_VALUE = value;
            }
        }

        private int _EFF_DAMAGEOT_RATIO = 0;
        public int EFF_DAMAGEOT_RATIO
        {
            get
            {
                return _EFF_DAMAGEOT_RATIO;
            }
            set
            {
                _EFF_DAMAGEOT_RATIO = value;
            }
        }

        private int _EFF_CUREBK_VALUE = 0;
        public int EFF_CUREBK_VALUE
        {
            get
            {
                return _EFF_CUREBK_VALUE;
            }
            set
            {
                _EFF_CUREBK_VALUE = value;
            }
        }

        private int _EFF_CUREBK_RATIO = 0;
        public int EFF_CUREBK_RATIO
        {
            get
            {
                return _EFF_CUREBK_RATIO;
            }
            set
            {
                _EFF_CUREBK_RATIO = value;
            }
        }

        /// <summary>
        /// EFF_SUCK_RATIO and EFF_CRIT_SUCK_RATIO are stored as given; no formula in this class
        /// uses them.
        /// </summary>
        private int _EFF_SUCK_RATIO = 0;
        public int EFF_SUCK_RATIO
        {
            get
            {
                return _EFF_SUCK_RATIO;
            }
            set
            {
                _EFF_SUCK_RATIO = value;
            }
        }

        private int _EFF_CRIT_SUCK_RATIO = 0;
        public int EFF_CRIT_SUCK_RATIO
        {
            get
            {
                return _EFF_CRIT_SUCK_RATIO;
            }
            set
            {
                _EFF_CRIT_SUCK_RATIO = value;
            }
        }

        /// <summary>
        /// Sixteen independent skill level slots, each with its own NATURE key. The number in a
        /// name links to no other field.
        /// </summary>
        private int _EFF_SKILL1_LEVEL = 0;
        public int EFF_SKILL1_LEVEL
        {
            get
            {
                return _EFF_SKILL1_LEVEL;
            }
            set
            {
                _EFF_SKILL1_LEVEL = value;
            }
        }

        private int _EFF_SKILL2_LEVEL = 0;
        public int EFF_SKILL2_LEVEL
        {
            get
            {
                return _EFF_SKILL2_LEVEL;
            }
            set
            {
                _EFF_SKILL2_LEVEL = value;
            }
        }

        private int _EFF_SKILL3_LEVEL = 0;
        public int EFF_SKILL3_LEVEL
        {
            get
            {
                return _EFF_SKILL3_LEVEL;
            }
            set
            {
                _EFF_SKILL3_LEVEL = value;
            }
        }

        private int _EFF_SKILL4_LEVEL = 0;
        public int EFF_SKILL4_LEVEL
        {
            get
            {
                return _EFF_SKILL4_LEVEL;
            }
            set
            {
                _EFF_SKILL4_LEVEL = value;
            }
        }

        private int _EFF_SKILL5_LEVEL = 0;
        public int EFF_SKILL5_LEVEL
        {
            get
            {
                return _EFF_SKILL5_LEVEL;
            }
            set
            {
                _EFF_SKILL5_LEVEL = value;
            }
        }

        private int _EFF_SKILL6_LEVEL = 0;
        public int EFF_SKILL6_LEVEL
        {
            get
            {
                return _EFF_SKILL6_LEVEL;
            }
            set
            {
                _EFF_SKILL6_LEVEL = value;
            }
        }

        private int _EFF_SKILL7_LEVEL = 0;
        public int EFF_SKILL7_LEVEL
        {
            get
            {
                return _EFF_SKILL7_LEVEL;
            }
            set
            {
                _EFF_SKILL7_LEVEL = value;
            }
        }

        private int _EFF_SKILL8_LEVEL = 0;
        public int EFF_SKILL8_LEVEL
        {
            get
            {
                return _EFF_SKILL8_LEVEL;
            }
            set
            {
                _EFF_SKILL8_LEVEL = value;
            }
        }

        private int _EFF_SKILL9_LEVEL = 0;
        public int EFF_SKILL9_LEVEL
        {
            get
            {
                return _EFF_SKILL9_LEVEL;
            }
            set
            {
                _EFF_SKILL9_LEVEL = value;
            }
        }

        private int _EFF_SKILL10_LEVEL = 0;
        public int EFF_SKILL10_LEVEL
        {
            get
            {
                return _EFF_SKILL10_LEVEL;
            }
            set
            {
                _EFF_SKILL10_LEVEL = value;
            }
        }

        private int _EFF_SKILL11_LEVEL = 0;
        public int EFF_SKILL11_LEVEL
        {
            get
            {
                return _EFF_SKILL11_LEVEL;
            }
            set
            {
                _EFF_SKILL11_LEVEL = value;
            }
        }

        private int _EFF_SKILL12_LEVEL = 0;
        public int EFF_SKILL12_LEVEL
        {
            get
            {
                return _EFF_SKILL12_LEVEL;
            }
            set
            {
                _EFF_SKILL12_LEVEL = value;
            }
        }

        private int _EFF_SKILL13_LEVEL = 0;
        public int EFF_SKILL13_LEVEL
        {
            get
            {
                return _EFF_SKILL13_LEVEL;
            }
            set
            {
                _EFF_SKILL13_LEVEL = value;
            }
        }

        private int _EFF_SKILL14_LEVEL = 0;
        public int EFF_SKILL14_LEVEL
        {
            get
            {
                return _EFF_SKILL14_LEVEL;
            }
            set
            {
                _EFF_SKILL14_LEVEL = value;
            }
        }

        private int _EFF_SKILL15_LEVEL = 0;
        public int EFF_SKILL15_LEVEL
        {
            get
            {
                return _EFF_SKILL15_LEVEL;
            }
            set
            {
                _EFF_SKILL15_LEVEL = value;
            }
        }

        private int _EFF_SKILL16_LEVEL = 0;
        public int EFF_SKILL16_LEVEL
        {
            get
            {
                return _EFF_SKILL16_LEVEL;
            }
            set
            {
                _EFF_SKILL16_LEVEL = value;
            }
        }

        /// <summary>
        /// Adds a delta to one stat, chosen by the integer value of a NATURE member, rather than
        /// replacing it. For scaled stats the delta goes to the base or the ratio, not to the
        /// cached result, and the property setter recomputes. Example: with max HP base 1000 and
        /// ratio 2500, SetNatureValue(MAX_HP, 200) makes the base 1200 and PRO_MAX_HP 1500; a later
        /// call with -200 returns exactly to 1250.
        /// </summary>
        public void SetNatureValue(int key, int value)
        {
            // Case labels must be distinct constants, so the build itself guarantees that every
            // NATURE member named in this switch has a different integer value.
            switch (key)
            {
                // The derived key and the base key both add to the base, so MAX_HP and
                // EFF_MAX_HP_VALUE are interchangeable here. The same pairing holds for every
                // scaled stat below.
                case (int)NATURE.MAX_HP:
                case (int)NATURE.EFF_MAX_HP_VALUE:
                    // Compound assignment reads the base through the getter and writes through the
                    // setter, so Set_PRO_MAX_HP runs once with the new sum.
                    EFF_MAX_HP_VALUE += value;
                    break;
                case (int)NATURE.ATK:
                case (int)NATURE.EFF_ATK_VALUE:
                    EFF_ATK_VALUE += value;
                    break;
                case (int)NATURE.DEF:
                case (int)NATURE.EFF_DEF_VALUE:
                    EFF_DEF_VALUE += value;
                    break;
                case (int)NATURE.HIT:
                case (int)NATURE.EFF_HIT_VALUE:
                    EFF_HIT_VALUE += value;
                    break;
                case (int)NATURE.DODGE:
                case (int)NATURE.EFF_DODGE_VALUE:
                    EFF_DODGE_VALUE += value;
                    break;
                case (int)NATURE.CRIT:
                case (int)NATURE.EFF_CRIT_VALUE:
                    EFF_CRIT_VALUE += value;
                    break;
                case (int)NATURE.TENACITY:
                case (int)NATURE.EFF_TENACITY_VALUE:
                    EFF_TENACITY_VALUE += value;
                    break;
                case (int)NATURE.FERITY:
                case (int)NATURE.EFF_FERITY_VALUE:
                    EFF_FERITY_VALUE += value;
                    break;
                case (int)NATURE.SURVIVAL:
                case (int)NATURE.EFF_SURVIVAL_VALUE:
                    EFF_SURVIVAL_VALUE += value;
                    break;
                case (int)NATURE.AGILITY:
                case (int)NATURE.EFF_AGILITY_VALUE:
                    EFF_AGILITY_VALUE += value;
                    break;
                // Plain stats simply accumulate; no recompute follows.
                case (int)NATURE.PRO_MEDICINE_VALUE:
                    PRO_MEDICINE_VALUE += value;
                    break;
                case (int)NATURE.PRO_MEDICINE_CD_NARROW_RATIO:
                    PRO_MEDICINE_CD_NARROW_RATIO += value;
                    break;
                case (int)NATURE.PRO_CRIT_MULTIPLE_LEVEL:
                    PRO_CRIT_MULTIPLE_LEVEL += value;
                    break;
                case (int)NATURE.PRO_PENETRATION_ARMOR_LEVEL:
                    PRO_PENETRATION_ARMOR_LEVEL += value;
                    break;
                case (int)NATURE.PRO_ABSORB_LEVEL:
                    PRO_ABSORB_LEVEL += value;
                    break;
                case (int)NATURE.PRO_REBOUND_LEVEL:
                    PRO_REBOUND_LEVEL += value;
                    break;
                case (int)NATURE.PRO_MOVING_SPEED_LEVEL:
                    PRO_MOVING_SPEED_LEVEL += value;
                    break;
                case (int)NATURE.PRO_SHORTEN_SKILL_CD_LEVEL:
                    PRO_SHORTEN_SKILL_CD_LEVEL += value;
                    break;
                case (int)NATURE.PRO_CONTROL_RESIST_LEVEL:
                    PRO_CONTROL_RESIST_LEVEL += value;
                    break;
                // CRIT_MULTIPLE adds to the base behind REG_CRIT_MULTIPLE.
                case (int)NATURE.CRIT_MULTIPLE:
                case (int)NATURE.EFF_CRIT_MULTIPLE_VALUE:
                    EFF_CRIT_MULTIPLE_VALUE += value;
                    break;
                case (int)NATURE.HP_GEN:
                    Hp_gen += value;
                    break;
                // Adding to the speed base still passes through Set_Speed, so with a positive
                // ratio the visible change is smaller than the delta: moving the base from 400 to
                // 480 at ratio 2500 moves Speed from 300 to 360.
                case (int)NATURE.SPEED:
                case (int)NATURE.EFF_MOVING_SPEED_VALUE:
                    EFF_MOVING_SPEED_VALUE += value;
                    break;
                case (int)NATURE.ATTACK_SPEED:
                case (int)NATURE.EFF_ATK_FREQUENCY_VALUE:
                    EFF_ATK_FREQUENCY_VALUE += value;
                    break;
                case (int)NATURE.ATTACK_RANGE:
                case (int)NATURE.EFF_ATK_RANGE_VALUE:
                    EFF_ATK_RANGE_VALUE += value;
                    break;
                case (int)NATURE.REG_MEDICINE:
                    REG_MEDICINE += value;
                    break;
                case (int)NATURE.REG_MEDICINE_CD_NARROW:
                    REG_MEDICINE_CD_NARROW += value;
                    break;
                case (int)NATURE.REG_ABSORB:
                    REG_ABSORB += value;
                    break;
                case (int)NATURE.REG_REBOUND:
                    REG_REBOUND += value;
                    break;
                case (int)NATURE.CAL_HIT_RESULT:
                case (int)NATURE.EFF_HIT_RESULT_VALUE:
                    EFF_HIT_RESULT_VALUE += value;
                    break;
                case (int)NATURE.CAL_CRIT_RESULT:
                case (int)NATURE.EFF_CRIT_RESULT_VALUE:
                    EFF_CRIT_RESULT_VALUE += value;
                    break;
                // CAL_DAMAGE and CAL_HP are plain fields, so a negative delta lowers them directly
                // with no floor at 0.
                case (int)NATURE.CAL_DAMAGE:
                    CAL_DAMAGE += value;
                    break;
                case (int)NATURE.CAL_HP:
                    CAL_HP += value;
                    break;
                // EFF_HP_VALUE and EFF_HP_RATIO accumulate on their own and do not affect
                // PRO_MAX_HP.
                case (int)NATURE.EFF_HP_VALUE:
                    EFF_HP_VALUE += value;
                    break;
                case (int)NATURE.EFF_HP_RATIO:
                    EFF_HP_RATIO += value;
                    break;
                // Ratio keys have no alias and add straight to the ratio. The owning property then
                // rescales the existing base, so bonuses of 1250 and 2500 act as one of 3750.
                case (int)NATURE.EFF_MAX_HP_RATIO:
                    EFF_MAX_HP_RATIO += value;
                    break;
                case (int)NATURE.EFF_ATK_RATIO:
                    EFF_ATK_RATIO += value;
                    break;
                case (int)NATURE.EFF_DEF_RATIO:
                    EFF_DEF_RATIO += value;
                    break;
                case (int)NATURE.EFF_HIT_RATIO:
                    EFF_HIT_RATIO += value;
                    break;
                case (int)NATURE.EFF_DODGE_RATIO:
                    EFF_DODGE_RATIO += value;
                    break;
                case (int)NATURE.EFF_CRIT_RATIO:
                    EFF_CRIT_RATIO += value;
                    break;
                case (int)NATURE.EFF_TENACITY_RATIO:
                    EFF_TENACITY_RATIO += value;
                    break;
                case (int)NATURE.EFF_FERITY_RATIO:
                    EFF_FERITY_RATIO += value;
                    break;
                case (int)NATURE.EFF_SURVIVAL_RATIO:
                    EFF_SURVIVAL_RATIO += value;
                    break;
                case (int)NATURE.EFF_AGILITY_RATIO:
                    EFF_AGILITY_RATIO += value;
                    break;
                case (int)NATURE.EFF_ABSORB_VALUE:
                    EFF_ABSORB_VALUE += value;
                    break;
                case (int)NATURE.EFF_REBOUND_VALUE:
                    EFF_REBOUND_VALUE += value;
                    break;
                case (int)NATURE.EFF_SHORTEN_SKILL_CD_RATIO:
                    EFF_SHORTEN_SKILL_CD_RATIO += value;
                    break;
                case (int)NATURE.EFF_CONTROL_RESIST_RATIO:
                    EFF_CONTROL_RESIST_RATIO += value;
                    break;
                case (int)NATURE.EFF_CRIT_MULTIPLE_RATIO:
                    EFF_CRIT_MULTIPLE_RATIO += value;
                    break;
                // A positive delta here lowers Speed, since Set_Speed subtracts the ratio.
                case (int)NATURE.EFF_MOVING_SPEED_RATIO:
                    EFF_MOVING_SPEED_RATIO += value;
                    break;
                case (int)NATURE.EFF_ATK_FREQUENCY_RATIO:
                    EFF_ATK_FREQUENCY_RATIO += value;
                    break;
                case (int)NATURE.EFF_ATK_RANGE_RATIO:
                    EFF_ATK_RANGE_RATIO += value;
                    break;
                case (int)NATURE.EFF_HIT_RESULT_RATIO:
                    EFF_HIT_RESULT_RATIO += value;
                    break;
                case (int)NATURE.EFF_CRIT_RESULT_RATIO:
                    EFF_CRIT_RESULT_RATIO += value;
                    break;
                case (int)NATURE.EFF_DAMAGE_VALUE:
                    EFF_DAMAGE_VALUE += value;
                    break;
                case (int)NATURE.EFF_DAMAGE_RATIO:
                    EFF_DAMAGE_RATIO += value;
                    break;
                case (int)NATURE.EFF_DDAMAGE_VALUE:
                    EFF_DDAMAGE_VALUE += value;
                    break;
                case (int)NATURE.EFF_DDAMAGE_RATIO:
                    EFF_DDAMAGE_RATIO += value;
                    break;
                case (int)NATURE.EFF_CURING_VALUE:
                    EFF_CURING_VALUE += value;
                    break;
                case (int)NATURE.EFF_CURING_RATIO:
                    EFF_CURING_RATIO += value;
                    break;
                case (int)NATURE.EFF_DAMAGEOT_VALUE:
                    EFF_DAMAGEOT_VALUE += value;
                    break;
                case (int)NATURE.EFF_DAMAGEOT_RATIO:
                    EFF_DAMAGEOT_RATIO += value;
                    break;
                case (int)NATURE.EFF_CUREBK_VALUE:
                    EFF_CUREBK_VALUE += value;
                    break;
                case (int)NATURE.EFF_CUREBK_RATIO:
                    EFF_CUREBK_RATIO += value;
                    break;
                case (int)NATURE.EFF_SUCK_RATIO:
                    EFF_SUCK_RATIO += value;
                    break;
                case (int)NATURE.EFF_CRIT_SUCK_RATIO:
                    EFF_CRIT_SUCK_RATIO += value;
                    break;
                // Skill levels accumulate like any plain stat; adding 1 twice raises a level from
                // 0 to 2.
                case (int)NATURE.EFF_SKILL1_LEVEL:
                    EFF_SKILL1_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL2_LEVEL:
                    EFF_SKILL2_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL3_LEVEL:
                    EFF_SKILL3_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL4_LEVEL:
                    EFF_SKILL4_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL5_LEVEL:
                    EFF_SKILL5_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL6_LEVEL:
                    EFF_SKILL6_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL7_LEVEL:
                    EFF_SKILL7_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL8_LEVEL:
                    EFF_SKILL8_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL9_LEVEL:
                    EFF_SKILL9_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL10_LEVEL:
                    EFF_SKILL10_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL11_LEVEL:
                    EFF_SKILL11_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL12_LEVEL:
                    EFF_SKILL12_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL13_LEVEL:
                    EFF_SKILL13_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL14_LEVEL:
                    EFF_SKILL14_LEVEL += value;
                    break;
                case (int)NATURE.EFF_SKILL15_LEVEL:
                    EFF_SKILL15_LEVEL += value;
                    break;
                // There is no default branch, so a key that matches no case changes nothing and
                // reports no error.
                case (int)NATURE.EFF_SKILL16_LEVEL:
                    EFF_SKILL16_LEVEL += value;
                    break;
            }
        }

        ///<summary>
        ///设置英雄属性
        ///</summary>
        public void SetValue(int key, int value)
        {
            // Overwrites one stat instead of adding to it. For a scaled stat, the derived key and
            // the base key both replace the base, because each derived property's setter writes
            // the base; the cached result is then recomputed with whatever ratio is already
            // stored. A key that matches no case leaves the instance unchanged.
            switch (key)
            {
                // Through PRO_MAX_HP, a call with 1000 stores 1000 as the base. With ratio 2500,
                // GetNatureValue(MAX_HP) then returns 1250, not the 1000 that was set.
                case (int)NATURE.MAX_HP:
                    PRO_MAX_HP = value;
                    break;
                case (int)NATURE.EFF_MAX_HP_VALUE:
                    EFF_MAX_HP_VALUE = value;
                    break;
                case (int)NATURE.ATK:
                    PRO_ATK = value;
                    break;
                case (int)NATURE.EFF_ATK_VALUE:
                    EFF_ATK_VALUE = value;
                    break;
                case (int)NATURE.DEF:
                    PRO_DEF = value;
                    break;
                case (int)NATURE.EFF_DEF_VALUE:
                    EFF_DEF_VALUE = value;
                    break;
                case (int)NATURE.HIT:
                    PRO_HIT = value;
                    break;
                case (int)NATURE.EFF_HIT_VALUE:
                    EFF_HIT_VALUE = value;
                    break;
                case (int)NATURE.DODGE:
                    PRO_DODGE = value;
                    break;
                case (int)NATURE.EFF_DODGE_VALUE:
                    EFF_DODGE_VALUE = value;
                    break;
                case (int)NATURE.CRIT:
                    PRO_CRIT = value;
                    break;
                case (int)NATURE.EFF_CRIT_VALUE:
                    EFF_CRIT_VALUE = value;
                    break;
                case (int)NATURE.TENACITY:
                    PRO_TENACITY = value;
                    break;
                case (int)NATURE.EFF_TENACITY_VALUE:
                    EFF_TENACITY_VALUE = value;
                    break;
                case (int)NATURE.FERITY:
                    PRO_FERITY = value;
                    break;
                case (int)NATURE.EFF_FERITY_VALUE:
                    EFF_FERITY_VALUE = value;
                    break;
                case (int)NATURE.SURVIVAL:
                    PRO_SURVIVAL = value;
                    break;
                case (int)NATURE.EFF_SURVIVAL_VALUE:
                    EFF_SURVIVAL_VALUE = value;
                    break;
                case (int)NATURE.AGILITY:
                    PRO_AGILITY = value;
                    break;
                case (int)NATURE.EFF_AGILITY_VALUE:
                    EFF_AGILITY_VALUE = value;
                    break;
                // PRO_ medicine and level keys replace plain fields; no other stat is touched.
                case (int)NATURE.PRO_MEDICINE_VALUE:
                    PRO_MEDICINE_VALUE = value;
                    break;
                case (int)NATURE.PRO_MEDICINE_CD_NARROW_RATIO:
                    PRO_MEDICINE_CD_NARROW_RATIO = value;
                    break;
                case (int)NATURE.PRO_CRIT_MULTIPLE_LEVEL:
                    PRO_CRIT_MULTIPLE_LEVEL = value;
                    break;
                case (int)NATURE.PRO_PENETRATION_ARMOR_LEVEL:
                    PRO_PENETRATION_ARMOR_LEVEL = value;
                    break;
                case (int)NATURE.PRO_ABSORB_LEVEL:
                    PRO_ABSORB_LEVEL = value;
                    break;
                case (int)NATURE.PRO_REBOUND_LEVEL:
                    PRO_REBOUND_LEVEL = value;
                    break;
                case (int)NATURE.PRO_MOVING_SPEED_LEVEL:
                    PRO_MOVING_SPEED_LEVEL = value;
                    break;
                case (int)NATURE.PRO_SHORTEN_SKILL_CD_LEVEL:
                    PRO_SHORTEN_SKILL_CD_LEVEL = value;
                    break;
                case (int)NATURE.PRO_CONTROL_RESIST_LEVEL:
                    PRO_CONTROL_RESIST_LEVEL = value;
                    break;
                // CRIT_MULTIPLE is handled by REG_CRIT_MULTIPLE, whose setter writes
                // EFF_CRIT_MULTIPLE_VALUE.
                case (int)NATURE.CRIT_MULTIPLE:
                    REG_CRIT_MULTIPLE = value;
                    break;
                case (int)NATURE.EFF_CRIT_MULTIPLE_VALUE:
                    EFF_CRIT_MULTIPLE_VALUE = value;
                    break;
                case (int)NATURE.HP_GEN:
                    Hp_gen = value;
                    break;
                // Speed's setter writes the movement speed base, which Set_Speed then lowers by a
                // positive ratio.
                case (int)NATURE.SPEED:
                    Speed = value;
                    break;
                case (int)NATURE.EFF_MOVING_SPEED_VALUE:
                    EFF_MOVING_SPEED_VALUE = value;
                    break;
                case (int)NATURE.ATTACK_SPEED:
                    AttackSpeed = value;
                    break;
                case (int)NATURE.EFF_ATK_FREQUENCY_VALUE:
                    EFF_ATK_FREQUENCY_VALUE = value;
                    break;
                case (int)NATURE.ATTACK_RANGE:
                    AttackRange = value;
                    break;
                case (int)NATURE.EFF_ATK_RANGE_VALUE:
                    EFF_ATK_RANGE_VALUE = value;
                    break;
                case (int)NATURE.REG_MEDICINE:
                    REG_MEDICINE = value;
                    break;
                case (int)NATURE.REG_MEDICINE_CD_NARROW:
                    REG_MEDICINE_CD_NARROW = value;
                    break;
                case (int)NATURE.REG_ABSORB:
                    REG_ABSORB = value;
                    break;
                case (int)NATURE.REG_REBOUND:
                    REG_REBOUND = value;
                    break;
                // CAL_HIT_RESULT and CAL_CRIT_RESULT also write their bases, like the other
                // derived keys.
                case (int)NATURE.CAL_HIT_RESULT:
                    CAL_HIT_RESULT = value;
                    break;
                case (int)NATURE.EFF_HIT_RESULT_VALUE:
                    EFF_HIT_RESULT_VALUE = value;
                    break;
                case (int)NATURE.CAL_CRIT_RESULT:
                    CAL_CRIT_RESULT = value;
                    break;
                case (int)NATURE.EFF_CRIT_RESULT_VALUE:
                    EFF_CRIT_RESULT_VALUE = value;
                    break;
                // Plain fields are overwritten outright, and the previous value is lost.
                case (int)NATURE.CAL_DAMAGE:
                    CAL_DAMAGE = value;
                    break;
                case (int)NATURE.CAL_HP:
                    CAL_HP = value;
                    break;
                case (int)NATURE.EFF_HP_VALUE:
                    EFF_HP_VALUE = value;
                    break;
                case (int)NATURE.EFF_HP_RATIO:
                    EFF_HP_RATIO = value;
                    break;
                // Overwriting a ratio discards any bonuses accumulated through SetNatureValue and
                // rescales the current base with the new value alone.
                case (int)NATURE.EFF_MAX_HP_RATIO:
                    EFF_MAX_HP_RATIO = value;
                    break;
                case (int)NATURE.EFF_ATK_RATIO:
                    EFF_ATK_RATIO = value;
                    break;
                case (int)NATURE.EFF_DEF_RATIO:
                    EFF_DEF_RATIO = value;
                    break;
                case (int)NATURE.EFF_HIT_RATIO:
                    EFF_HIT_RATIO = value;
                    break;
                case (int)NATURE.EFF_DODGE_RATIO:
                    EFF_DODGE_RATIO = value;
                    break;
                case (int)NATURE.EFF_CRIT_RATIO:
                    EFF_CRIT_RATIO = value;
                    break;
                case (int)NATURE.EFF_TENACITY_RATIO:
                    EFF_TENACITY_RATIO = value;
                    break;
                case (int)NATURE.EFF_FERITY_RATIO:
                    EFF_FERITY_RATIO = value;
                    break;
                case (int)NATURE.EFF_SURVIVAL_RATIO:
                    EFF_SURVIVAL_RATIO = value;
                    break;
                case (int)NATURE.EFF_AGILITY_RATIO:
                    EFF_AGILITY_RATIO = value;
                    break;
                case (int)NATURE.EFF_ABSORB_VALUE:
                    EFF_ABSORB_VALUE = value;
                    break;
                case (int)NATURE.EFF_REBOUND_VALUE:
                    EFF_REBOUND_VALUE = value;
                    break;
                case (int)NATURE.EFF_SHORTEN_SKILL_CD_RATIO:
                    EFF_SHORTEN_SKILL_CD_RATIO = value;
                    break;
                case (int)NATURE.EFF_CONTROL_RESIST_RATIO:
                    EFF_CONTROL_RESIST_RATIO = value;
                    break;
                case (int)NATURE.EFF_CRIT_MULTIPLE_RATIO:
                    EFF_CRIT_MULTIPLE_RATIO = value;
                    break;
                // Setting this to 10000 makes Speed 0 for any base, because Set_Speed subtracts
                // the ratio.
                case (int)NATURE.EFF_MOVING_SPEED_RATIO:
                    EFF_MOVING_SPEED_RATIO = value;
                    break;
                case (int)NATURE.EFF_ATK_FREQUENCY_RATIO:
                    EFF_ATK_FREQUENCY_RATIO = value;
                    break;
                case (int)NATURE.EFF_ATK_RANGE_RATIO:
                    EFF_ATK_RANGE_RATIO = value;
                    break;
                case (int)NATURE.EFF_HIT_RESULT_RATIO:
                    EFF_HIT_RESULT_RATIO = value;
                    break;
                case (int)NATURE.EFF_CRIT_RESULT_RATIO:
                    EFF_CRIT_RESULT_RATIO = value;
                    break;
                case (int)NATURE.EFF_DAMAGE_VALUE:
                    EFF_DAMAGE_VALUE = value;
                    break;
                case (int)NATURE.EFF_DAMAGE_RATIO:
                    EFF_DAMAGE_RATIO = value;
                    break;
                case (int)NATURE.EFF_DDAMAGE_VALUE:
                    EFF_DDAMAGE_VALUE = value;
                    break;
                case (int)NATURE.EFF_DDAMAGE_RATIO:
                    EFF_DDAMAGE_RATIO = value;
                    break;
                case (int)NATURE.EFF_CURING_VALUE:
                    EFF_CURING_VALUE = value;
                    break;
                case (int)NATURE.EFF_CURING_RATIO:
                    EFF_CURING_RATIO = value;
                    break;
                case (int)NATURE.EFF_DAMAGEOT_VALUE:
                    EFF_DAMAGEOT_VALUE = value;
                    break;
                case (int)NATURE.EFF_DAMAGEOT_RATIO:
                    EFF_DAMAGEOT_RATIO = value;
                    break;
                case (int)NATURE.EFF_CUREBK_VALUE:
                    EFF_CUREBK_VALUE = value;
                    break;
                case (int)NATURE.EFF_CUREBK_RATIO:
                    EFF_CUREBK_RATIO = value;
                    break;
                case (int)NATURE.EFF_SUCK_RATIO:
                    EFF_SUCK_RATIO = value;
                    break;
                case (int)NATURE.EFF_CRIT_SUCK_RATIO:
                    EFF_CRIT_SUCK_RATIO = value;
                    break;
                // Each skill slot is replaced independently of the others.
                case (int)NATURE.EFF_SKILL1_LEVEL:
                    EFF_SKILL1_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL2_LEVEL:
                    EFF_SKILL2_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL3_LEVEL:
                    EFF_SKILL3_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL4_LEVEL:
                    EFF_SKILL4_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL5_LEVEL:
                    EFF_SKILL5_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL6_LEVEL:
                    EFF_SKILL6_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL7_LEVEL:
                    EFF_SKILL7_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL8_LEVEL:
                    EFF_SKILL8_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL9_LEVEL:
                    EFF_SKILL9_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL10_LEVEL:
                    EFF_SKILL10_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL11_LEVEL:
                    EFF_SKILL11_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL12_LEVEL:
                    EFF_SKILL12_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL13_LEVEL:
                    EFF_SKILL13_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL14_LEVEL:
                    EFF_SKILL14_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL15_LEVEL:
                    EFF_SKILL15_LEVEL = value;
                    break;
                case (int)NATURE.EFF_SKILL16_LEVEL:
                    EFF_SKILL16_LEVEL = value;
                    break;
            }
        }

        ///<summary>
        ///取得英雄属性
        ///</summary>
        public int GetNatureValue(int key)
        {
            // Returns one stat by NATURE key. Derived keys return the cached, scaled result, while
            // base keys return the raw base, so SetValue followed by GetNatureValue with the same
            // derived key round-trips only when the ratio is 0. Copying one instance into another
            // is exact when it goes through the EFF_ base and ratio keys; reading derived keys and
            // writing them back with SetValue would feed the scaled results in as new bases.
            switch (key)
            {
                // MAX_HP reads the cache kept by Set_PRO_MAX_HP, so no arithmetic happens on read.
                case (int)NATURE.MAX_HP:
                    return PRO_MAX_HP;
                case (int)NATURE.EFF_MAX_HP_VALUE:
                    return EFF_MAX_HP_VALUE;
                case (int)NATURE.ATK:
                    return PRO_ATK; ;
                case (int)NATURE.EFF_ATK_VALUE:
                    return EFF_ATK_VALUE;
                case (int)NATURE.DEF:
                    return PRO_DEF;
                case (int)NATURE.EFF_DEF_VALUE:
                    return EFF_DEF_VALUE;
                case (int)NATURE.HIT:
                    return PRO_HIT;
                case (int)NATURE.EFF_HIT_VALUE:
                    return EFF_HIT_VALUE;
                case (int)NATURE.DODGE:
                    return PRO_DODGE;
                case (int)NATURE.EFF_DODGE_VALUE:
                    return EFF_DODGE_VALUE;
                case (int)NATURE.CRIT:
                    return PRO_CRIT;
                case (int)NATURE.EFF_CRIT_VALUE:
                    return EFF_CRIT_VALUE;
                case (int)NATURE.TENACITY:
                    return PRO_TENACITY;
                case (int)NATURE.EFF_TENACITY_VALUE:
                    return EFF_TENACITY_VALUE;
                case (int)NATURE.FERITY:
                    return PRO_FERITY;
                case (int)NATURE.EFF_FERITY_VALUE:
                    return EFF_FERITY_VALUE;
                case (int)NATURE.SURVIVAL:
                    return PRO_SURVIVAL;
                case (int)NATURE.EFF_SURVIVAL_VALUE:
                    return EFF_SURVIVAL_VALUE;
                case (int)NATURE.AGILITY:
                    return PRO_AGILITY;
                case (int)NATURE.EFF_AGILITY_VALUE:
                    return EFF_AGILITY_VALUE;
                // These PRO_ plain values, unlike the scaled PRO_ stats above, come back exactly
                // as stored with no ratio applied.
                case (int)NATURE.PRO_MEDICINE_VALUE:
                    return PRO_MEDICINE_VALUE;
                case (int)NATURE.PRO_MEDICINE_CD_NARROW_RATIO:
                    return PRO_MEDICINE_CD_NARROW_RATIO;
                case (int)NATURE.PRO_CRIT_MULTIPLE_LEVEL:
                    return PRO_CRIT_MULTIPLE_LEVEL;
                case (int)NATURE.PRO_PENETRATION_ARMOR_LEVEL:
                    return PRO_PENETRATION_ARMOR_LEVEL;
                case (int)NATURE.PRO_ABSORB_LEVEL:
                    return PRO_ABSORB_LEVEL;
                case (int)NATURE.PRO_REBOUND_LEVEL:
                    return PRO_REBOUND_LEVEL;
                case (int)NATURE.PRO_MOVING_SPEED_LEVEL:
                    return PRO_MOVING_SPEED_LEVEL;
                case (int)NATURE.PRO_SHORTEN_SKILL_CD_LEVEL:
                    return PRO_SHORTEN_SKILL_CD_LEVEL;
                case (int)NATURE.PRO_CONTROL_RESIST_LEVEL:
                    return PRO_CONTROL_RESIST_LEVEL;
                // CRIT_MULTIPLE returns REG_CRIT_MULTIPLE, the scaled crit multiple, not its base.
                case (int)NATURE.CRIT_MULTIPLE:
                    return REG_CRIT_MULTIPLE;
                case (int)NATURE.EFF_CRIT_MULTIPLE_VALUE:
                    return EFF_CRIT_MULTIPLE_VALUE;
                case (int)NATURE.HP_GEN:
                    return Hp_gen;
                // SPEED returns the value after Set_Speed has applied its subtracting ratio.
                case (int)NATURE.SPEED:
                    return Speed;
                case (int)NATURE.EFF_MOVING_SPEED_VALUE:
                    return EFF_MOVING_SPEED_VALUE;
                case (int)NATURE.ATTACK_SPEED:
                    return AttackSpeed;
                case (int)NATURE.EFF_ATK_FREQUENCY_VALUE:
                    return EFF_ATK_FREQUENCY_VALUE;
                case (int)NATURE.ATTACK_RANGE:
                    return AttackRange;
                case (int)NATURE.EFF_ATK_RANGE_VALUE:
                    return EFF_ATK_RANGE_VALUE;
                case (int)NATURE.REG_MEDICINE:
                    return REG_MEDICINE;
                case (int)NATURE.REG_MEDICINE_CD_NARROW:
                    return REG_MEDICINE_CD_NARROW;
                case (int)NATURE.REG_ABSORB:
                    return REG_ABSORB;
                case (int)NATURE.REG_REBOUND:
                    return REG_REBOUND;
                case (int)NATURE.CAL_HIT_RESULT:
                    return CAL_HIT_RESULT;
                case (int)NATURE.EFF_HIT_RESULT_VALUE:
                    return EFF_HIT_RESULT_VALUE;
                case (int)NATURE.CAL_CRIT_RESULT:
                    return CAL_CRIT_RESULT;
                case (int)NATURE.EFF_CRIT_RESULT_VALUE:
                    return EFF_CRIT_RESULT_VALUE;
                case (int)NATURE.CAL_DAMAGE:
                    return CAL_DAMAGE;
                case (int)NATURE.CAL_HP:
                    return CAL_HP;
                // EFF_HP_VALUE returns the plain HP field, not the max HP base, which sits behind
                // EFF_MAX_HP_VALUE.
                case (int)NATURE.EFF_HP_VALUE:
                    return EFF_HP_VALUE;
                case (int)NATURE.EFF_HP_RATIO:
                    return EFF_HP_RATIO;
                case (int)NATURE.EFF_MAX_HP_RATIO:
                    return EFF_MAX_HP_RATIO;
                case (int)NATURE.EFF_ATK_RATIO:
                    return EFF_ATK_RATIO;
                case (int)NATURE.EFF_DEF_RATIO:
                    return EFF_DEF_RATIO;
                case (int)NATURE.EFF_HIT_RATIO:
                    return EFF_HIT_RATIO;
                case (int)NATURE.EFF_DODGE_RATIO:
                    return EFF_DODGE_RATIO;
                case (int)NATURE.EFF_CRIT_RATIO:
                    return EFF_CRIT_RATIO;
                case (int)NATURE.EFF_TENACITY_RATIO:
                    return EFF_TENACITY_RATIO;
                case (int)NATURE.EFF_FERITY_RATIO:
                    return EFF_FERITY_RATIO;
                case (int)NATURE.EFF_SURVIVAL_RATIO:
                    return EFF_SURVIVAL_RATIO;
                case (int)NATURE.EFF_AGILITY_RATIO:
                    return EFF_AGILITY_RATIO;
                case (int)NATURE.EFF_ABSORB_VALUE:
                    return EFF_ABSORB_VALUE;
                case (int)NATURE.EFF_REBOUND_VALUE:
                    return EFF_REBOUND_VALUE;
                case (int)NATURE.EFF_SHORTEN_SKILL_CD_RATIO:
                    return EFF_SHORTEN_SKILL_CD_RATIO;
                case (int)NATURE.EFF_CONTROL_RESIST_RATIO:
                    return EFF_CONTROL_RESIST_RATIO;
                case (int)NATURE.EFF_CRIT_MULTIPLE_RATIO:
                    return EFF_CRIT_MULTIPLE_RATIO;
                case (int)NATURE.EFF_MOVING_SPEED_RATIO:
                    return EFF_MOVING_SPEED_RATIO;
                case (int)NATURE.EFF_ATK_FREQUENCY_RATIO:
                    return EFF_ATK_FREQUENCY_RATIO;
                case (int)NATURE.EFF_ATK_RANGE_RATIO:
                    return EFF_ATK_RANGE_RATIO;
                case (int)NATURE.EFF_HIT_RESULT_RATIO:
                    return EFF_HIT_RESULT_RATIO;
                case (int)NATURE.EFF_CRIT_RESULT_RATIO:
                    return EFF_CRIT_RESULT_RATIO;
                case (int)NATURE.EFF_DAMAGE_VALUE:
                    return EFF_DAMAGE_VALUE;
                case (int)NATURE.EFF_DAMAGE_RATIO:
                    return EFF_DAMAGE_RATIO;
                case (int)NATURE.EFF_DDAMAGE_VALUE:
                    return EFF_DDAMAGE_VALUE;
                case (int)NATURE.EFF_DDAMAGE_RATIO:
                    return EFF_DDAMAGE_RATIO;
                case (int)NATURE.EFF_CURING_VALUE:
                    return EFF_CURING_VALUE;
                case (int)NATURE.EFF_CURING_RATIO:
                    return EFF_CURING_RATIO;
                case (int)NATURE.EFF_DAMAGEOT_VALUE:
                    return EFF_DAMAGEOT_VALUE;
                case (int)NATURE.EFF_DAMAGEOT_RATIO:
                    return EFF_DAMAGEOT_RATIO;
                case (int)NATURE.EFF_CUREBK_VALUE:
                    return EFF_CUREBK_VALUE;
                case (int)NATURE.EFF_CUREBK_RATIO:
                    return EFF_CUREBK_RATIO;
                case (int)NATURE.EFF_SUCK_RATIO:
                    return EFF_SUCK_RATIO;
                case (int)NATURE.EFF_CRIT_SUCK_RATIO:
                    return EFF_CRIT_SUCK_RATIO;
                case (int)NATURE.EFF_SKILL1_LEVEL:
                    return EFF_SKILL1_LEVEL;
                case (int)NATURE.EFF_SKILL2_LEVEL:
                    return EFF_SKILL2_LEVEL;
                case (int)NATURE.EFF_SKILL3_LEVEL:
                    return EFF_SKILL3_LEVEL;
                case (int)NATURE.EFF_SKILL4_LEVEL:
                    return EFF_SKILL4_LEVEL;
                case (int)NATURE.EFF_SKILL5_LEVEL:
                    return EFF_SKILL5_LEVEL;
                case (int)NATURE.EFF_SKILL6_LEVEL:
                    return EFF_SKILL6_LEVEL;
                case (int)NATURE.EFF_SKILL7_LEVEL:
                    return EFF_SKILL7_LEVEL;
                case (int)NATURE.EFF_SKILL8_LEVEL:
                    return EFF_SKILL8_LEVEL;
                case (int)NATURE.EFF_SKILL9_LEVEL:
                    return EFF_SKILL9_LEVEL;
                case (int)NATURE.EFF_SKILL10_LEVEL:
                    return EFF_SKILL10_LEVEL;
                case (int)NATURE.EFF_SKILL11_LEVEL:
                    return EFF_SKILL11_LEVEL;
                case (int)NATURE.EFF_SKILL12_LEVEL:
                    return EFF_SKILL12_LEVEL;
                case (int)NATURE.EFF_SKILL13_LEVEL:
                    return EFF_SKILL13_LEVEL;
                case (int)NATURE.EFF_SKILL14_LEVEL:
                    return EFF_SKILL14_LEVEL;
                case (int)NATURE.EFF_SKILL15_LEVEL:
                    return EFF_SKILL15_LEVEL;
                case (int)NATURE.EFF_SKILL16_LEVEL:
                    return EFF_SKILL16_LEVEL;
                // Unknown keys yield 0, which cannot be told apart from a stat that really is 0.
                // Callers cannot learn from this result whether a key is handled.
                default:
                    return 0;
            }
        }
    }
}
