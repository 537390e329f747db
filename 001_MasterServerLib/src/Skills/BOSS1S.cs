/*
 * Holds the per-skill hooks for a set of boss skills. Each class implements
 * Interface.ISkillWrapper and supplies some of Damage, Special, Before, After, MakeBuff and
 * CreateDerive. Most Damage methods attach buffs to the target, average the two levels and hand
 * them to a *_Damage_Value helper. That helper starts from IntegrationManager.SCP_BATTLE_DAMAGE,
 * blends its atkCAL_DAMAGE and pureCAL_DAMAGE with a base that grows with level, floors the result
 * and applies the attacker's crit multiple. Buffs and derives are created by key, and the same
 * class's MakeBuff or CreateDerive fills in their duration, split counts and damage.
 */
using Util;
using System;
using System.Collections.Generic;

namespace MasterServerLib.Skills 
{	
	/// <summary>
	/// Single hit with no buff: 40% of each engine damage figure plus a level-scaled base of 48.
	/// </summary>
	public class ShiZiBL : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			Dictionary<string,object> values = new Dictionary<string,object>();

			// Integer division rounds the average down, so levels 3 and 4 give 3; the same
			// rounding applies wherever (levelFirst + levelLast) / 2 appears below.
			int level = (levelFirst + levelLast) / 2;
			values = ShiZiBaoLieJian_Damage_Value(attacker,target,level);
			
