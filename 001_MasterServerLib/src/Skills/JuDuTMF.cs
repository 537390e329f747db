/*
 * Each hit deals no direct damage. It applies a JianSu buff and a ZhongDu buff to the target and
 * returns a zeroed result. MakeBuff tells the two buffs apart by Key to set their timing and
 * strength.
 */
using System;
using System.Collections.Generic;
using MasterServerLib;
using MasterServerLib.Interface;
using MasterServerLib.Skills;
using Array = System.Array;
using String = System.String;
using Util;

namespace MasterServerLib.Skills
{
    public class JuDuTMF : DefaultSkill, ISkillWrapper
    {
        public override Dictionary<string, object> Damage(IFieldObject attacker, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            target.AddBuff("JianSu", attacker, target, skill, levelFirst, levelLast, ratio);
            target.AddBuff("ZhongDu", attacker, target, skill, levelFirst, levelLast, ratio);
            // Built by hand rather than from SCP_BATTLE_DAMAGE, so every flag is fixed at false
            // and damage is 0.
            Dictionary<string, object> lc_damage = new Dictionary<string, object>();
            lc_damage["is_block"] = false;
            lc_damage["is_dodge"] = false;
            lc_damage["is_critical"] = false;
            lc_damage["damage"] = 0;
            return lc_damage;

        }

        public void MakeBuff(IBuff buff)
        {
            if (buff.Key == "ZhongDu")
            {
                buff.DurationTime = 5;
                buff.Split_Count = 5;
                // Grows with levelLast: 5 at level 0 and 7 at level 10, after truncation.
                buff.Damage = (int)(5.1 * Math.Pow(2.718, 0.043 * buff.LevelLast));
            }
            if (buff.Key == "JianSu")
            {
                buff.DurationTime = 3;
                buff.Split_Count = 3;
                buff.Damage = 10;
            }
        }
    }//JuDuTMF
}//MasterServerLib
