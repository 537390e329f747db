/*
 * Turns a numeric skill id into the object that carries that skill's behaviour. Init runs one
 * switch over the id, builds a new ISkillWrapper for the matching case and stores it in handler,
 * and the read-only Handler property returns that object. Handler is only meaningful after Init,
 * and each Init call replaces the previous object instead of reusing it. Many classes are reached
 * by several ids. The five-digit ids are numbers that buffs elsewhere put in BuffCastSkillNum, so
 * the ids here must stay in step with the skill classes that recast them.
 */
using MasterServerLib.Interface;
using MasterServerLib.Skills;
using System;
namespace MasterServerLib
{
    /// <summary>
    /// One instance holds at most one handler at a time. Two SkillControl objects initialised with
    /// the same id each get their own handler instance, so no handler state is shared through this
    /// class.
    /// </summary>
    public class SkillControl
    {
        /// <summary>
        /// Starts as null and is written only by Init. Nothing here resets it, so it stays null
        /// until Init sees an id that has a case.
        /// </summary>
        private ISkillWrapper handler = null;

        /// <summary>
        /// There is no setter, so Init is the only way to change which skill this object drives.
        /// Callers must allow for null when the id may have no case.
        /// </summary>
        public ISkillWrapper Handler
        {
            get { return handler; }
        }