			return values;
		}
		public Dictionary<string,object> ShiZiBaoLieJian_Damage_Value(IFieldObject attacker,IFieldObject target,int level)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			// The engine dictionary becomes the return value. Its atkCAL_DAMAGE and pureCAL_DAMAGE
			// feed the formula, its is_critical picks the crit path, and its damage entry is
			// overwritten below.
			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,false,true);

			// These unboxing casts throw if a key is missing or its value is not a boxed int.
			int atkCAL_DAMAGE           = (int)values["atkCAL_DAMAGE"];
			int pureCAL_DAMAGE          = (int)values["pureCAL_DAMAGE"];

			// 基础数值
			double atkRatio = 0.4;
			double pureRatio = 0.4;
			double baseValue = 0;
			// At level 0 the power is 1, so baseValue is 48; each further level multiplies it by
			// 2.718 raised to 0.043. With atk 200 and pure 100 at level 0, damage is 80 + 40 + 48
			// = 168.
			baseValue = 48 * Math.Pow(2.718, 0.043 * level);
					
			double damage = atkCAL_DAMAGE * atkRatio + pureCAL_DAMAGE * pureRatio + baseValue;

			// Flooring here means both paths start from a whole number; the crit path floors again
			// after scaling.
			damage = Math.Floor(damage);
			values["is_dodge"] = false;
			if((bool)values["is_dodge"])
			{
				values["damage"] = 0;
			}
			else
			{
				if((bool)values["is_critical"])
				{
					// REG_CRIT_MULTIPLE is read in thousandths, so 168 with a multiple of 1500
					// gives floor(252.0) = 252.
					values["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE/1000.0);
				}
				else
				{
					values["damage"] = (int)damage;
				}
			}
			
			return values;
		}
	}
	
	/// <summary>
	/// Hit that also puts "ZhongDu" on the target; same formula shape as ShiZiBL, with 10% ratios
	/// and a 41.2 base.
	/// </summary>
	public class BaoLieDJ : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// The buff is added unconditionally and before the damage is worked out, so it lands
			// whatever the hit deals.
			target.AddBuff("ZhongDu",attacker,target,skill,levelFirst,levelLast,ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();

			int level = (levelFirst + levelLast) / 2;
			values = MengDuBaoLieJian_Damage_Value(attacker,target,level);
			
			return values;
		}
		
		/// <summary>
		/// No key check, so every buff this class is asked to build gets these poison-style values:
		/// 5 splits, one per tick, over a duration of 5.
		/// </summary>
		public void MakeBuff(IBuff buff)
		{
			buff.DurationTime = 5;
			buff.Split_Count = 5;
			buff.Split_Tick = 1;
			int level = (buff.LevelFirst + buff.LevelLast) / 2;
			// The cast truncates toward zero, so at level 0 the per-tick amount is (int)2.9 = 2.
			buff.Damage = (int)(2.9 * Math.Pow(2.718, 0.043 * level));
		}
		public Dictionary<string,object> MengDuBaoLieJian_Damage_Value(IFieldObject attacker,IFieldObject target,int level)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,false,true);

			int atkCAL_DAMAGE           = (int)values["atkCAL_DAMAGE"];
			int pureCAL_DAMAGE          = (int)values["pureCAL_DAMAGE"];

			// 基础数值
			double atkRatio = 0.1;
			double pureRatio = 0.1;
			double baseValue = 0;
			baseValue = 41.2 * Math.Pow(2.718, 0.043 * level);
					
			double damage = atkCAL_DAMAGE * atkRatio + pureCAL_DAMAGE * pureRatio + baseValue;
			
			damage = Math.Floor(damage);
			values["is_dodge"] = false;
			if((bool)values["is_dodge"])
			{
				values["damage"] = 0;
			}
			else
			{
				if((bool)values["is_critical"])
				{
					values["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE/1000.0);
				}
				else
				{
					values["damage"] = (int)damage;
				}
			}
			
			return values;
		}
	}
	
	/// <summary>
	/// Self-buff skill with no Damage method: Special puts "CriticalAddATK" on the caster, with no
	/// target.
	/// </summary>
	public class HuoBu : DefaultSkill, Interface.ISkillWrapper
	{
		public void Special(IFieldObject attacker,ISkill skill,Vec2 input,int levelFirst,int levelLast,double ratio)
		{
			attacker.AddBuff("CriticalAddATK", attacker, null, skill, levelFirst, levelLast, ratio);
		}
		
		public void MakeBuff(IBuff buff)
		{
			int level = (buff.LevelFirst + buff.LevelLast) / 2;
			buff.DurationTime = 10;
			buff.Split_Count = 4;
			// At level 0 the ATK bonus is (int)3.2 = 3.
			buff.ATK = (int)(3.2 * Math.Pow(2.718, 0.043 * level));
			buff.Damage = 100;
			// Parameter is 40% of the caster's PRO_CRIT, truncated and fixed when the buff is
			// built; a PRO_CRIT of 255 gives 102.
			buff.Parameter = (int)(buff.Caster.Nature.PRO_CRIT * 0.4);
		}
	}
	
	public class LeiTingBJ : DefaultSkill, Interface.ISkillWrapper
	{
		/// <summary>
		/// Fires the attacker's "onCastSkill_Before" buffs first, then the target's
		/// "onSkill_Before" buffs.
		/// </summary>
		public void Before(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			attacker.BuffApply("onCastSkill_Before");
            target.BuffApply("onSkill_Before");
		}
		
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Adds "PoJia" to the target, then computes a hit that also knocks the target back.
			target.AddBuff("PoJia",attacker,target,skill,levelFirst,levelLast,ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();

			int level = (levelFirst + levelLast) / 2;
			values = LeiTingBaoJi_Damage_Value(attacker,target,level);
			
			return values;
		}
		
		public void MakeBuff(IBuff buff)
		{
			// Only "PoJia" is configured; this method leaves buffs with any other key unchanged.
			if (buff.Key == "PoJia")
			{
				buff.Split_Count = 10;
				buff.DurationTime = 10;
				buff.Damage = 20;
			}
		}
		
		public Dictionary<string,object> LeiTingBaoJi_Damage_Value(IFieldObject attacker,IFieldObject target,int level)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,false,true);

			int atkCAL_DAMAGE           = (int)values["atkCAL_DAMAGE"];
			int pureCAL_DAMAGE          = (int)values["pureCAL_DAMAGE"];

			// 基础数值
			double atkRatio = 0.2;
			double pureRatio = 0.2;
			double baseValue = 0;
			// The 36 base gives damage of floor(36) = 36 at level 0 when both engine figures are
			// zero.
			baseValue = 36 * Math.Pow(2.718, 0.043 * level);
					
			double damage = atkCAL_DAMAGE * atkRatio + pureCAL_DAMAGE * pureRatio + baseValue;
			
			damage = Math.Floor(damage);
			values["is_dodge"] = false;
			if((bool)values["is_dodge"])
			{
				values["damage"] = 0;
			}
			else
			{
				if((bool)values["is_critical"])
				{
					values["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE/1000.0);
				}
				else
				{
					values["damage"] = (int)damage;
				}
				
				// Knock-back happens only on the non-dodge path. The target's KnockFlyTime is
				// written before attacker.KnockFly is called with a distance of 0.15.
				float KnockFlyDistance = .15f;
				target.KnockFlyTime = .05f;
				attacker.KnockFly(target, KnockFlyDistance);
			}
			
			return values;
		}
	}
	
	public class MengDuCX : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Two buffs go on the target before the hit: "ZhongDu" scales with level, and "JianSu"
			// uses fixed numbers.
			target.AddBuff("ZhongDu",attacker,target,skill,levelFirst,levelLast,ratio);
			target.AddBuff("JianSu",attacker,target,skill,levelFirst,levelLast,ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();
			int level = (levelFirst + levelLast) / 2;
			values = MengDuChuanXinJian_Damage_Value(attacker,target,level);
			
			return values;
		}
		
		public void MakeBuff(IBuff buff)
		{
			// Branches on Key so that one class can shape both buffs it adds; a buff with any
			// other key gets no settings.
			if(buff.Key == "ZhongDu")
			{
				buff.DurationTime = 5;
				buff.Split_Count = 5;
				buff.Split_Tick = 1;
				int level = (buff.LevelFirst + buff.LevelLast) / 2;
				// At level 0 each tick is (int)5.1 = 5.
				buff.Damage = (int)(5.1 * Math.Pow(2.718, 0.043 * level));
			}
			
			if(buff.Key == "JianSu")
			{
				buff.DurationTime = 3;
				buff.Split_Count = 3;
				buff.Damage = 10;
			}
		}
		
		public Dictionary<string,object> MengDuChuanXinJian_Damage_Value(IFieldObject attacker,IFieldObject target,int level)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,false,true);

			int atkCAL_DAMAGE           = (int)values["atkCAL_DAMAGE"];
			int pureCAL_DAMAGE          = (int)values["pureCAL_DAMAGE"];

			// 基础数值
			double atkRatio = 0;
			double pureRatio = 0;
			double baseValue = 0;
			baseValue = 21.3 * Math.Pow(2.718, 0.043 * level);
					
			double damage = atkCAL_DAMAGE * atkRatio + pureCAL_DAMAGE * pureRatio + baseValue;
			
			damage = Math.Floor(damage);
			values["is_dodge"] = false;
			if((bool)values["is_dodge"])
			{
				values["damage"] = 0;
			}
			else
			{
				if((bool)values["is_critical"])
				{
					values["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE/1000.0);
				}
				else
				{
					values["damage"] = (int)damage;
				}
			}
			
			return values;
		}
	}
	
	public class PoFengJ : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Deals no damage itself; it puts a "CastSkill" buff on the attacker, and MakeBuff
			// points that buff at another skill.
			attacker.AddBuff("CastSkill",attacker,target,skill,levelFirst,levelLast,ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();
			// Returns a fixed zero-damage result with every outcome flag false, without calling
			// SCP_BATTLE_DAMAGE.
			values["is_block"] = false;
			values["is_dodge"] = false;
			values["is_critical"] = false;
			values["damage"] = 0;
			
			return values;
		}
		
		public void MakeBuff(IBuff buff)
		{
			// The buff casts skill 21240 at the caster's Position as read here. Split_Count 3 and
			// Split_Tick 0.2 sit under a DurationTime of 9999.
			buff.Split_Count = 3;
			buff.Split_Tick = 0.2;
			buff.DurationTime = 9999;
			buff.BuffCastSkillNum = 21240;
			buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = 0;
			buff.Memory.TargetType = -1;
		}
	}
	
	public class PoFengJDc : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Companion hit for PoFengJ: adds "JianMingZhong" to the target, then deals a light
			// level-scaled hit with a base of 8.5.
			target.AddBuff("JianMingZhong",attacker,target,skill,levelFirst,levelLast,ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();

			int level = (levelFirst + levelLast) / 2;
			values = PoFengJian_Damage_Value(attacker,target,level);
			
			return values;
		}
		
		public void MakeBuff(IBuff buff)
		{
			buff.DurationTime = 5;
			buff.Split_Count = 9999;
			// Parameter 2000 is set with 9999 splits over a duration of 5; the buff's consumers
			// decide what these values mean.
			buff.Parameter = 2000;
		}
		public Dictionary<string,object> PoFengJian_Damage_Value(IFieldObject attacker,IFieldObject target,int level)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,false,true);

			int atkCAL_DAMAGE           = (int)values["atkCAL_DAMAGE"];
			int pureCAL_DAMAGE          = (int)values["pureCAL_DAMAGE"];

			// 基础数值
			double atkRatio = 0.1;
			double pureRatio = 0.1;
			double baseValue = 0;
			baseValue = 8.5 * Math.Pow(2.718, 0.043 * level);
					
			double damage = atkCAL_DAMAGE * atkRatio + pureCAL_DAMAGE * pureRatio + baseValue;
			
			damage = Math.Floor(damage);
			values["is_dodge"] = false;
			if((bool)values["is_dodge"])
			{
				values["damage"] = 0;
			}
			else
			{
				if((bool)values["is_critical"])
				{
					values["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE/1000.0);
				}
				else
				{
					values["damage"] = (int)damage;
				}
			}
			
			return values;
		}
	}
	
	public class BenLeiJ : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Adds "MaBi" to the target; the damage matches MengDuCX's zero-ratio, 21.3-base hit.
			target.AddBuff("MaBi",attacker,target,skill,levelFirst,levelLast,ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();

			int level = (levelFirst + levelLast) / 2;
			values = BenLeiJian_Damage_Value(attacker,target,level);
			
			return values;
		}
		
		public void MakeBuff(IBuff buff)
		{
			// Fixed values regardless of level: a duration of 2 with a Damage of 20.
			buff.DurationTime = 2;
			buff.Split_Count = 9999;
			buff.Damage = 20;
		}
		
		public Dictionary<string,object> BenLeiJian_Damage_Value(IFieldObject attacker,IFieldObject target,int level)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,false,true);

			int atkCAL_DAMAGE           = (int)values["atkCAL_DAMAGE"];
			int pureCAL_DAMAGE          = (int)values["pureCAL_DAMAGE"];

			// 基础数值
			double atkRatio = 0;
			double pureRatio = 0;
			double baseValue = 0;
			baseValue = 21.3 * Math.Pow(2.718, 0.043 * level);
					
			double damage = atkCAL_DAMAGE * atkRatio + pureCAL_DAMAGE * pureRatio + baseValue;
			
			damage = Math.Floor(damage);
			values["is_dodge"] = false;
			if((bool)values["is_dodge"])
			{
				values["damage"] = 0;
			}
			else
			{
				if((bool)values["is_critical"])
				{
					values["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE/1000.0);
				}
				else
				{
					values["damage"] = (int)damage;
				}
			}
			
			return values;
		}
	}
	
	/// <summary>
	/// Places a "JiGuanNu" derive at the input point; CreateDerive then fixes it in place and
	/// attaches "ShiXueTengMan".
	/// </summary>
	public class ShiXueTM : DefaultSkill, Interface.ISkillWrapper
	{
		public void Special(IFieldObject attacker,ISkill skill,Vec2 input,int levelFirst,int levelLast,double ratio)
		{
			attacker.CreateDerive("JiGuanNu", input, attacker, null, skill, levelFirst, levelLast, ratio);
		}
		
		public void CreateDerive(IDerive derive)
		{
			derive.SetLife(10);
			// The skill's Range is stored on the derive as "RANGE" and is reused as the buff's
			// Damage in MakeBuff.
			derive.Set("RANGE",derive.Skill.Range);
			derive.isNotMove = true;
			// isNotMove with a very large timeNotMove keeps the derive stationary; its life is set
			// to 10 just above.
			derive.timeNotMove = 100000000;
			// The derive itself is the buff's attacker, and it forwards its own Target, skill,
			// levels and ratio.
			derive.AddBuff("ShiXueTengMan",derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
		}
		
		public void MakeBuff(IBuff buff)
		{
			buff.DurationTime = 990;
			buff.Damage = buff.Skill.Range;
		}
	}
	
	public class ShiXueTMF : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Slows and poisons the target, heals the attacker by a flat amount and returns zero
			// direct damage.
			target.AddBuff("JianSu",attacker,target,skill,levelFirst,levelLast,ratio);
			target.AddBuff("ZhongDu",attacker,target,skill,levelFirst,levelLast,ratio);
			
			// Here level holds PRO_MAX_HP. The 10 HP heal happens only while CAL_HP is below that
			// value, so an attacker at full health gets nothing.
			int level = attacker.Nature.PRO_MAX_HP;
			if(attacker.Nature.CAL_HP < level)
			{
				int hp = 10;
				attacker.AddHP(hp);
				attacker.CreatPKSAddHp(skill.Id,attacker.Instance_id,attacker.Instance_id,hp,154);
			}
			
			Dictionary<string,object> values = new Dictionary<string,object>();
			values["is_block"] = false;
			values["is_dodge"] = false;
			values["is_critical"] = false;
			values["damage"] = 0;
			
			return values;
		}
		
		public void MakeBuff(IBuff buff)
		{
			if (buff.Key == "ZhongDu")
			{
				buff.DurationTime = 10;
				buff.Split_Count = 10;
				buff.Damage = 10;
			}
			
			if (buff.Key == "JianSu")
			{
				buff.DurationTime = 10;
				buff.Split_Count = 10;
				buff.Damage = 10;
			}
		}
	}
	
	/// <summary>
	/// Same derive setup as ShiXueTM, except the attached buff key is "ZhiMingTengMan".
	/// </summary>
	public class ZhiMingTM : DefaultSkill, Interface.ISkillWrapper
	{
		public void Special(IFieldObject attacker,ISkill skill,Vec2 input,int levelFirst,int levelLast,double ratio)
		{
			attacker.CreateDerive("JiGuanNu", input, attacker, null, skill, levelFirst, levelLast, ratio);
		}
		
		public void CreateDerive(IDerive derive)
		{
			derive.SetLife(10);
			derive.Set("RANGE",derive.Skill.Range);
			derive.isNotMove = true;
			derive.timeNotMove = 100000000;
			derive.AddBuff("ZhiMingTengMan",derive, derive.Target, derive.Skill, derive.LevelFirst, derive.LevelLast, derive.Ratio);
		}
		
		public void MakeBuff(IBuff buff)
		{
			buff.DurationTime = 990;
			buff.Damage = buff.Skill.Range;
		}
	}
	
	public class ZhiMingTMF : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Applies "MaBi" and "LiuXue" to the target and returns a fixed zero-damage result.
			target.AddBuff("MaBi",attacker,target,skill,levelFirst,levelLast,ratio);
			target.AddBuff("LiuXue",attacker,target,skill,levelFirst,levelLast,ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();
			values["is_block"] = false;
			values["is_dodge"] = false;
			values["is_critical"] = false;
			values["damage"] = 0;
			
			return values;
		}
		
		public void MakeBuff(IBuff buff)
		{
			if (buff.Key == "MaBi")
			{
				buff.DurationTime = 2;
				buff.Split_Count = 2;
				buff.Damage = 10;
			}
			if (buff.Key == "LiuXue")
			{
				buff.DurationTime = 5;
				buff.Split_Count = 5;
				// Uses LevelLast alone instead of the average, so levels 10 and 20 scale from 20;
				// at level 0 the tick is (int)5.1 = 5.
				int level = buff.LevelLast;
				buff.Damage = (int)(5.1 * Math.Pow(2.718, 0.043 * level));
			}
		}
	}
	
	public class ShiXueLT : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Same hit shape as LeiTingBJ with a base of 24 and no knock-back; PoJia lasts 5 here,
			// not 10, and After converts the hit into healing.
			target.AddBuff("PoJia",attacker,target,skill,levelFirst,levelLast,ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();

			int level = (levelFirst + levelLast) / 2;
			values = LeiTingBaoJi_Damage_Value(attacker,target,level);
			
			return values;
		}
		
		public void MakeBuff(IBuff buff)
		{
			buff.Split_Count = 5;
			buff.DurationTime = 5;
			buff.Damage = 20;
		}
		
		public Dictionary<string,object> LeiTingBaoJi_Damage_Value(IFieldObject attacker,IFieldObject target,int level)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,false,true);

			int atkCAL_DAMAGE           = (int)values["atkCAL_DAMAGE"];
			int pureCAL_DAMAGE          = (int)values["pureCAL_DAMAGE"];

			// 基础数值
			double atkRatio = 0.2;
			double pureRatio = 0.2;
			double baseValue = 0;
			baseValue = 24 * Math.Pow(2.718, 0.043 * level);
					
			double damage = atkCAL_DAMAGE * atkRatio + pureCAL_DAMAGE * pureRatio + baseValue;
			
			damage = Math.Floor(damage);
			values["is_dodge"] = false;
			if((bool)values["is_dodge"])
			{
				values["damage"] = 0;
			}
			else
			{
				if((bool)values["is_critical"])
				{
					values["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE/1000.0);
				}
				else
				{
					values["damage"] = (int)damage;
				}
			}
			
			return values;
		}
		
		public void After(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// SKILL_DAMAGE is read from the target and copied onto the attacker as ATK_DAMAGE
			// before the After hooks fire.
			int damage = target.GetInt("SKILL_DAMAGE");
			attacker.Set("ATK_DAMAGE",damage);
			
			attacker.BuffApply("onCastSkill_After");
            target.BuffApply("onSkill_After");
            
			if(damage > 0)
			{
				int level = attacker.Nature.PRO_MAX_HP;
				if(attacker.Nature.CAL_HP < level)
				{
					// Heals twice the damage dealt, so 45 damage heals 90. Healing is skipped when
					// damage is zero or less, or when CAL_HP is not below PRO_MAX_HP.
					int hp = damage * 2;
					attacker.AddHP(hp);
					attacker.CreatPKSAddHp(skill.Id,attacker.Instance_id,attacker.Instance_id,hp,154);
				}
			}
		}
	}
	
	public class MCAbyR : DefaultSkill, Interface.ISkillWrapper
	{
		public void Special(IFieldObject attacker,ISkill skill,Vec2 input,int levelFirst,int levelLast,double ratio)
		{
			// Puts a "MCAbyR" buff on the caster with no target; MakeBuff only sets its duration
			// to 5.
			attacker.AddBuff("MCAbyR", attacker, null, skill, levelFirst, levelLast, ratio);
		}
		
		public void MakeBuff(IBuff buff)
		{
			buff.DurationTime = 5;
		}
	}
	public class MCBbyC : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Puts "MCBbyC" on the target and returns zero direct damage; the buff's strength is
			// worked out in MakeBuff.
			target.AddBuff("MCBbyC", attacker, target, skill, levelFirst, levelLast, ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();
			values["is_block"] = false;
			values["is_dodge"] = false;
			values["is_critical"] = false;
			values["damage"] = 0;
			
			return values;
		}
		
		public Dictionary<string,object> MCBbyC_Value(IFieldObject attacker,IFieldObject target)
		{
			Dictionary<string,object> values = new Dictionary<string,object>();
			// The returned dictionary keeps the engine's other entries; only damage is replaced by
			// the crit-based formula below.
			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,true,false);

			// Example: PRO_CRIT 100, EFF_CRIT_RATIO 0.5 and EFF_CRIT_VALUE 10 give 160; with all
			// target modifiers at zero, it stays 160.
			double damage = attacker.Nature.PRO_CRIT*(1+attacker.Nature.EFF_CRIT_RATIO) + attacker.Nature.EFF_CRIT_VALUE;
			damage = damage * (1+ target.Nature.EFF_DAMAGEOT_RATIO) + target.Nature.EFF_DAMAGEOT_VALUE;
			damage = damage*(1-target.Nature.EFF_DDAMAGE_RATIO) - target.Nature.EFF_DDAMAGE_VALUE;

			// Math.Max runs before the int cast, so 0.4 or any negative value becomes 1; the buff
			// never gets less than 1.
			values["damage"] = (int)Math.Max(damage, 1);		

			return values;
		}

		public void MakeBuff(IBuff buff)
		{
			// Caster and Owner stand in as attacker and target, so the buff's Damage is fixed from
			// both sides' stats when it is built.
			Dictionary<string,object> values = MCBbyC_Value(buff.Caster,buff.Owner);
			buff.DurationTime = 5;
			buff.Damage =(int)values["damage"];
		}
	}
	public class MCFbyA : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			// Puts "MCFbyA" on the target and returns zero direct damage; MakeBuff turns the
			// caster's attack into the buff's Damage.
			target.AddBuff("MCFbyA", attacker, target, skill, levelFirst, levelLast, ratio);
			
			Dictionary<string,object> values = new Dictionary<string,object>();
			values["is_block"] = false;
			values["is_dodge"] = false;
			values["is_critical"] = false;
			values["damage"] = 0;
			
			return values;
		}
		
		public Dictionary<string,object> MCFbyA_Value(IFieldObject attacker,IFieldObject target)
		{
			Dictionary<string,object> values = new Dictionary<string,object>();
			double damage = Math.Max(attacker.Nature.PRO_ATK*(1+attacker.Nature.EFF_ATK_RATIO) + attacker.Nature.EFF_ATK_VALUE,
									 attacker.Nature.PRO_ATK*(1+attacker.Nature.EFF_ATK_RATIO) + attacker.Nature.EFF_ATK_VALUE);
			// Example: PRO_ATK 200, EFF_ATK_RATIO 0.1 and EFF_ATK_VALUE 5 give 225. Target
			// EFF_DAMAGEOT_RATIO 0.2 raises this to 270, then EFF_DDAMAGE_RATIO 0.1 and
			// EFF_DDAMAGE_VALUE 3 bring it to 240.
			damage = damage * (1+ target.Nature.EFF_DAMAGEOT_RATIO) + target.Nature.EFF_DAMAGEOT_VALUE;
			damage = damage*(1 -target.Nature.EFF_DDAMAGE_RATIO) - target.Nature.EFF_DDAMAGE_VALUE;

			values["damage"] = (int)Math.Max(damage, 1);		

			return values;
		}
		
		public void MakeBuff(IBuff buff)
		{
			Dictionary<string,object> values = MCFbyA_Value(buff.Caster,buff.Owner);
			buff.DurationTime = 5;
			buff.Damage = (int)values["damage"];
		}
	}
	
	public class BeiCiX1S : DefaultSkill, Interface.ISkillWrapper
	{
		public void Special(IFieldObject attacker,ISkill skill,Vec2 input,int levelFirst,int levelLast,double ratio)
		{
			// ChargeSpeedScale becomes 3 only when a nearby object matches the attacker's current
			// TargetType and TargetId; otherwise Special changes nothing.
			IFieldObject target = attacker.GetNearbyFieldObject((int)attacker.TargetType, attacker.TargetId);
			if(target != null)
			{
				attacker.ChargeSpeedScale = 3;
			}
		}

		
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			Dictionary<string,object> values = new Dictionary<string,object>();
			double level = 0;
			// A levelFirst of 0 means levelLast is used directly, so 0 and 10 give 10, while 4 and
			// 7 give floor(5.5) = 5.
			if(levelFirst == 0)
            {
            	level = levelLast;
            }
            else
            {
            	level = Math.Floor((levelFirst + levelLast) / 2.0);
            }
			values = BOSS5S_Damage_Value(attacker,target,(int)level);
			
			return values;
		}
		
		public Dictionary<string,object> BOSS5S_Damage_Value(IFieldObject attacker,IFieldObject target,int level)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,false,true);

			int atkCAL_DAMAGE           = (int)values["atkCAL_DAMAGE"];
			int pureCAL_DAMAGE          = (int)values["pureCAL_DAMAGE"];

			// 基础数值
			double atkRatio = 3;
			double pureRatio = 3;
			double baseValue = 0;
					
			double damage = atkCAL_DAMAGE * atkRatio + pureCAL_DAMAGE * pureRatio + baseValue;
			// EFF_DDAMAGE_RATIO is read in ten-thousandths here. Example: atk 100 and pure 50 give
			// 450; a ratio of 2500 leaves 337.5, and a value of 10 leaves 327.5, floored to 327.
			// Unlike the MC* helpers, there is no lower bound of 1.
			damage = damage*(1 - target.Nature.EFF_DDAMAGE_RATIO/10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
			
			damage = Math.Floor(damage);
			values["is_dodge"] = false;
			if((bool)values["is_dodge"])
			{
				values["damage"] = 0;
			}
			else
			{
				if((bool)values["is_critical"])
				{
					values["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE/1000.0);
				}
				else
				{
					values["damage"] = (int)damage;
				}
			}
			
			return values;
		}
	}
	
	public class YaoTuS1S : DefaultSkill, Interface.ISkillWrapper
	{
		public void Special(IFieldObject attacker,ISkill skill,Vec2 input,int levelFirst,int levelLast,double ratio)
		{
			// Puts a "CastSkill" buff on the caster; MakeBuff aims it at skill 4011 from the
			// caster's position.
			attacker.AddBuff("CastSkill",attacker,null,skill,levelFirst,levelLast,ratio);
		}
		
		public void MakeBuff(IBuff buff)
		{
			// Ten splits at 0.5 within a duration of 5. TargetID 0 and Memory.TargetType -1 are
			// passed as they are.
			buff.Split_Count = 10;
			buff.Split_Tick = 0.5;
			buff.DurationTime = 5;
			buff.BuffCastSkillNum = 4011;
			buff.BuffCastSkillInput = buff.Caster.Position;
            buff.BuffCastSkillTargetID = 0;
			buff.Memory.TargetType = -1;
		}
	}
	
	public class YaoTuS1SDc : DefaultSkill, Interface.ISkillWrapper
	{
		public Dictionary<string,object> Damage(IFieldObject attacker,IFieldObject target,ISkill skill,int levelFirst,int levelLast,double ratio)
		{
			Dictionary<string,object> values = new Dictionary<string,object>();
			double level = 0;
			if(levelFirst == 0)
            {
            	level = levelLast;
            }
            else
            {
            	level = Math.Floor((levelFirst + levelLast) / 2.0);
            }
			// Uses the same level rule as BeiCiX1S; the helper below does not use level, because
			// baseValue stays 0.
			values = BOSS1SDanCi_Damage_Value(attacker,target,(int)level);
			
			return values;
		}
		
		public Dictionary<string,object> BOSS1SDanCi_Damage_Value(IFieldObject attacker,IFieldObject target,int level)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			values = IntegrationManager.SCP_BATTLE_DAMAGE(attacker,target,false,true);

			int atkCAL_DAMAGE           = (int)values["atkCAL_DAMAGE"];
			int pureCAL_DAMAGE          = (int)values["pureCAL_DAMAGE"];

			// 基础数值
			double atkRatio = 0.3;
			double pureRatio = 0.3;
			double baseValue = 0;
					
			double damage = atkCAL_DAMAGE * atkRatio + pureCAL_DAMAGE * pureRatio + baseValue;
			// With atk 100, pure 50 and no reductions, the hit is 30 + 15 = 45; the same
			// ten-thousandths reduction as BeiCiX1S then applies.
			damage = damage*(1 - target.Nature.EFF_DDAMAGE_RATIO/10000.0) - target.Nature.EFF_DDAMAGE_VALUE;
			
			damage = Math.Floor(damage);
			values["is_dodge"] = false;
			if((bool)values["is_dodge"])
			{
				values["damage"] = 0;
			}
			else
			{
				if((bool)values["is_critical"])
				{
					values["damage"] = (int)Math.Floor(damage * attacker.Nature.REG_CRIT_MULTIPLE/1000.0);
				}
				else
				{
					values["damage"] = (int)damage;
				}
			}
			
			return values;
		}
	}
	
	public class ChaoLvS1S : DefaultSkill, Interface.ISkillWrapper
	{
		public void Special(IFieldObject attacker,ISkill skill,Vec2 input,int levelFirst,int levelLast,double ratio)
		{
			// Puts a "CastSkill" buff on the caster with no target; MakeBuff aims it at skill
			// 4021.
			attacker.AddBuff(
				"CastSkill",
				attacker,
				null,
				skill,
				levelFirst,
				levelLast,
				ratio);
		}
		
		public void MakeBuff(IBuff buff)
		{
			buff.Split_Count = 4;
			buff.Split_Tick = 0.3;
			buff.DurationTime = 5;
			buff.BuffCastSkillNum = 4021;
			// The input comes from the caster's GetInput for this buff's skill, not from its
			// Position as in YaoTuS1S and PoFengJ.
			buff.BuffCastSkillInput = buff.Caster.GetInput(buff.Skill);
            buff.BuffCastSkillTargetID = 0;
			buff.Memory.TargetType = -1;
		}

	}
}
