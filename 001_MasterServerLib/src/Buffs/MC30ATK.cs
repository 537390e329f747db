/*
 * Grants an attack ratio bonus while the owner's current HP is at or below 30 percent of its
 * maximum HP. An HP change event only sets a flag, and the next update reruns the check to add or
 * take back the bonus. The isAdd flag keeps the bonus from being applied or removed twice.
 */
using System.Collections.Generic;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class MC30ATK : DefaultBuff, IBuffWrapper
    {
        int CheckHP = 0;
        int reHP = 0;
        double PhyATK = 0;
        double MgcATK = 0;
        /// <summary>
        /// True while the bonus is currently added to EFF_ATK_RATIO.
        /// </summary>
        bool isAdd = false;
        bool isChange = false;
        
        public MC30ATK(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
            
        }
        #region IBuffWrapper Members

        public void onFirst()
        {
    		List<float> PL = buff.ParamList;
            // Levels count from 1, so level 1 reads ParamList[0].
            int Param = buff.LevelLast-1 ;
            PhyATK = PL[Param];
            MgcATK = PL[Param];
        }
        public void onUpdate(float deltaTime)
        {
            // Several HP changes within one tick lead to a single check here.
            if (isChange)
            {
                AddAtk();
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
                owner.Nature.EFF_ATK_RATIO -= (int)PhyATK;
                owner.Nature.EFF_ATK_RATIO -= (int)MgcATK;
                isAdd = false;
            }
        }
        public void onApply(string name)
        {
            switch (name)
            {
                case "onChangeHp":
                    HpCheck();
                    break;
            }
        }
        #endregion
        public void HpCheck()
        {
            isChange = true;
        }
        private void AddAtk()
        {
            // Max HP 1000 gives a threshold of 300, so current HP of 300 or lower turns the bonus
            // on and 301 or more turns it off.
            CheckHP = (int)(owner.Nature.PRO_MAX_HP*0.3);
            reHP = owner.Nature.CAL_HP;

            if (reHP > CheckHP)
            {
                if (isAdd)
                {
                    owner.Nature.EFF_ATK_RATIO -= (int)PhyATK;
                    owner.Nature.EFF_ATK_RATIO -= (int)MgcATK;
                    isAdd = false;
                }
            }
            else
            {
                if (!isAdd)
                {
                    // Both fields hold the same parameter, so the ratio rises by twice its
                    // truncated value.
                    owner.Nature.EFF_ATK_RATIO += (int)PhyATK;
                    owner.Nature.EFF_ATK_RATIO += (int)MgcATK;
                    isAdd = true;
                }
            }
        }

    }
}
