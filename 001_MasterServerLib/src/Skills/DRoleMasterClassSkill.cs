/*
 * Skill behaviours for one set of combat skills: each class plugs into the skill system through
 * ISkillWrapper hooks, namely Damage (builds a hit's result dictionary), Special (cast-time
 * effects, usually adding a buff), MakeBuff (fills in a buff's numbers, branching on buff.Key when
 * a class adds more than one) and Before (fires buff triggers ahead of a hit). Most damage paths
 * take the dictionary returned by IntegrationManager.SCP_BATTLE_DAMAGE, compute a figure from its
 * "atkCAL_DAMAGE" and, in most of them, "pureCAL_DAMAGE" entries, write it to "damage" and return
 * that same dictionary. Two formulas recur: one reduces attack damage by the target's
 * damage-reduction stats and then knocks the target back, the other adds weighted attack and pure
 * damage to an exponential term in the skill level. Several Special methods add a buff carrying a
 * BuffCastSkillNum, so that buff, not the skill itself, goes on to cast another skill.
 */
using System;
using System.Collections.Generic;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Skills
{
  /// <summary>
  /// Hit that scales the attack damage, reduces it by the target's defence stats, then knocks the
  /// target back and blocks its attacks for a while.
  /// </summary>
  public class LieRen3 : DefaultSkill, ISkillWrapper
  {
    /// <summary>
    /// Passes only levelLast on as the level; the result is exactly what the helper below returns.
    /// </summary>
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet = LieRen3_Damage_Value(attacker, target, skill, levelLast);
      return oRet;
    }
    /// <summary>
    /// Calls SCP_BATTLE_DAMAGE with true as its third argument, unlike the level-scaled skills
    /// further down, which pass false. It then applies the target's reductions, chooses between
    /// critical and normal damage, and adds knock-back effects. The dictionary returned by
    /// SCP_BATTLE_DAMAGE is the one that gets modified and returned.
    /// </summary>
    public Dictionary<string, object> LieRen3_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);


      // Unboxing cast: the entry must exist and must hold a boxed int. A missing key throws
      // KeyNotFoundException, and any other boxed type throws InvalidCastException.
      int oDamage = (int)iRet["atkCAL_DAMAGE"];
      double addRatio = 1 * 1;
      double iDamage = oDamage * addRatio;
      // EFF_DDAMAGE_RATIO is read in ten-thousandths, and the flat EFF_DDAMAGE_VALUE is subtracted
      // afterwards. Example: 1000 damage, ratio 2000 and value 50 give 1000 × 0.8 − 50 = 750.
      // Nothing here clamps the result at zero, so a flat value larger than the scaled damage
      // leaves it negative.
      iDamage = iDamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
      // Flooring before the critical branch means a non-critical hit's cast to Int32 sees a whole
      // number.
      iDamage = Math.Floor(iDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          // REG_CRIT_MULTIPLE is in thousandths of the multiplier. With 750 damage and a multiple
          // of 1500, the hit becomes floor(750 × 1.5) = 1125.
          iRet["damage"] = (Int32)Math.Floor(iDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)iDamage;
        }
        // The knock-back and the no-attack window run only on this non-dodge path. KnockFlyTime is
        // written on the target before attacker.KnockFly is called with the separate knockTime.
        float knockTime = 0.3f;
        target.KnockFlyTime = 0.15f;
        attacker.KnockFly(target, knockTime);
        target.SetNotAttack(0.65f);
      }
      return iRet;
    }
  }

  /// <summary>
  /// Same reduction formula as LieRen3, with a shorter knock-back: knockTime 0.15, KnockFlyTime 0.1
  /// and a 0.35 no-attack window.
  /// </summary>
  public class NuShou1 : DefaultSkill, ISkillWrapper
  {
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet = NuShou1_Damage_Value(attacker, target, skill, levelLast);
      return oRet;
    }
    /// <summary>
    /// Follows LieRen3's damage steps exactly; only the three timing constants at the end differ.
    /// </summary>
    public Dictionary<string, object> NuShou1_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);


      int oDamage = (int)iRet["atkCAL_DAMAGE"];
      double addRatio = 1 * 1;
      double iDamage = oDamage * addRatio;
      iDamage = iDamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
      iDamage = Math.Floor(iDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(iDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)iDamage;
        }
        float knockTime = 0.15f;
        target.KnockFlyTime = 0.1f;
        attacker.KnockFly(target, knockTime);
        target.SetNotAttack(0.35f);
      }
      return iRet;
    }
  }

  /// <summary>
  /// Same reduction formula as LieRen3. The knock-back matches NuShou1, but the no-attack window is
  /// 0.4 instead of 0.35.
  /// </summary>
  public class NuShou2 : DefaultSkill, ISkillWrapper
  {
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet = NuShou2_Damage_Value(attacker, target, skill, levelLast);
      return oRet;
    }
    public Dictionary<string, object> NuShou2_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);
      

      int oDamage = (int)iRet["atkCAL_DAMAGE"];
      double addRatio = 1 * 1;
      double iDamage = oDamage * addRatio;
      iDamage = iDamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
      iDamage = Math.Floor(iDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(iDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)iDamage;
        }
        // These timings match NuShou1 apart from the longer SetNotAttack.
        float knockTime = 0.15f;
        target.KnockFlyTime = 0.1f;
        attacker.KnockFly(target, knockTime);
        target.SetNotAttack(0.4f);
      }
      return iRet;
    }
  }

  /// <summary>
  /// Same reduction formula as LieRen3 and the same knock-back times (0.3 and 0.15), but a shorter
  /// 0.4 no-attack window.
  /// </summary>
  public class NuShou3 : DefaultSkill, ISkillWrapper
  {
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet = NuShou3_Damage_Value(attacker, target, skill, levelLast);
      return oRet;
    }
    public Dictionary<string, object> NuShou3_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);


      int oDamage = (int)iRet["atkCAL_DAMAGE"];
      double addRatio = 1 * 1;
      double iDamage = oDamage * addRatio;
      iDamage = iDamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
      iDamage = Math.Floor(iDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(iDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)iDamage;
        }
        float knockTime = 0.3f;
        target.KnockFlyTime = 0.15f;
        attacker.KnockFly(target, knockTime);
        target.SetNotAttack(0.4f);
      }
      return iRet;
    }
  }

  /// <summary>
  /// Adds a cast-time charge-speed boost to the reduction-formula hit. Its hit has the shortest
  /// knock-fly time (0.05) and the longest no-attack window (1.1) in this group.
  /// </summary>
  public class ShiZiJ4 : DefaultSkill, ISkillWrapper
  {
    /// <summary>
    /// Works from the attacker's current target, not from the input vector.
    /// </summary>
    public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
    {
      // Looks the target up by the attacker's stored TargetType and TargetId. If no nearby object
      // matches, ChargeSpeedScale is left as it was.
      IFieldObject target = attacker.GetNearbyFieldObject((int)attacker.TargetType, attacker.TargetId);
      if (target != null)
      {
        attacker.ChargeSpeedScale = 3;
      }
    }
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet = ShiZiJ4_Damage_Value(attacker, target, skill, levelLast);
      return oRet;
    }
    public Dictionary<string, object> ShiZiJ4_Damage_Value(IFieldObject attacker, IFieldObject target, ISkill skill, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, true, true);


      int oDamage = (int)iRet["atkCAL_DAMAGE"];
      double addRatio = 1 * 1;
      double iDamage = oDamage * addRatio;
      iDamage = iDamage * (1 - target.Nature.EFF_DDAMAGE_RATIO / 10000d) - target.Nature.EFF_DDAMAGE_VALUE;
      iDamage = Math.Floor(iDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(iDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)iDamage;
        }
        float knockTime = 0.15f;
        target.KnockFlyTime = 0.05f;
        attacker.KnockFly(target, knockTime);
        target.SetNotAttack(1.1f);
      }
      return iRet;
    }
  }

  /// <summary>
  /// First of the level-scaled skills: damage = floor(atk × ratePhy + pure × ratePh + coefficient ×
  /// 2.718^(0.043 × level)), with no reduction from the target's defence stats.
  /// </summary>
  public class BingRen : DefaultSkill, ISkillWrapper
  {
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet = BingRen_Damage_Value(attacker, target, levelLast);
      return oRet;
    }
    /// <summary>
    /// Takes no ISkill; the level comes from Damage's levelLast.
    /// </summary>
    public Dictionary<string, object> BingRen_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      // Passes false as the third argument. The "pureCAL_DAMAGE" entry read below must also be
      // present as a boxed int, or the unboxing throws.
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
      

      int atkCalDamage = (int)iRet["atkCAL_DAMAGE"];
      int pureCalDamage = (int)iRet["pureCAL_DAMAGE"];
      double ratePhy = 0.3;
      double ratePh = 0.2;
      double value = 0;
      // At level 0 the term is just the coefficient, 12. At level 10 it is 12 × 2.718^0.43 ≈
      // 18.44.
      value = (12 * Math.Pow(2.718, (0.043 * level)));
      // Example at level 10 with atk 100 and pure 50: 100 × 0.3 + 50 × 0.2 + 18.44 = 58.44, which
      // floors to 58.
      double oDamage = (atkCalDamage * ratePhy + pureCalDamage * ratePh + value);
      oDamage = Math.Floor(oDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          // Same thousandths multiplier as the reduction-formula skills. The level-scaled skills
          // have no knock-back, except BingRenZDDc.
          iRet["damage"] = (Int32)Math.Floor(oDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)oDamage;
        }
      }
      return iRet;
    }
  }

  /// <summary>
  /// Level-scaled hit with weights 0.2 / 0.2 and coefficient 8.9.
  /// </summary>
  public class BaoFengXDc : DefaultSkill, ISkillWrapper
  {
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet = BaoFengXueDanCi_Damage_Value(attacker, target, levelLast);
      return oRet;
    }
    public Dictionary<string, object> BaoFengXueDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
      

      int atkCalDamage = (int)iRet["atkCAL_DAMAGE"];
      int pureCalDamage = (int)iRet["pureCAL_DAMAGE"];
      double ratePhy = 0.2;
      double ratePh = 0.2;
      double value = 0;
      // Level 10 gives 8.9 × 1.537 ≈ 13.68 before the weighted damage is added.
      value = (8.9 * Math.Pow(2.718, (0.043 * level)));
      double oDamage = (atkCalDamage * ratePhy + pureCalDamage * ratePh + value);
      oDamage = Math.Floor(oDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(oDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)oDamage;
        }
      }
      return iRet;
    }
  }

  /// <summary>
  /// Cast-time skill with no Damage hook: it adds a "CastSkill" buff to the caster, and MakeBuff
  /// turns that buff into a repeating skill cast.
  /// </summary>
  public class BaoFengX : DefaultSkill, ISkillWrapper
  {
    /// <summary>
    /// The buff is added to the attacker with a null target, so whatever the buff casts does not
    /// come from this call's target.
    /// </summary>
    public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
    {
      attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
    }
    /// <summary>
    /// Applies the same values whatever buff.Key is, because this class only adds "CastSkill".
    /// </summary>
    public void MakeBuff(IBuff buff)
    {
      // Split_Count and Split_Tick are set together, here 5 and 0.5. DurationTime is 9999.
      buff.Split_Count = 5;
      buff.Split_Tick = 0.5;
      buff.DurationTime = 9999;
      buff.BuffCastSkillNum = 3902;
      // Aims the cast at the caster's Position. Because BuffCastSkillTargetID is 0 and
      // Memory.TargetType is -1, the cast carries a position but no target object.
      buff.BuffCastSkillInput = buff.Caster.Position;
      buff.BuffCastSkillTargetID = 0;
      buff.Memory.TargetType = -1;
    }
  }

  /// <summary>
  /// Level-scaled hit whose weights are both 0, so the damage depends only on level and the
  /// critical branch. Each hit also puts a "DongJie" buff on the target.
  /// </summary>
  public class BingFeng : DefaultSkill, ISkillWrapper
  {
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      // The buff is added before any damage is computed, so the target gets it even though the
      // damage result is built afterwards.
      target.AddBuff("DongJie", attacker, target, skill, levelFirst, levelLast, ratio);
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet = BingFeng_Damage_Value(attacker, target, levelLast);
      return oRet;
    }
    public Dictionary<string, object> BingFeng_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
      

      int atkCalDamage = (int)iRet["atkCAL_DAMAGE"];
      int pureCalDamage = (int)iRet["pureCAL_DAMAGE"];
      double ratePhy = 0;
      double ratePh = 0;
      double value = 0;
      // With both weights at 0, level 10 gives floor(12.2 × 1.537) = 18, or that figure times the
      // critical multiple.
      value = (12.2 * Math.Pow(2.718, (0.043 * level)));
      double oDamage = (atkCalDamage * ratePhy + pureCalDamage * ratePh + value);
      oDamage = Math.Floor(oDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(oDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)oDamage;
        }
      }
      return iRet;
    }
    /// <summary>
    /// Sets the buff's Damage from a fresh run of the damage helper on the buff's Caster, Target
    /// and LevelLast. This is a separate SCP_BATTLE_DAMAGE call, so its is_critical decides the
    /// buff's value, not the hit's result.
    /// </summary>
    public void MakeBuff(IBuff buff)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = BingFeng_Damage_Value(buff.Caster, buff.Target, buff.LevelLast);


      // Reads back the Int32 that the helper stored under "damage".
      int oDamage = (int)iRet["damage"];

      // The buff lasts 1 and carries the computed figure as its Damage.
      buff.DurationTime = 1;
      buff.Damage = oDamage;
    }
  }

  /// <summary>
  /// Cast-time skill that puts two buffs on the caster: "DEF", and "DongShangAttacker", which casts
  /// another skill.
  /// </summary>
  public class BingShuangHJ : DefaultSkill, ISkillWrapper
  {
    /// <summary>
    /// Both buffs go on the attacker with a null target. Each AddBuff call is configured separately
    /// by MakeBuff through its key.
    /// </summary>
    public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
    {
      attacker.AddBuff("DEF", attacker, null, skill, levelFirst, levelLast, ratio);
      attacker.AddBuff("DongShangAttacker", attacker, null, skill, levelFirst, levelLast, ratio);
    }
    /// <summary>
    /// Keys other than the two checked are left untouched. The two ifs are independent, but a buff
    /// has one Key, so at most one block runs.
    /// </summary>
    public void MakeBuff(IBuff buff)
    {
      if (buff.Key == "DEF")
      {
        // "DEF" lasts 5 with Damage 3, is flagged as not a debuff, and has Split_Count 9999.
        buff.DurationTime = 5;
        buff.Damage = 3;
        buff.IsDebuff = false;
        buff.Split_Count = 9999;
      }
      if (buff.Key == "DongShangAttacker")
      {
        // "DongShangAttacker" lasts 5 with Damage 5. It casts skill 3904 at the caster's Position,
        // with no target object (ID 0, TargetType -1).
        buff.DurationTime = 5;
        buff.Damage = 5;
        buff.BuffCastSkillNum = 3904;
        buff.BuffCastSkillInput = buff.Caster.Position;
        buff.BuffCastSkillTargetID = 0;
        buff.Memory.TargetType = -1;
      }
    }
  }

  /// <summary>
  /// Hit that does no direct damage: it applies a "DongShang" buff to the target, and the buff
  /// carries a level-scaled Damage.
  /// </summary>
  public class BingShuangHJF : DefaultSkill, ISkillWrapper
  {
    /// <summary>
    /// Builds its own result without calling SCP_BATTLE_DAMAGE. The dictionary holds only the four
    /// keys set here, with damage 0 and every flag false.
    /// </summary>
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      target.AddBuff("DongShang", attacker, target, skill, levelFirst, levelLast, ratio);
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet["is_block"] = false;
      oRet["is_dodge"] = false;
      oRet["is_critical"] = false;
      oRet["damage"] = 0;



      return oRet;
    }
    /// <summary>
    /// Unlike BingFeng, this does not call a damage helper, so no critical or attack value affects
    /// the buff.
    /// </summary>
    public void MakeBuff(IBuff buff)
    {
      buff.DurationTime = 5;
      // The cast truncates toward zero: level 10 gives 5 × 1.537 ≈ 7.69, stored as 7.
      buff.Damage = (Int32)(5 * Math.Pow(2.718, (0.043 * buff.LevelLast)));
      buff.Split_Count = 9999;
    }
  }

  /// <summary>
  /// Level-scaled hit (weights 0.4 / 0.4, coefficient 45.3) with a Before hook that fires buff
  /// triggers first.
  /// </summary>
  public class HangBingMC : DefaultSkill, ISkillWrapper
  {
    /// <summary>
    /// Fires the attacker's "onCastSkill_Before" trigger, then the target's "onSkill_Before"
    /// trigger, in that order.
    /// </summary>
    public void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      attacker.BuffApply("onCastSkill_Before");
      target.BuffApply("onSkill_Before");
    }
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      oRet = HanBingMaiChong_Damage_Value(attacker, target, levelLast);
      return oRet;
    }
    public Dictionary<string, object> HanBingMaiChong_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
      

      int atkCalDamage = (int)iRet["atkCAL_DAMAGE"];
      int pureCalDamage = (int)iRet["pureCAL_DAMAGE"];
      double ratePhy = 0.4;
      double ratePh = 0.4;
      double value = 0;
      // Largest coefficient among the level-scaled hits. Level 10 gives 45.3 × 1.537 ≈ 69.6 before
      // the weighted damage is added.
      value = (45.3 * Math.Pow(2.718, (0.043 * level)));
      double oDamage = (atkCalDamage * ratePhy + pureCalDamage * ratePh + value);
      oDamage = Math.Floor(oDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(oDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)oDamage;
        }
      }
      return iRet;
    }
  }

  /// <summary>
  /// Same cast-time pattern as BaoFengX. The "CastSkill" buff casts skill number 3912, with
  /// identical split, duration and targeting values.
  /// </summary>
  public class KuangFengBX : DefaultSkill, ISkillWrapper
  {
    public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
    {
      attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
    }
    public void MakeBuff(IBuff buff)
    {
      buff.Split_Count = 5;
      buff.Split_Tick = 0.5;
      buff.DurationTime = 9999;
      buff.BuffCastSkillNum = 3912;
      buff.BuffCastSkillInput = buff.Caster.Position;
      buff.BuffCastSkillTargetID = 0;
      buff.Memory.TargetType = -1;
    }
  }

  /// <summary>
  /// Level-scaled hit (0.3 / 0.3, coefficient 12.4) whose level is the average of levelFirst and
  /// levelLast.
  /// </summary>
  public class KuangFengBXDc : DefaultSkill, ISkillWrapper
  {
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      // Integer division truncates: levels 3 and 6 give 4, and levels 5 and 5 give 5.
      int level = (levelFirst + levelLast) / 2;
      oRet = KuangFengBaoXueDanCi_Damage_Value(attacker, target, level);
      return oRet;
    }
    public Dictionary<string, object> KuangFengBaoXueDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
      

      int atkCalDamage = (int)iRet["atkCAL_DAMAGE"];
      int pureCalDamage = (int)iRet["pureCAL_DAMAGE"];
      double ratePhy = 0.3;
      double ratePh = 0.3;
      double value = 0;
      value = (12.4 * Math.Pow(2.718, (0.043 * level)));
      double oDamage = (atkCalDamage * ratePhy + pureCalDamage * ratePh + value);
      oDamage = Math.Floor(oDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(oDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)oDamage;
        }
      }
      return iRet;
    }
  }

  /// <summary>
  /// Same as BingFeng (DongJie buff, weights 0, coefficient 12.2), except that Damage uses the
  /// averaged level.
  /// </summary>
  public class BingFengZR : DefaultSkill, ISkillWrapper
  {
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      target.AddBuff("DongJie", attacker, target, skill, levelFirst, levelLast, ratio);
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      // The hit uses (levelFirst + levelLast) / 2, but MakeBuff below passes buff.LevelLast, so
      // the two figures can use different levels.
      int level = (levelFirst + levelLast) / 2;
      oRet = BingFengZhiRen_Damage_Value(attacker, target, level);
      return oRet;
    }
    public Dictionary<string, object> BingFengZhiRen_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);
      

      int atkCalDamage = (int)iRet["atkCAL_DAMAGE"];
      int pureCalDamage = (int)iRet["pureCAL_DAMAGE"];
      double ratePhy = 0;
      double ratePh = 0;
      double value = 0;
      value = (12.2 * Math.Pow(2.718, (0.043 * level)));
      double oDamage = (atkCalDamage * ratePhy + pureCalDamage * ratePh + value);
      oDamage = Math.Floor(oDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(oDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)oDamage;
        }
      }
      return iRet;
    }
    /// <summary>
    /// Recomputes the buff's Damage through a separate damage-helper call, as BingFeng.MakeBuff
    /// does, using LevelLast.
    /// </summary>
    public void MakeBuff(IBuff buff)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = BingFengZhiRen_Damage_Value(buff.Caster, buff.Target, buff.LevelLast);


      int oDamage = (int)iRet["damage"];

      buff.DurationTime = 1;
      buff.Damage = oDamage;
    }
  }

  /// <summary>
  /// Same cast-time pattern as BaoFengX, casting skill number 3914, but with Split_Tick 1 instead
  /// of 0.5.
  /// </summary>
  public class BingRenZD : DefaultSkill, ISkillWrapper
  {
    public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
    {
      attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
    }
    public void MakeBuff(IBuff buff)
    {
      buff.Split_Count = 5;
      buff.Split_Tick = 1;
      buff.DurationTime = 9999;
      buff.BuffCastSkillNum = 3914;
      buff.BuffCastSkillInput = buff.Caster.Position;
      buff.BuffCastSkillTargetID = 0;
      buff.Memory.TargetType = -1;
    }
  }

  /// <summary>
  /// Level-scaled hit whose weights are both 0 (coefficient 6.1), with a Before trigger hook and a
  /// knock-back on a non-dodge hit.
  /// </summary>
  public class BingRenZDDc : DefaultSkill, ISkillWrapper
  {
    /// <summary>
    /// Same trigger order as HangBingMC.Before: the attacker's trigger fires, then the target's.
    /// </summary>
    public void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      attacker.BuffApply("onCastSkill_Before");
      target.BuffApply("onSkill_Before");
    }
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      int level = (levelFirst + levelLast) / 2;
      oRet = BingRenZhiDunDanCi_Damage_Value(attacker, target, level);
      return oRet;
    }
    public Dictionary<string, object> BingRenZhiDunDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);



      int atkCalDamage = (int)iRet["atkCAL_DAMAGE"];
      int pureCalDamage = (int)iRet["pureCAL_DAMAGE"];
      double ratePhy = 0;
      double ratePh = 0;
      double value = 0;
      // Level 10 gives floor(6.1 × 1.537) = 9.
      value = (6.1 * Math.Pow(2.718, (0.043 * level)));
      double oDamage = (atkCalDamage * ratePhy + pureCalDamage * ratePh + value);
      oDamage = Math.Floor(oDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(oDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)oDamage;
        }
        // Knock-back only, with knockTime 0.15 and KnockFlyTime 0.05; unlike the reduction-formula
        // skills, this sets no SetNotAttack window.
        float knockTime = 0.15f;
        target.KnockFlyTime = 0.05f;
        attacker.KnockFly(target, knockTime);
      }
      return iRet;
    }
  }

  /// <summary>
  /// Cast-time skill whose "CastSkill" buff takes its aim from the caster's input for this skill
  /// instead of the caster's Position.
  /// </summary>
  public class HanBingS : DefaultSkill, ISkillWrapper
  {
    public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
    {
      attacker.AddBuff("CastSkill", attacker, null, skill, levelFirst, levelLast, ratio);
    }
    public void MakeBuff(IBuff buff)
    {
      // Only a buff keyed "CastSkill" is configured; any other key is left untouched.
      if (buff.Key == "CastSkill")
      {
        // Split_Count 9 with Split_Tick 0.33, and DurationTime 9999.
        buff.Split_Count = 9;
        buff.Split_Tick = 0.33;
        buff.DurationTime = 9999;
        // GetInput is called on buff.Caster with buff.Skill, not with the caster's Position as the
        // sibling cast-time skills use.
        buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
        buff.BuffCastSkillNum = 3915;
        buff.BuffCastSkillTargetID = 0;
        buff.Memory.TargetType = -1;
      }
    }
  }

  /// <summary>
  /// Level-scaled hit (0.1 / 0.1, coefficient 4.5) on the averaged level.
  /// </summary>
  public class HanBingSDc : DefaultSkill, ISkillWrapper
  {
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      int level = (levelFirst + levelLast) / 2;
      oRet = HanBingShuDanCi_Damage_Value(attacker, target, level);
      return oRet;
    }
    public Dictionary<string, object> HanBingShuDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);



      int atkCalDamage = (int)iRet["atkCAL_DAMAGE"];
      int pureCalDamage = (int)iRet["pureCAL_DAMAGE"];
      double ratePhy = 0.1;
      double ratePh = 0.1;
      double value = 0;
      // Level 10 gives 4.5 × 1.537 ≈ 6.92 before the weighted damage is added.
      value = (4.5 * Math.Pow(2.718, (0.043 * level)));
      double oDamage = (atkCalDamage * ratePhy + pureCalDamage * ratePh + value);
      oDamage = Math.Floor(oDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(oDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)oDamage;
        }
      }
      return iRet;
    }
  }

  /// <summary>
  /// Cast-time skill that adds a "LianYuZhiHuo" buff to the caster. The buff casts skill number
  /// 3923 at the caster's Position, with a finite duration.
  /// </summary>
  public class HanBingJJ : DefaultSkill, ISkillWrapper
  {
    public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
    {
      attacker.AddBuff("LianYuZhiHuo", attacker, null, skill, levelFirst, levelLast, ratio);
    }
    public void MakeBuff(IBuff buff)
    {
      if (buff.Key == "LianYuZhiHuo")
      {
        // Split_Count 8 and Split_Tick 0.4. DurationTime is 10, not the 9999 used by the other
        // casting buffs.
        buff.Split_Count = 8;
        buff.Split_Tick = 0.4;
        buff.DurationTime = 10;
        buff.BuffCastSkillNum = 3923;
        buff.BuffCastSkillInput = buff.Caster.Position;
        buff.BuffCastSkillTargetID = 0;
        buff.Memory.TargetType = -1;
      }
    }
  }

  /// <summary>
  /// Level-scaled hit with a Before trigger hook. Its level term uses a different exponent and an
  /// offset.
  /// </summary>
  public class HanBingJJDc : DefaultSkill, ISkillWrapper
  {
    public void Before(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      attacker.BuffApply("onCastSkill_Before");
      target.BuffApply("onSkill_Before");
    }
    public Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
    {
      Dictionary<string, object> oRet = new Dictionary<string, object>();
      int level = (levelFirst + levelLast) / 2;
      oRet = LianYuZhiHuoDanCi_Damage_Value(attacker, target, level);
      return oRet;
    }
    /// <summary>
    /// Same flow as the other level-scaled helpers; only the level term differs.
    /// </summary>
    public Dictionary<string, object> LianYuZhiHuoDanCi_Damage_Value(IFieldObject attacker, IFieldObject target, int level)
    {
      Dictionary<string, object> iRet = new Dictionary<string, object>();
      iRet = IntegrationManager.SCP_BATTLE_DAMAGE(attacker, target, false, true);



      int atkCalDamage = (int)iRet["atkCAL_DAMAGE"];
      int pureCalDamage = (int)iRet["pureCAL_DAMAGE"];
      double ratePhy = 0.2;
      double ratePh = 0.2;
      double value = 0;
      // The exponent factor is 0.04, and 12 is subtracted afterwards. Level 0 gives 30 − 12 = 18,
      // and level 10 gives 30 × 2.718^0.4 − 12 ≈ 44.75 − 12 = 32.75.
      value = ((30 * Math.Pow(2.718, (0.04 * level))) - 12);
      double oDamage = (atkCalDamage * ratePhy + pureCalDamage * ratePh + value);
      oDamage = Math.Floor(oDamage);
      iRet["is_dodge"] = false;
      if ((bool)iRet["is_dodge"])
      {
        iRet["damage"] = 0;
      }
      else
      {
        if ((bool)iRet["is_critical"])
        {
          iRet["damage"] = (Int32)Math.Floor(oDamage * attacker.Nature.REG_CRIT_MULTIPLE / 1000d);
        }
        else
        {
          iRet["damage"] = (Int32)oDamage;
        }
      }
      return iRet;
    }
  }

  /// <summary>
  /// Cast-time skill that puts a 3-long "BingJingHuJia" buff on the caster, flagged as not a
  /// debuff, with a level-scaled Damage.
  /// </summary>
  public class BingJingHJ : DefaultSkill, ISkillWrapper
  {
    public void Special(IFieldObject attacker, ISkill skill, Util.Vec2 input, int levelFirst, int levelLast, double ratio)
    {
      attacker.AddBuff("BingJingHuJia", attacker, null, skill, levelFirst, levelLast, ratio);
    }
    public void MakeBuff(IBuff buff)
    {
      buff.DurationTime = 3;
      // The cast truncates toward zero: level 10 gives 97.5 × 1.537 ≈ 149.9, stored as 149.
      buff.Damage = (Int32)(97.5 * Math.Pow(2.718, (0.043 * buff.LevelLast)));
      buff.IsDebuff = false;
    }
  }
}
