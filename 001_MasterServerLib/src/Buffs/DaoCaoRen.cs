/*
 * Makes the owner draw monsters' aggro while the buff lasts, and settles up when it ends. On each
 * update until keepTime reaches durationTime, it asks GetFieldObjectInRange for monsters within a
 * radius of buff.Split_Tick around the owner and sets every living one's enemy to the owner. On
 * removal it heals the owner's Owner by Damage if that Owner is below max HP and sends the heal
 * report. It then turns the remembered monsters onto the Owner and sets the owner's life to zero.
 */
using System.Collections.Generic;
using MasterServerLib.Buffs;
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib.Buffs
{
    public class DaoCaoRen : DefaultBuff, IBuffWrapper
    {
        private List<IFieldObject> targetList = new List<IFieldObject>();

        public DaoCaoRen(IBuff buff, IFieldObject owner) : base(buff, owner)
        {
        }

        public new void onUpdate(float deltaTime)
        {
            if (keepTime < durationTime)
            {
                // 진행되는 시간 카운트
                keepTime += deltaTime;
                // targetList is replaced on every update, so onRemove only reaches the monsters
                // found by the last scan.
                targetList = owner.GetFieldObjectInRange(owner.Position, (float)buff.Split_Tick,
                                                            TYPE.MONSTER,
                                                            -1, 5);

                // Loop
                for (int i = 0; i < targetList.Count; i++)
                {
                    IFieldObject fieldObject = targetList[i];

                    // 생존확인
                    if (fieldObject.Nature.CAL_HP > 0)
                    {
                        fieldObject.SetEnemy(owner.type, owner.Instance_id);
                    }
                }
            }
            else
            {
                // 동적 버프 삭제
                owner.BuffRemove(buff);
            }
        }

        public new void onRemove()
        {
            // 영웅 끌어오기
            // 끌고올 수 있는 최대한의 체력
            int limitMaxHp = owner.Owner.Nature.PRO_MAX_HP;

            //체력이 부족할 경우 끌어오기
            if (owner.Owner.Nature.CAL_HP < limitMaxHp)
            {
                // 끌어오기
                int pullHP = (int)buff.Damage;
                // The heal is the full Damage whenever the Owner is below PRO_MAX_HP, however
                // small the gap.
                owner.Owner.AddHP(pullHP);

                // 캐릭터 소유 체력 갱신 정보
                owner.Owner.CreatPKSAddHp(buff.Skill.Id, owner.Owner.Instance_id, owner.Owner.Instance_id, pullHP, buff.Id);
            }

            //어그로가 되어있던 것들 해제
            for (int i = 0; i < targetList.Count; i++)
            {
                IFieldObject fieldObject = targetList[i];

                // 생존확인
                if (fieldObject.Nature.CAL_HP > 0)
                {
                    // Aggro passes to the Owner, not back to no enemy, for each monster from the
                    // last scan that is still alive.
                    fieldObject.SetEnemy(owner.Owner.type, owner.Owner.Instance_id);
                }
            }

            //스킬오브젝트 제거
            owner.SetLife(0);
        }
    }
}
