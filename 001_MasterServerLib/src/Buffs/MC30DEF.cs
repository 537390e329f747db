/*
 * Gives the owner a defense-ratio bonus while its HP is at or below 30% of max HP, and takes the
 * bonus back when HP rises above that. An "onChangeHp" event only sets isChange; the next onUpdate
 * runs AddDef once and clears the flag. Nothing is applied before the first such event, even if HP
 * starts low. isAdd records whether the bonus is on, so adding and taking back each happen once
 * per crossing of the limit.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC021芯片  --  30%受损战士增加防御
    /// </summary>
    public class MC30DEF : DefaultBuff, IBuffWrapper
    {
        private int CheckHP = 0;
        private int reHP = 0;
        private double PhyDEF = 0;
        private double MgcDEF = 0;
        private bool isAdd = false;
        private bool isChange = false;

        public MC30DEF(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            // PhyDEF and MgcDEF are read from the same entry; LevelLast must be from 1 to
            // ParamList.Count or the indexer throws.
            PhyDEF = ParamList[lvPos];
            MgcDEF = ParamList[lvPos];
        }

        public void onUpdate(float deltaTime)
        {
            if (isChange)
            {
                AddDef();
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
                owner.Nature.EFF_DEF_RATIO -= (int)PhyDEF;
                owner.Nature.EFF_DEF_RATIO -= (int)MgcDEF;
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

        private void AddDef()
        {
            // With PRO_MAX_HP 1000 the limit is (int)300.0 = 300: CAL_HP 300 applies the bonus,
            // CAL_HP 301 removes it.
            CheckHP = (int)(owner.Nature.PRO_MAX_HP * 0.3);
            reHP = owner.Nature.CAL_HP;

            //血量值安全检查
            if (reHP > CheckHP)
            {
                //移除BUFF提升的数值
                if (isAdd)
                {
                    owner.Nature.EFF_DEF_RATIO -= (int)PhyDEF;
                    owner.Nature.EFF_DEF_RATIO -= (int)MgcDEF;
                    isAdd = false;
                }

            }
            else
            {
                //增加对象属性
                if (isAdd == false)
                {
                    // Both amounts go into EFF_DEF_RATIO, and both removal paths subtract both
                    // truncated amounts, so the field returns to its earlier value.
                    owner.Nature.EFF_DEF_RATIO += (int)PhyDEF;
                    owner.Nature.EFF_DEF_RATIO += (int)MgcDEF;
                    isAdd = true;
                }
            }

        }
    }

}
