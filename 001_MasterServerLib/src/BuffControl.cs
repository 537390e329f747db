/*
 * Maps a numeric buff id to the object that carries that buff's behaviour, and keeps the chosen
 * object for later reads. A caller builds a BuffControl, calls Init with the id, the buff and the
 * field object it sits on, then reads Handler. Init passes the same buff and owner to every
 * candidate constructor, so each wrapper gets the buff data and its owner. The id only steers the
 * choice and is not stored anywhere. An id with no case leaves the handler as it was, which on a
 * fresh instance is null.
 */
using Util;
using DataProperty;
using MasterServerLib.Buffs;
using MasterServerLib.Interface;

namespace MasterServerLib
{
    public class BuffControl
    {
        /// <summary>
        /// Only Init assigns this in this class, but the field is public, so other code can also
        /// assign it. Handler returns whatever it holds at the time of the read. It is null until
        /// Init has matched an id.
        /// </summary>
        public IBuffWrapper handler;
        /// <summary>
        /// This is a read-only view of handler. It returns null when Init has not yet matched an
        /// id, so a caller has to handle that case before invoking the wrapper.
        /// </summary>
        public IBuffWrapper Handler
        {
            get { return handler; }
        }

        /// <summary>
        /// Picks one wrapper class by buffId and builds it from buff and owner. Each matching call
        /// replaces the previous handler. A call with an id that is not listed falls to default and
        /// leaves the earlier handler in place, so calling Init again with an unknown id does not
        /// clear it. Init returns nothing and does not report whether a match happened; the handler
        /// is the only sign.
        /// </summary>
        public void Init(int buffId, IBuff buff, IFieldObject owner)
        {
            // Case labels must be distinct constants, so the compiler rejects a second case for an
            // id already listed. The order of the cases has no effect on which class is picked. A
            // new buff needs a new case whose class has a constructor taking (IBuff, IFieldObject)
            // and is assignable to IBuffWrapper.
            switch (buffId)
            {
                // Ids 5903 to 5913 and 5952 to 5963 form two blocks. The classes for 5903, 5904
                // and 5910 to 5913 each reappear with an S prefix at an id 50 higher. For example,
                // 5912 builds ChaoFengDATK while 5962 builds SChaoFengDATK.
                case 5903:
                    handler = new ChaoFeng(buff, owner);
                    break;
                case 5904:
                    handler = new HuiFuTX(buff, owner);
                    break;
                case 5910:
                    handler = new FangYuZH(buff, owner);
                    break;
                case 5911:
                    handler = new GongJiZH(buff, owner);
                    break;
                case 5912:
                    handler = new ChaoFengDATK(buff, owner);
                    break;
                case 5913:
                    handler = new ChaoFengDDEF(buff, owner);
                    break;
                // Ids 5952 and 5955 to 5957 have S-prefixed classes with no unprefixed partner 50
                // lower. There are no cases for 5958 or 5959, so those ids leave the handler
                // unchanged.
                case 5952:
                    handler = new SQianKunYZ(buff, owner);
                    break;
                case 5953:
                    handler = new SChaoFeng(buff, owner);
                    break;
                case 5954:
                    handler = new SHuiFuTX(buff, owner);
                    break;
                case 5955:
                    handler = new SKongQiP(buff, owner);
                    break;
                case 5956:
                    handler = new SJianTa(buff, owner);
                    break;
                case 5957:
                    handler = new SJuFeng(buff, owner);
                    break;
                case 5960:
                    handler = new SFangYuZH(buff, owner);
                    break;
                case 5961:
                    handler = new SGongJiZH(buff, owner);
                    break;
                case 5962:
                    handler = new SChaoFengDATK(buff, owner);
                    break;
                case 5963:
                    handler = new SChaoFengDDEF(buff, owner);
                    break;
                // The low ids are not in numeric order (48, 47, 46, 49, 55, 54, 53), and that
                // order does not affect matching. Ids 50 to 52, 56 and 57 have no case.
                case 48:
                    handler = new XuanYun(buff, owner);
                    break;
                case 47:
                    handler = new ChenMo(buff, owner);
                    break;
                case 46:
                    handler = new ImmuneControl(buff, owner);
                    break;
                case 49:
                    handler = new LiuXue(buff, owner);
                    break;
                case 55:
                    handler = new ASPD(buff, owner);
                    break;
                case 54:
                    handler = new SPD(buff, owner);
                    break;
                case 53:
                    handler = new DEF(buff, owner);
                    break;
                case 942:
                    handler = new DingShenReXue(buff, owner);
                    break;
                case 1000:
                    handler = new DuTiao(buff, owner);
                    break;
                case 4042:
                    handler = new BOSS4SF(buff, owner);
                    break;
                // Ids 5011 to 5126 come in blocks of six stacked labels that share one
                // constructor. The number left after dropping the units digit (501, 502 and so on
                // up to 512) picks the class, and a units digit from 1 to 6 does not change it.
                // For example, 5073 falls in 5071 to 5076 and builds PetsATk, the same class as
                // 5071. A units digit of 0, 7, 8 or 9, as in 5010 or 5077, has no case.
                case 5011:
                case 5012:
                case 5013:
                case 5014:
                case 5015:
                case 5016:
                    handler = new OwnerHP(buff, owner);
                    break;
                case 5021:
                case 5022:
                case 5023:
                case 5024:
                case 5025:
                case 5026:
                    handler = new OwnerATK(buff, owner);
                    break;
                case 5031:
                case 5032:
                case 5033:
                case 5034:
                case 5035:
                case 5036:
                    handler = new OwnerDEF(buff, owner);
                    break;
                case 5041:
                case 5042:
                case 5043:
                case 5044:
                case 5045:
                case 5046:
                    handler = new OwnerHaD(buff, owner);
                    break;
                case 5051:
                case 5052:
                case 5053:
                case 5054:
                case 5055:
                case 5056:
                    handler = new OwnerCaT(buff, owner);
                    break;
                // Owner-prefixed classes come from the five blocks 5011 to 5056, and Pets-prefixed
                // classes come from the seven blocks 5061 to 5126. Init treats both groups the
                // same way, passing the same buff and owner, so only the id separates them here.
                case 5061:
                case 5062:
                case 5063:
                case 5064:
                case 5065:
                case 5066:
                    handler = new PetsHP(buff, owner);
                    break;
                case 5071:
                case 5072:
                case 5073:
                case 5074:
                case 5075:
                case 5076:
                    handler = new PetsATk(buff, owner);
                    break;
                case 5081:
                case 5082:
                case 5083:
                case 5084:
                case 5085:
                case 5086:
                    handler = new PetsDEF(buff, owner);
                    break;
                case 5091:
                case 5092:
                case 5093:
                case 5094:
                case 5095:
                case 5096:
                    handler = new PetsHaD(buff, owner);
                    break;
                case 5101:
                case 5102:
                case 5103:
                case 5104:
                case 5105:
                case 5106:
                    handler = new PetsCaT(buff, owner);
                    break;
                case 5111:
                case 5112:
                case 5113:
                case 5114:
                case 5115:
                case 5116:
                    handler = new PetsSuck(buff, owner);
                    break;
                case 5121:
                case 5122:
                case 5123:
                case 5124:
                case 5125:
                case 5126:
                    handler = new PetsRehit(buff, owner);
                    break;
                // Ids 9001 to 9051 and 9054 each map to one MC-prefixed class, one id per case.
                // Ids 9041, 9048, 9052 and 9053 have no case and leave the handler unchanged.
                case 9001:
                    handler = new MCHIT(buff, owner);
                    break;
                case 9002:
                    handler = new MCATK(buff, owner);
                    break;
                case 9003:
                    handler = new MCCRIT(buff, owner);
                    break;
                case 9004:
                    handler = new MCPureATK(buff, owner);
                    break;
                case 9005:
                    handler = new MCTENACITY(buff, owner);
                    break;
                case 9006:
                    handler = new MCHP(buff, owner);
                    break;
                case 9007:
                    handler = new MCDODGE(buff, owner);
                    break;
                case 9008:
                    handler = new MCDEF(buff, owner);
                    break;
                case 9009:
                    handler = new MCCritMULTIPLE(buff, owner);
                    break;
                case 9010:
                    handler = new MCHIT2ATK(buff, owner);
                    break;
                case 9011:
                    handler = new MCHIT2CRIT(buff, owner);
                    break;
                case 9012:
                    handler = new MCPureATK2DEF(buff, owner);
                    break;
                case 9013:
                    handler = new MCTenacity2Dodge(buff, owner);
                    break;
                case 9014:
                    handler = new MCDODGE2CRIT(buff, owner);
                    break;
                case 9015:
                    handler = new MCDEF2ATK(buff, owner);
                    break;
                case 9016:
                    handler = new MCATK2DEF(buff, owner);
                    break;
                case 9017:
                    handler = new MCATKbyHP(buff, owner);
                    break;
                case 9018:
                    handler = new MC30DEF(buff, owner);
                    break;
                case 9019:
                    handler = new MC30ATK(buff, owner);
                    break;
                case 9020:
                    handler = new MC30DODGE(buff, owner);
                    break;
                case 9021:
                    handler = new MC30CRIT(buff, owner);
                    break;
                case 9022:
                    handler = new MC30UCURE(buff, owner);
                    break;
                case 9023:
                    handler = new MCATKbyCombo(buff, owner);
                    break;
                // A five-digit id equal to a four-digit id times ten selects a different class
                // from that four-digit id. For example, 9023 builds MCATKbyCombo while 90230
                // builds MCAbyC. The same pairing holds for 9024, 9025, 9026, 9027, 9032, 9040,
                // 9045 and 9049. An id that gains or loses a trailing zero therefore picks another
                // class rather than falling to default.
                case 90230:
                    handler = new MCAbyC(buff, owner);
                    break;
                case 9024:
                    handler = new MCATKbyRand(buff, owner);
                    break;
                case 90240:
                    handler = new MCAbyR(buff, owner);
                    break;
                case 9025:
                    handler = new MCCRITbyCRIT(buff, owner);
                    break;
                case 90250:
                    handler = new MCCbyC(buff, owner);
                    break;
                case 9026:
                    handler = new MCDODGEbyDODGE(buff, owner);
                    break;
                case 90260:
                    handler = new MCDbyD(buff, owner);
                    break;
                case 9027:
                    handler = new MCATKbyDODGE(buff, owner);
                    break;
                case 90270:
                    handler = new MCAbyD(buff, owner);
                    break;
                case 9028:
                    handler = new MCDDamage(buff, owner);
                    break;
                case 9029:
                    handler = new MCUCure(buff, owner);
                    break;
                case 9030:
                    handler = new MCUDamageOT(buff, owner);
                    break;
                case 9031:
                    handler = new MCCuring(buff, owner);
                    break;
                case 9032:
                    handler = new MCFrostbitebyATK(buff, owner);
                    break;
                case 90320:
                    handler = new MCFbyA(buff, owner);
                    break;
                case 9033:
                    handler = new MCSuckByHit(buff, owner);
                    break;
                // From here down to 58 the cases run mostly in descending order with gaps, with 98
                // placed before 151. Each of these ids, like 942, 1000 and 4042 above, selects its
                // own single class.
                case 331:
                    handler = new HuoPao(buff, owner);
                    break;
                case 330:
                    handler = new ZhaoHuan(buff, owner);
                    break;
                case 320:
                    handler = new JiFei2(buff, owner);
                    break;
                case 318:
                    handler = new LianYuZhiHuo(buff, owner);
                    break;
                case 314:
                    handler = new HuoYanHuTi(buff, owner);
                    break;
                case 313:
                    handler = new HuoYanMoXiang(buff, owner);
                    break;
                case 311:
                    handler = new YanMoJiangLin(buff, owner);
                    break;
                case 218:
                    handler = new FengBu(buff, owner);
                    break;
                case 217:
                    handler = new JuDuTengMan(buff, owner);
                    break;
                case 216:
                    handler = new ShiXueTengMan(buff, owner);
                    break;
                case 215:
                    handler = new ZhiMingTengMan(buff, owner);
                    break;
                case 214:
                    handler = new JianSu(buff, owner);
                    break;
                case 213:
                    handler = new MaBi(buff, owner);
                    break;
                case 212:
                    handler = new PoJia(buff, owner);
                    break;
                case 211:
                    handler = new JianMingZhong(buff, owner);
                    break;
                case 162:
                    handler = new BingJingHuJia(buff, owner);
                    break;
                case 160:
                    handler = new XuePing(buff, owner);
                    break;
                case 158:
                    handler = new DiLeiBaoZha(buff, owner);
                    break;
                case 157:
                    handler = new DaoCaoRen(buff, owner);
                    break;
                case 156:
                    handler = new KongJu(buff, owner);
                    break;
                case 155:
                    handler = new DongShangBaoZha(buff, owner);
                    break;
                case 154:
                    handler = new HuiXue(buff, owner);
                    break;
                case 153:
                    handler = new DongShangAttacker(buff, owner);
                    break;
                case 152:
                    handler = new DongJie(buff, owner);
                    break;
                case 98:
                    handler = new DingShen(buff, owner);
                    break;
                case 151:
                    handler = new DongShang(buff, owner);
                    break;
                case 97:
                    handler = new SaoSheLianShe(buff, owner);
                    break;
                case 94:
                    handler = new ReXue(buff, owner);
                    break;
                case 93:
                    handler = new CriticalAddATK(buff, owner);
                    break;
                case 80:
                    handler = new AutoAttack(buff, owner);
                    break;
                case 79:
                    handler = new ZhuoShao(buff, owner);
                    break;
                case 64:
                    handler = new Invincible(buff, owner);
                    break;
                case 63:
                    handler = new ZhongDu(buff, owner);
                    break;
                case 61:
                    handler = new CastSkill(buff, owner);
                    break;
                case 60:
                    handler = new FanShang(buff, owner);
                    break;
                case 58:
                    handler = new JianGong(buff, owner);
                    break;
                // 90400 pairs with 9040, which appears a few cases below, the same way 90230 pairs
                // with 9023. Where a case sits in the switch does not affect matching.
                case 90400:
                    handler = new MCBbySR(buff, owner);
                    break;
                case 9034:
                    handler = new MCSpurtbyATK(buff, owner);
                    break;
                case 9035:
                    handler = new MCRehitByHPSingle(buff, owner);
                    break;
                case 9036:
                    handler = new MCRehitByDEFSingle(buff, owner);
                    break;
                case 9037:
                    handler = new MCRehitByDEF(buff, owner);
                    break;
                case 9038:
                    handler = new MCRehitByHP(buff, owner);
                    break;
                case 9039:
                    handler = new MCDerivebySkillRand(buff, owner);
                    break;
                case 9040:
                    handler = new MCBurnbySkillRand(buff, owner);
                    break;
                case 9042:
                    handler = new MCDerivebyCRIT(buff, owner);
                    break;
                case 9043:
                    handler = new MCSuckByCrit(buff, owner);
                    break;
                case 9044:
                    handler = new MCSilencebyCRIT(buff, owner);
                    break;
                // 90450 appears before 9045, and 90490 before 9049, which is the reverse of the
                // 9023 and 90230 order higher up. Both orders behave the same.
                case 90450:
                    handler = new MCBbyC(buff, owner);
                    break;
                case 9045:
                    handler = new MCBleedbyCRIT(buff, owner);
                    break;
                case 9046:
                    handler = new MCDerivebyHitted(buff, owner);
                    break;
                case 9047:
                    handler = new MCDerivebyDodge(buff, owner);
                    break;
                case 90490:
                    handler = new MCPbyD(buff, owner);
                    break;
                case 9049:
                    handler = new MCPoisonbyDodge(buff, owner);
                    break;
                case 9050:
                    handler = new MCRehitByDodge(buff, owner);
                    break;
                case 9051:
                    handler = new MCCurebyDodge(buff, owner);
                    break;
                case 9054:
                    handler = new MCCureByKill(buff, owner);
                    break;
                // Unknown ids land here and do nothing: there is no exception and no log, and
                // handler keeps its prior value. An id missing from this table only shows up later
                // as a null or stale Handler.
                default:
                    break;
            }
        }
    }
}
