/*
 * Gives the owner a dodge-ratio bonus while its HP is at or below 30% of max HP, and takes the
 * bonus back when HP rises above that. An "onChangeHp" event only sets isChange; the next onUpdate
 * runs AddDODGE once and clears the flag. Nothing is applied before the first such event, even if
 * HP starts low. isAdd tracks whether the bonus is on, so repeated events in the same HP range
 * change nothing.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC022芯片  --  30%受损法师增加闪避
    /// </summary>
    public class MC30DODGE : DefaultBuff, IBuffWrapper
    {
        private int CheckHP = 0;
        private int reHP = 0;
        private double PhyDODGE = 0;
        private double MgcDODGE = 0;
        private bool isAdd = false;
        private bool isChange = false;

        public MC30DODGE(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            // PhyDODGE and MgcDODGE come from the same entry; LevelLast must be from 1 to
            // ParamList.Count or the List indexer throws.
            PhyDODGE = ParamList[lvPos];
            MgcDODGE = ParamList[lvPos];
        }

        public void onUpdate(float deltaTime)
        {
            if (isChange)
            {
                AddDODGE();
                isChange = false;
            }
        }

        /// <summary>
        /// Takes back a bonus that is still on when the buff ends.
        /// </summary>
        public void onRemove()
        {
            if (isAdd)
            {
                owner.Nature.EFF_DODGE_RATIO -= (int)PhyDODGE;
                owner.Nature.EFF_DODGE_RATIO -= (int)MgcDODGE;
                isAdd = false;
            }
        }

        public void onApply(string name)
        {
            switch (name)
            {
                //场外血量改变时
                case "onChangeHp":
                    HpCheck();
                    break;
            }
        }

        public void HpCheck()
        {
            isChange = true;
        }

        private void AddDODGE()
        {
            // With PRO_MAX_HP 999 the limit is (int)299.7 = 299, so CAL_HP 299 applies the bonus
            // and 300 removes it.
            CheckHP = (int)(owner.Nature.PRO_MAX_HP * 0.3);
            reHP = owner.Nature.CAL_HP;

            //血量值安全检查
            if (reHP > CheckHP)
            {
                //移除BUFF提升的数值
                if(isAdd)
                {
                    owner.Nature.EFF_DODGE_RATIO -= (int)PhyDODGE;
                    owner.Nature.EFF_DODGE_RATIO -= (int)MgcDODGE;
                    isAdd = false;
                }
            }
            else
            {
                //增加对象属性
                if (isAdd == false)
                {
                    // Both truncated amounts go into EFF_DODGE_RATIO, and onRemove and the branch
                    // above subtract both, keeping the field balanced.
                    owner.Nature.EFF_DODGE_RATIO += (int)PhyDODGE;
                    owner.Nature.EFF_DODGE_RATIO += (int)MgcDODGE;
                    isAdd = true;
                }
            }

        }
    }

}
