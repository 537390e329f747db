/*
 * Gives the owner a critical-ratio bonus while its HP is at or below 30% of max HP, and takes the
 * bonus back when HP rises above that. An "onChangeHp" event only sets isChange; the next onUpdate
 * then runs AddCRIT once and clears the flag, so HP is checked at most once per update. Nothing is
 * applied until the first such event, even if HP starts low. isAdd records whether the bonus is
 * on, so it is never added twice.
 */
using System.Collections.Generic;
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    /// <summary>
    /// MC023芯片  --  30%受损弓手增加暴击
    /// </summary>
    public class MC30CRIT : DefaultBuff, IBuffWrapper
    {
        private int CheckHP = 0;
        private int reHP = 0;
        private double CRIT = 0;
        private bool isAdd = false;
        private bool isChange = false;

        public MC30CRIT(IBuff buff, IFieldObject owner) : base(buff, owner)
        {

        }

        public void onFirst()
        {
            List<float> ParamList = buff.ParamList;
            int lvPos = buff.LevelLast - 1;

            // LevelLast must be from 1 to ParamList.Count or the List indexer throws; level 1
            // reads entry 0.
            CRIT = ParamList[lvPos];
        }

        public void onUpdate(float deltaTime)
        {
            if (isChange)
            {
                AddCRIT();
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
                owner.Nature.EFF_CRIT_RATIO -= (int)CRIT;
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

        private void AddCRIT()
        {
            // With PRO_MAX_HP 1000 the limit is 300: CAL_HP 300 turns the bonus on, CAL_HP 301
            // turns it off.
            CheckHP = (int)(owner.Nature.PRO_MAX_HP * 0.3);
            reHP = owner.Nature.CAL_HP;

            //血量值安全检查
            if (reHP > CheckHP)
            {
                //移除BUFF提升的数值
                if (isAdd)
                {
                    owner.Nature.EFF_CRIT_RATIO -= (int)CRIT;
                    isAdd = false;
                }
            }
            else
            {
                //增加对象属性
                if (isAdd == false)
                {
                    // (int) truncates, so a param of 12.7 adds 12, and both removal paths subtract
                    // the same 12.
                    owner.Nature.EFF_CRIT_RATIO += (int)CRIT;
                    isAdd = true;
                }
            }

        }
    }

}