        /// <summary>
        /// Chooses the handler from the id value alone and reads no other state. C# rejects
        /// duplicate case labels, so each id reaches at most one class, and the order of the cases
        /// has no effect on the result.
        /// </summary>
        public void Init(Int32 skillId)
        {
            switch (skillId)
            {
                // Each of the three-digit ids maps to one class, and the last digit picks the
                // numbered class of a family. For example, 113 creates QiShi3 and 222 creates
                // AnMu2.
                case 111:
                    handler = new QiShi1();
                    break;
                case 112:
                    handler = new QiShi2();
                    break;
                case 113:
                    handler = new QiShi3();
                    break;
                case 114:
                    handler = new QiShi4();
                    break;
                case 121://师资兵斩
                    handler = new ShiZiJ1();
                    break;
                case 122:
                    handler = new ShiZiJ2();
                    break;
                case 123:
                    handler = new ShiZiJ3();
                    break;
                case 124:
                    handler = new ShiZiJ4();
                    break;
                case 211://元素
                    handler = new YuanSu1();
                    break;
                case 212:
                    handler = new YuanSu2();
                    break;
                case 213:
                    handler = new YuanSu3();
                    break;
                case 221://暗幕
                    handler = new AnMu1();
                    break;
                case 222:
                    handler = new AnMu2();
                    break;
                case 223:
                    handler = new AnMu3();
                    break;
                case 311://猎人
                    handler = new LieRen1();
                    break;
                case 312:
                    handler = new LieRen2();
                    break;
                case 313:
                    handler = new LieRen3();
                    break;
                case 321://怒兽
                    handler = new NuShou1();
                    break;
                case 322:
                    handler = new NuShou2();
                    break;
                case 323:
                    handler = new NuShou3();
                    break;
                // In the 11xx, 12xx, 31xx, 32xx, 21xx and 22xx blocks, each class is reached by
                // four ids that differ only in the tens digit. So 1101, 1111, 1121 and 1131 all
                // create HengSaoN, and 1133 creates XuanFengN because its last digit is 3. The
                // first two digits pick the block, and the last digit, 1 to 5, picks the class
                // inside it.
                case 1101:
                case 1111:
                case 1121:
                case 1131:
                    handler = new HengSaoN();
                    break;
                case 1102:
                case 1112:
                case 1122:
                case 1132:
                    handler = new BaoCiN();
                    break;
                case 1103:
                case 1113:
                case 1123:
                case 1133:
                    handler = new XuanFengN();
                    break;
                case 1104:
                case 1114:
                case 1124:
                case 1134:
                    handler = new BaoLieJN();
                    break;
                case 1105:
                case 1115:
                case 1125:
                case 1135:
                    handler = new LiuXingYJN();
                    break;
                case 1201:
                case 1211:
                case 1221:
                case 1231:
                    handler = new ShenPanN();
                    break;
                case 1202:
                case 1212:
                case 1222:
                case 1232:
                    handler = new ShengGuangBYZN();
                    break;
                case 1203:
                case 1213:
                case 1223:
                case 1233:
                    handler = new ShenYouHKN();
                    break;
                case 1204:
                case 1214:
                case 1224:
                case 1234:
                    handler = new SuiGuZJN();
                    break;
                case 1205:
                case 1215:
                case 1225:
                case 1235:
                    handler = new ShenPanZJN();
                    break;
                case 3101:
                case 3111:
                case 3121:
                case 3131:
                    handler = new JianYuN();
                    break;
                case 3102:
                case 3112:
                case 3122:
                case 3132:
                    handler = new JiZhongSJ();
                    break;
                case 3103:
                case 3113:
                case 3123:
                case 3133:
                    handler = new ZhiMingLWN();
                    break;
                case 3104:
                case 3114:
                case 3124:
                case 3134:
                    handler = new ZhenDangSSN();
                    break;
                case 3105:
                case 3115:
                case 3125:
                case 3135:
                    handler = new LeiShenZJN();
                    break;
                case 3201:
                case 3211:
                case 3221:
                case 3231:
                    handler = new SaoSheN();
                    break;
                case 3202:
                case 3212:
                case 3222:
                case 3232:
                    handler = new LianSheN();
                    break;
                case 3203:
                case 3213:
                case 3223:
                case 3233:
                    handler = new JinChengSJN();
                    break;
                case 3204:
                case 3214:
                case 3224:
                case 3234:
                    handler = new BaoLieSJN();
                    break;
                case 3205:
                case 3215:
                case 3225:
                case 3235:
                    handler = new DanMuLWN();
                    break;
                case 2101:
                case 2111:
                case 2121:
                case 2131:
                    handler = new LianYuZHN();
                    break;
                case 2102:
                case 2112:
                case 2122:
                case 2132:
                    handler = new HuoYanMCN();
                    break;
                case 2103:
                case 2113:
                case 2123:
                case 2133:
                    handler = new LieYanZN();
                    break;
                case 2104:
                case 2114:
                case 2124:
                case 2134:
                    handler = new LieYanYSSN();
                    break;
                case 2105:
                case 2115:
                case 2125:
                case 2135:
                    handler = new YanMoTXN();
                    break;
                case 2201:
                case 2211:
                case 2221:
                case 2231:
                    handler = new MengYanLYN();
                    break;
                case 2202:
                case 2212:
                case 2222:
                case 2232:
                    handler = new MingJieTLN();
                    break;
                case 2203:
                case 2213:
                case 2223:
                case 2233:
                    handler = new HeiAnBPN();
                    break;
                case 2204:
                case 2214:
                case 2224:
                case 2234:
                    handler = new KongJuALN();
                    break;
                case 2205:
                case 2215:
                case 2225:
                case 2235:
                    handler = new AnMieTYN();
                    break;
                // Ids 4010 to 4162 come in groups that share their first three digits. A trailing
                // 0 creates the class without a suffix, 1 creates the Dc class and 2 creates the F
                // class, so 4041 creates LangWang1SDc and 4042 creates LangWang1SF. Not every
                // group has all three: 4050, 4080 and 4150 have only the trailing-0 case, so 4051
                // falls through to default.
                case 4010:
                    handler = new YaoTuS1S();
                    break;
                case 4011:
                    handler = new YaoTuS1SDc();
                    break;
                case 4020:
                    handler = new ChaoLvS1S();
                    break;
                case 4021:
                    handler = new ChaoLvS1SDc();
                    break;
                case 4030:
                    handler = new DanGaoZ1S();
                    break;
                case 4031:
                    handler = new DanGaoZ1SDc();
                    break;
                case 4040:
                    handler = new LangWang1S();
                    break;
                case 4041:
                    handler = new LangWang1SDc();
                    break;
                case 4042:
                    handler = new LangWang1SF();
                    break;
                case 4050:
                    handler = new BeiCiX1S();
                    break;
                case 4060:
                    handler = new SiYeH1S();
                    break;
                case 4061:
                    handler = new SiYeH1SDc();
                    break;
                case 4070:
                    handler = new DingCiF1S();
                    break;
                case 4071:
                    handler = new DingCiF1SDc();
                    break;
                case 4080:
                    handler = new DaKeGL1S();
                    break;
                case 4130:
                    handler = new TieChuiSW1S();
                    break;
                case 4131:
                    handler = new TieChuiSW1SDc();
                    break;
                case 4132:
                    handler = new TieChuiSW1SF();
                    break;
                case 4140:
                    handler = new RongRanG1S();
                    break;
                case 4141:
                    handler = new RongRanG1SDc();
                    break;
                case 4150:
                    handler = new DiYuQ1S();
                    break;
                case 4160:
                    handler = new HuoYanLZ1S();
                    break;
                case 4161:
                    handler = new HuoYanLZ1SDc();
                    break;
                case 4162:
                    handler = new HuoYanLZ1SF();
                    break;
                // Ids 5901 to 5913 each map to exactly one class. The 5951 to 5963 block further
                // down mirrors them in the same order.
                case 5901:
                    handler = new DuoChongGJ();
                    break;
                case 5902://前坤要诀
                    handler = new QianKunYZ();
                    break;
                case 5903://超凤
                    handler = new ChaoFeng();
                    break;
                case 5904://回复天心
                    handler = new HuiFuTX();
                    break;
                case 5905://空气屏
                    handler = new KongQiP();
                    break;
                case 5906://剑塔
                    handler = new JianTa();
                    break;
                case 5907://聚风
                    handler = new JuFeng();
                    break;
                case 5908:
                    handler = new PenHuo();
                    break;
                case 5909:
                    handler = new YunShi();
                    break;
                case 5910:
                    handler = new FangYuZH();
                    break;
                case 5911:
                    handler = new GongJiZH();
                    break;
                case 5912:
                    handler = new ChaoFengDATK();
                    break;
                case 5913:
                    handler = new ChaoFengDDEF();
                    break;
                // 9999 stands apart from every numbered range but follows the same rule as the
                // others: it must not repeat anywhere in the switch.
                case 9999:
                    handler = new YaoPing();
                    break;
                // These five-digit ids are the four-digit skill id with a 0 appended, for example
                // 1105 becomes 11050. Each one creates the Dc handler of that skill. Follow-up
                // buffs rely on this mapping: LiuXingYJN's buffs recast skill 11050. Changing one of
                // these numbers therefore also breaks every buff that casts it.
                // 11010 is the follow-up that XuanFengN (1103) recasts; HengSaoN (1101) has none.
                case 11010:
                    handler = new XuanFengDcN();
                    break;
                case 11020:
                    handler = new BaoCiDcN();
                    break;
                // 11050 is also the id that both of BaoCi's buffs store in BuffCastSkillNum, so
                // those recasts are handled by LiuXingYJDcN.
                case 11050:
                    handler = new LiuXingYJDcN();
                    break;
                case 12050:
                    handler = new ShenPanZJDcN();
                    break;
                // The 31xx, 32xx, 21xx and 22xx follow-ups use the same append-a-zero rule: 31050
                // belongs to 3105, which creates LeiShenZJN, and 31050 creates LeiShenZJDcN. Only
                // some skills in each block have one. For example, 31020 has no case and leaves
                // handler unchanged.
                case 31010:
                    handler = new JianYuDcN();
                    break;
                case 31030:
                    handler = new ZhiMingLWDcN();
                    break;
                case 31050:
                    handler = new LeiShenZJDcN();
                    break;
                case 32010:
                    handler = new SaoSheDcN();
                    break;
                case 32020:
                    handler = new LianSheDcN();
                    break;
                case 32050:
                    handler = new DanMuLWDcN();
                    break;
                case 21030:
                    handler = new LieYanZDcN();
                    break;
                case 21050:
                    handler = new YanMoTXDcN();
                    break;
                case 22010:
                    handler = new MengYanLYDcN();
                    break;
                case 22020:
                    handler = new MingJieTLDcN();
                    break;
                case 22050:
                    handler = new AnMieTYDcN();
                    break;
                // The FB ids start with 100. The tens digit, 1 to 9, picks a group, and the last
                // digit picks the class: 0 gives FBAttack and 1 to 3 give FBSkill1 to FBSkill3. So
                // 10052 and 10092 both create FBSkill2. None of these ids is a follow-up of a
                // four-digit id in this switch.
                case 10010:
                case 10020:
                case 10030:
                case 10040:
                case 10050:
                case 10060:
                case 10070:
                case 10080:
                case 10090:
                    handler = new FBAttack();
                    break;
                case 10011:
                case 10021:
                case 10031:
                case 10041:
                case 10051:
                case 10061:
                case 10071:
                case 10081:
                case 10091:
                    handler = new FBSkill1();
                    break;
                case 10012:
                case 10022:
                case 10032:
                case 10042:
                case 10052:
                case 10062:
                case 10072:
                case 10082:
                case 10092:
                    handler = new FBSkill2();
                    break;
                case 10013:
                case 10023:
                case 10033:
                case 10043:
                case 10053:
                case 10063:
                case 10073:
                case 10083:
                case 10093:
                    handler = new FBSkill3();
                    break;
                // 59070 applies the append-a-zero rule to 5907, and 59570 further down does the
                // same for 5957, giving JuFengDc and SJuFengDc.
                case 59070:
                    handler = new JuFengDc();
                    break;
                // Each id here is the matching 590x or 591x id plus 50, and it creates the class
                // of the same name with an S prefix. For example, 5905 creates KongQiP and 5955
                // creates SKongQiP.
                case 5951:
                    handler = new SDuoChongGJ();
                    break;
                case 5952://前坤要诀
                    handler = new SQianKunYZ();
                    break;
                case 5953://超凤
                    handler = new SChaoFeng();
                    break;
                case 5954://回复天心
                    handler = new SHuiFuTX();
                    break;
                case 5955://空气屏
                    handler = new SKongQiP();
                    break;
                case 5956://剑塔
                    handler = new SJianTa();
                    break;
                case 5957://聚风
                    handler = new SJuFeng();
                    break;
                case 59570://聚风
                    handler = new SJuFengDc();
                    break;
                case 5958:
                    handler = new SPenHuo();
                    break;
                case 5959:
                    handler = new SYunShi();
                    break;
                case 5960:
                    handler = new SFangYuZH();
                    break;
                case 5961:
                    handler = new SGongJiZH();
                    break;
                case 5962:
                    handler = new SChaoFengDATK();
                    break;
                case 5963:
                    handler = new SChaoFengDDEF();
                    break;
                // The 90xx ids are sparse. Only 9023 to 9027, 9032, 9034, 9037 to 9040, 9042 and
                // 9044 to 9049 except 9048 have cases, and 9032 is listed last. Any other 90xx id
                // reaches default.
                case 9023:
                    handler = new MCAbyC();
                    break;
                case 9024:
                    handler = new MCAbyR();
                    break;
                case 9025:
                    handler = new MCCbyC();
                    break;
                case 9026:
                    handler = new MCDbyD();
                    break;
                case 9027:
                    handler = new MCAbyD();
                    break;
                case 9034:
                    handler = new MCSbyA();
                    break;
                case 9037:
                    handler = new MCRHbyD();
                    break;
                case 9038:
                    handler = new MCRHbyH();
                    break;
                case 9039:
                    handler = new MCDerivebySR();
                    break;
                case 9040:
                    handler = new MCBbySR();
                    break;
                case 9042:
                    handler = new MCDerivebyC();
                    break;
                case 9044:
                    handler = new MCSilbyC();
                    break;
                case 9045:
                    handler = new MCBbyC();
                    break;
                case 9046:
                    handler = new MCDerivebyHed();
                    break;
                case 9047:
                    handler = new MCDerivebyD();
                    break;
                case 9049:
                    handler = new MCPbyD();
                    break;
                case 9032:
                    handler = new MCFbyA();
                    break;
                // An id without a case lands here and leaves handler as it was: null on a fresh
                // SkillControl, or the object from the last Init that matched. No exception is
                // raised, so Init alone does not tell the caller that the id was unknown.
                default:
                    break;
            }
        }
    }
}
