/*
 * Holds the numeric ids of ranking chart types and two lookups for a ranking view. GetNameNum
 * turns a base chart id plus a country number from 1 to 4 into that country's own chart id.
 * GetQiSprite picks a flag sprite name for the top three ranks. Most ids run from 100 to 158, and
 * a few sit in the 10000s.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using ProtoTable;

namespace UI
{
    /// <summary>
    /// All members are static, and the ids are compile-time constants, so code that uses them keeps
    /// the old values until it is rebuilt. Four sets of five ids, the unsuffixed set and the _2, _3
    /// and _4 sets, are the per-country versions of the own-country combat, guarder, today guarder,
    /// old guarder and country faction charts; GetNameNum chooses among them. CHART_TYPE_Athletics
    /// and CHART_TYPE_HistoryProtectFlowerr both have the value 128, so a switch on the value
    /// treats them as one.
    /// </summary>
    public class Ranking3DUtil
    {
        /// <summary>
        /// 答题排名
        /// </summary>
        public const int CHART_TYPE_DATI = 131;
        /// <summary>
        /// 点赞排行
        /// </summary>
        public const int CHART_TYPE_OFFICIAL = 149;
        /// <summary>
        /// 结缘密友
        /// </summary>
        public const int CHART_TYPE_MATE = 152;
        /// <summary>
        /// 美人颜值
        /// </summary>
        public const int CHART_TYPE_STAR = 150;
        /// <summary>
        /// 太上天元榜
        /// </summary>
        public const int CHART_TYPE_LEVEL_ALL = 100;
        /// <summary>
        /// 战力榜
        /// </summary>
        public const int CHART_TYPE_ComatEffectiveness = 101;
        /// <summary>
        /// 境界排名
        /// </summary>
        public const int CHART_TYPE_Realm = 103;
        /// <summary>
        /// 战骨排名
        /// </summary>
        public const int CHART_TYPE_Vein = 104;
        /// <summary>
        /// 神兽排名
        /// </summary>
        public const int CHART_TYPE_MOUNT_CE = 102;
        /// <summary>
        /// 神图排名
        /// </summary>
        public const int CHART_TYPE_Card = 105;
        /// <summary>
        /// 美人排名
        /// </summary>
        public const int CHART_TYPE_MeiRen_CE = 106;
        /// <summary>
        /// 魅力排名
        /// </summary>
        public const int CHART_TYPE_CHARM = 107;
        /// <summary>
        /// 灵摄天瞳
        /// </summary>
        public const int CHART_TYPE_TalismanLevel = 108;
        /// <summary>
        /// 御剑排名
        /// </summary>
        public const int CHART_TYPE_ForceLevel = 109;
        /// <summary>
        /// 成就榜
        /// </summary>
        public const int CHART_TYPE_Achievement = 110;
        /// <summary>
        /// 过关斩将
        /// </summary>
        public const int CHART_TYPE_GuoGuanZhanJiang = 111;
        /// <summary>
        /// 炮王榜
        /// </summary>
        public const int CHART_TYPE_BUSTER = 112;
        /// <summary>
        /// 浴火修罗榜
        /// </summary>
        public const int CHART_TYPE_TodayRed = 113;
        /// <summary>
        /// 诛心屠神榜
        /// </summary>
        public const int CHART_TYPE_OverallRed = 114;
        /// <summary>
        /// 综合实力
        /// </summary>
        public const int CHART_TYPE_ComprehensiveStrength = 115;
        /// <summary>
        /// 宿命的对决
        /// </summary>
        public const int CHART_TYPE_Destiny = 116;
        /// <summary>
        /// 国战风云榜
        /// </summary>
        public const int CHART_TYPE_CountryCombat = 117;
        /// <summary>
        /// 本国风云榜
        /// </summary>
        public const int CHART_TYPE_OwnCountryCombat = 118;
        /// <summary>
        /// 将运榜
        /// </summary>
        public const int CHART_TYPE_Guarder = 119;
        /// <summary>
        /// 今日将运榜
        /// </summary>
        public const int CHART_TYPE_RTodayGuarder = 120;
        /// <summary>
        /// 历史将运榜
        /// </summary>
        public const int CHART_TYPE_OldGuarder = 10020;
        /// <summary>
        /// 世界战力榜
        /// </summary>
        public const int CHART_TYPE_WorldFaction = 121;
        /// <summary>
        /// 本国战力榜
        /// </summary>
        public const int CHART_TYPE_CountryFaction = 122;


        /// <summary>
        /// 竞技榜
        /// </summary>
        public const int CHART_TYPE_Athletics = 128;
        /// <summary>
        /// 本国风云榜
        /// </summary>
        public const int CHART_TYPE_OwnCountryCombat_2 = 132;
        /// <summary>
        /// 将运榜
        /// </summary>
        public const int CHART_TYPE_Guarder_2 = 133;
        /// <summary>
        /// 今日将运榜
        /// </summary>
        public const int CHART_TYPE_RTodayGuarder_2 = 134;
        /// <summary>
        /// 历史将运榜
        /// </summary>
        public const int CHART_TYPE_OldGuarder_2 = 10034;
        /// <summary>
        /// 本国战力榜
        /// </summary>
        public const int CHART_TYPE_CountryFaction_2 = 135;

        /// <summary>
        /// 本国风云榜
        /// </summary>
        public const int CHART_TYPE_OwnCountryCombat_3 = 136;
        /// <summary>
        /// 将运榜
        /// </summary>
        public const int CHART_TYPE_Guarder_3 = 137;
        /// <summary>
        /// 今日将运榜
        /// </summary>
        public const int CHART_TYPE_RTodayGuarder_3 = 138;
        /// <summary>
        /// 历史将运榜
        /// </summary>
        public const int CHART_TYPE_OldGuarder_3 = 10038;
        /// <summary>
        /// 本国战力榜
        /// </summary>
        public const int CHART_TYPE_CountryFaction_3 = 139;

        /// <summary>
        /// 本国风云榜
        /// </summary>
        public const int CHART_TYPE_OwnCountryCombat_4 = 140;
        /// <summary>
        /// 将运榜
        /// </summary>
        public const int CHART_TYPE_Guarder_4 = 141;
        /// <summary>
        /// 今日将运榜
        /// </summary>
        public const int CHART_TYPE_RTodayGuarder_4 = 142;
        /// <summary>
        /// 历史将运榜
        /// </summary>
        public const int CHART_TYPE_OldGuarder_4 = 10042;
        /// <summary>
        /// 本国战力榜
        /// </summary>
        public const int CHART_TYPE_CountryFaction_4 = 143;

        /// <summary>
        /// 前提国
        /// </summary>
        public const int CHART_TYPE_N1 = 144;
        /// <summary>
        /// 丹朝
        /// </summary>
        public const int CHART_TYPE_N2 = 145;
        /// <summary>
        /// 新仓
        /// </summary>
        public const int CHART_TYPE_N3 = 146;
        /// <summary>
        /// 禄国
        /// </summary>
        public const int CHART_TYPE_N4 = 147;

        /// <summary>
        /// 今日鲜花排行榜
        /// </summary>
        public const int CHART_TYPE_TodayFlower = 125;
        /// <summary>
        /// 历史鲜花排行榜
        /// </summary>
        public const int CHART_TYPE_HistoryFlower = 126;
        /// <summary>
        /// 昨日鲜花排行榜
        /// </summary>
        public const int CHART_TYPE_YesterdayFlower = 10025;

        /// <summary>
        /// 今日守护鲜花排行榜
        /// </summary>
        public const int CHART_TYPE_ProtectFlowerr = 127;
        /// <summary>
        /// 历史守护鲜花排行榜
        /// </summary>
        public const int CHART_TYPE_HistoryProtectFlowerr = 128;
        /// <summary>
        /// 昨日守护鲜花排行榜
        /// </summary>
        public const int CHART_TYPE_YesterdayProtectFlowerr = 10027;

        /// <summary>
        /// 今日国家主播排行榜
        /// </summary>
        public const int CHART_TYPE_TodayCountryAnchor = 129;
        /// <summary>
        /// 历史家国主播排行榜
        /// </summary>
        public const int CHART_TYPE_HistoryCountryAnchor = 130;
        /// <summary>
        /// 昨日家国主播排行榜
        /// </summary>
        public const int CHART_TYPE_YesterdayCountryAnchor = 10029;
        /// <summary>
        /// 赤壁排行榜
        /// </summary>
        public const int CHART_TYPE_ChiBi = 148;

        /// <summary>
        /// 灵兽排行榜
        /// </summary>
        public const int CHART_TYPE_PET = 123;
        /// <summary>
        /// 战神殿排行榜
        /// </summary>
        public const int CHART_TYPE_GODSTRENGTH = 153;

        /// <summary>
        /// 灵兽CE排行榜
        /// </summary>
        public const int CHART_TYPE_PET_CE = 154;
        /// <summary>
        /// 印记排行榜
        /// </summary>
        public const int CHART_TYPE_YINJI = 155;
        /// <summary>
        /// 魂环排行榜
        /// </summary>
        public const int CHART_TYPE_HUNHUAN = 156;
        /// <summary>
        /// 护盾排行榜
        /// </summary>
        public const int CHART_TYPE_HUDUN = 157;
        /// <summary>
        /// 灵兽祝福排行榜
        /// </summary>
        public const int CHART_TYPE_PETEmpowermen = 158;

        /// <summary>
        /// 获取标题
        /// </summary>
        /// <returns></returns>
        public static int GetNameNum(int _value, int _country)
        {
            // Stays 0 for any pair of id and country not handled below, so 0 is the "no mapping"
            // result.
            int number = 0;
            // The case labels are the country-1 ids written as literals: 118, 119, 120, 10020 and
            // 122 equal the unsuffixed OwnCountryCombat, Guarder, RTodayGuarder, OldGuarder and
            // CountryFaction constants. Changing one of those constants would not change which
            // case matches.
            switch (_value)
            {
                // Own-country combat: countries 1, 2, 3 and 4 map to 118, 132, 136 and 140.
                case 118:
                    // A country outside 1 to 4 matches no inner case and leaves number at 0; for
                    // example, GetNameNum(118, 5) returns 0.
                    switch (_country)
                    {
                        // Country 1 returns the input id itself, because the unsuffixed constant
                        // equals the case label.
                        case 1:
                            number = CHART_TYPE_OwnCountryCombat;
                            break;
                        case 2:
                            number = CHART_TYPE_OwnCountryCombat_2;
                            break;
                        case 3:
                            number = CHART_TYPE_OwnCountryCombat_3;
                            break;
                        case 4:
                            number = CHART_TYPE_OwnCountryCombat_4;
                            break;
                    }
                    // This break leaves the outer switch; C# does not allow falling through into
                    // the next case.
                    break;
                // Guarder chart: countries 1 to 4 map to 119, 133, 137 and 141, so GetNameNum(119,
                // 3) returns 137.
                case 119:
                    switch (_country)
                    {
                        case 1:
                            number = CHART_TYPE_Guarder;
                            break;
                        case 2:
                            number = CHART_TYPE_Guarder_2;
                            break;
                        case 3:
                            number = CHART_TYPE_Guarder_3;
                            break;
                        case 4:
                            number = CHART_TYPE_Guarder_4;
                            break;
                    }
                    break;
                // Today guarder: countries 1 to 4 map to 120, 134, 138 and 142.
                case 120:
                    switch (_country)
                    {
                        case 1:
                            number = CHART_TYPE_RTodayGuarder;
                            break;
                        case 2:
                            number = CHART_TYPE_RTodayGuarder_2;
                            break;
                        case 3:
                            number = CHART_TYPE_RTodayGuarder_3;
                            break;
                        case 4:
                            number = CHART_TYPE_RTodayGuarder_4;
                            break;
                    }
                    break;
                // Old guarder: countries 1 to 4 map to 10020, 10034, 10038 and 10042. Each is its
                // today-guarder id plus 9900, but each one is looked up here, not computed.
                case 10020:
                    switch (_country)
                    {
                        case 1:
                            number = CHART_TYPE_OldGuarder;
                            break;
                        case 2:
                            number = CHART_TYPE_OldGuarder_2;
                            break;
                        case 3:
                            number = CHART_TYPE_OldGuarder_3;
                            break;
                        case 4:
                            number = CHART_TYPE_OldGuarder_4;
                            break;
                    }
                    break;
                // Country faction: countries 1 to 4 map to 122, 135, 139 and 143.
                case 122:
                    switch (_country)
                    {
                        case 1:
                            number = CHART_TYPE_CountryFaction;
                            break;
                        case 2:
                            number = CHART_TYPE_CountryFaction_2;
                            break;
                        case 3:
                            number = CHART_TYPE_CountryFaction_3;
                            break;
                        case 4:
                            number = CHART_TYPE_CountryFaction_4;
                            break;
                    }
                    break;
                // The world faction id 121 has no per-country versions, so it returns 0 rather
                // than 121, unlike the country-1 cases that return their input.
                case 121:
                    break;
                // Every other id, such as the flower, anchor or pet charts, also gives 0.
                default:
                    break;
            }
            // An unsupported id and an unsupported country both come back as 0, so the caller
            // cannot tell them apart.
            return number;
        }

        /// <summary>
        /// 获取旗帜图
        /// </summary>
        public static string GetQiSprite(int rank)
        {
            // The lookup is by exact rank: only 1, 2 and 3 have sprite names, and 0, negative
            // ranks and 4 upward all fall to the default.
            switch (rank)
            {
                case 1:
                    return "img_phb_dymicon";
                case 2:
                    return "img_phb_demicon";
                case 3:
                    return "img_phb_dsmicon";
                default:
                    // The empty string stands for no flag, and callers receive it in place of a
                    // sprite name for any rank past third.
                    return string.Empty;
            }
        }
    }
}
