/*
 * Client logic that requests the ChangeStronger data from the server, deserializes the replies,
 * and either broadcasts them through MsgDispatch or keeps the latest button state for
 * GetStrongerBtn. Three global config strings, each written as key;value|key;value, are parsed on
 * first use into cached arrays. One array maps player level to a recommended power, and two map
 * power percentages to score and comment texts. GetScore ties these together: it divides the
 * character's power by GetRecommendPower's result and looks the percentage up in the score bands.
 * Page rows are filtered from the BecomeStrong_info table into one list that is reused on every
 * call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using AllaNor;
using ChangeStronger;

namespace LogicLibrary
{
    public class ChangeStrongerLogic : ModelBase
    {
        /// <summary>
        /// Global config entry holding the score bands; GetScore divides its keys by 100 before
        /// comparing them to a percentage, so 6000 stands for 60 percent.
        /// </summary>
        public const string BECOMESTRONG_SCORE_CONFIG = "BECOMESTRONG_SCORE_CONFIG";//评分配置
        /// <summary>
        /// Global config entry holding level;power pairs, parsed by GetRecommendPower.
        /// </summary>
        public const string BECOMESTRONG_POWER_CONFIG = "BECOMESTRONG_POWER_CONFIG";//推荐战力配置
        /// <summary>
        /// Global config entry holding threshold;text pairs, parsed by GetStateStr with the same
        /// divide-by-100 rule as the score bands.
        /// </summary>
        public const string BECOMESTRONG_COMMENT_CONFIG = "BECOMESTRONG_COMMENT_CONFIG";//评价配置

        /// <summary>
        /// Message key under which UpdateChangeStrongerAllData broadcasts the deserialized server
        /// data to listeners.
        /// </summary>
        public const string ChangeStrongerAllData = "ChangeStrongerLogic_ChangeStrongeAllData";

        public const string ProtoName = "ChangeStronger";     


        /// <summary>
        /// Arrays parsed from config on first use; each stays null while its config entry is
        /// missing, so parsing is tried again on every later call until the entry exists.
        /// </summary>
        DBVectorL2[] powerArr;//推荐战力
        DBVector2S[] scoreArr;//评分
        DBVector2S[] commentArr;//评价

        /// <summary>
        /// Single list reused by GetPageItemsDB; it is cleared on each call, so a list returned
        /// earlier changes when that method runs again.
        /// </summary>
        List<BecomeStrong_infoDB> retInfoList = new List<BecomeStrong_infoDB>();//页签与按钮状态

        /// <summary>
        /// Latest button state received from the server; it stays null until
        /// UpdateChangeStrongerBtn has run once.
        /// </summary>
        S_C_SendChangeStrongerButton StrongerButton;//变强按钮

        /// <summary>
        /// 发送获取变强数据请求
        /// </summary>
        public void SendGetAllDataRequest()
        {
            LoggerHelper.Info("发送变强数据请求", null, true);

            // Sends command 100 with an empty body under the ChangeStronger proto name.
            Global.mInterClient.LuaMsg(ProtoName, 100, "");

        }

        /// <summary>
        /// 更新变强数据
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateChangeStrongerAllData(Stream cmd)
        {
            LoggerHelper.Info("变强数据请求返回", null, true);

            S_C_ChangeStrongeData data = Global.ProtoDeserialize<S_C_ChangeStrongeData>(cmd);

            // The data is broadcast and not stored, so only listeners registered at this moment
            // receive it.
            MsgDispatch.SendMsg(ChangeStrongerAllData, data);

        }

        public void UpdateChangeStrongerBtn(Stream cmd)
        {
            S_C_SendChangeStrongerButton data = Global.ProtoDeserialize<S_C_SendChangeStrongerButton>(cmd);

            // This reply is stored and not broadcast; readers fetch it through GetStrongerBtn.
            StrongerButton = data;
        }

        /// <summary>
        /// 获取分数
        /// </summary>
        public string GetScore()
        {
            // Without a client or main character there is no power to measure, so an empty string
            // is returned and the score config is not parsed.
            if (Global.mInterClient != null && !ReferenceEquals(Global.mInterClient.mMainCharacter, null))
            {
                string score = "";
                long allvalue = Global.mInterClient.mMainCharacter.mAllce;//战力
                long RecommendPower = GetRecommendPower();                
                // Power as a whole percentage of the recommended power, truncated toward zero:
                // 4000 of 5000 gives 80.
                int percent = (int)(((float)allvalue / (float)RecommendPower) * 100) ;//战力百分比

                if(ReferenceEquals(scoreArr, null))
                {
                    global_configDB db = JsonDB.Get_global_configDB(BECOMESTRONG_SCORE_CONFIG);
                    if (!ReferenceEquals(db, null))
                    {
                        string[] strArr = db._var.Split('|');
                        if (strArr.Length > 0)
                        {
                            scoreArr = new DBVector2S[strArr.Length];
                            for (int i = 0; i < strArr.Length; ++i)
                            {
                                string[] strValueArr = strArr[i].Split(';');
                                // An entry without exactly one ';' becomes key 0 with empty text
                                // instead of being dropped, so array positions keep the config
                                // order.
                                if (strValueArr.Length == 2)
                                {
                                    scoreArr[i]._key = strValueArr[0].AFToInt(0);
                                    scoreArr[i]._value = strValueArr[1];
                                }
                                else
                                {
                                    scoreArr[i]._key = 0;
                                    scoreArr[i]._value = "";
                                }
                            }
                        }
                    }
                }
                if (!ReferenceEquals(scoreArr, null))
                {
                    if (scoreArr.Length > 0)
                    {
                        // Band keys use integer division by 100, so key 6000 means 60 percent; a
                        // percentage below the first band gets the first band's text.
                        if (percent >= (scoreArr[0]._key / 100))
                        {
                            // Walks the bands assuming ascending keys. A band is skipped while the
                            // next key is also reached, the search stops at the first band whose
                            // next key is not reached, and otherwise it falls back to the last
                            // band. With keys 0, 6000, 9000 and percent 80, band 0 is skipped,
                            // band 1 matches because 80 < 90, and band 1's text is returned.
                            for (int k = 0; k < scoreArr.Length; ++k)
                            {
                                int index = k + 1;
                                if (scoreArr.Length > index)
                                {
                                    if (percent >= (scoreArr[k]._key / 100) && percent >= (scoreArr[index]._key / 100))
                                        continue;
                                    if (percent >= (scoreArr[k]._key / 100) && percent < (scoreArr[index]._key / 100))
                                    {
                                        score = scoreArr[k]._value;
                                        break;
                                    }
                                }
                                else
                                {
                                    score = scoreArr[k]._value;
                                }
                            }
                        }
                        else
                        {
                            score = scoreArr[0]._value;
                        }
                    }
                    else
                    {
                        score = "";
                    }
                }
                return score;
            }
            return "";
        }

        /// <summary>
        /// 获取推荐战力
        /// </summary>
        /// <returns></returns>
        public long GetRecommendPower()
        {
            if (Global.mInterClient != null && !ReferenceEquals(Global.mInterClient.mMainCharacter, null))
            {
                long retPower = 0;//推荐战力
                int mlevel = Global.mInterClient.mMainCharacter.mLevel;//玩家等级

                // Power bands are read as level;power pairs with a 64-bit power; a malformed entry
                // becomes 0;0.
                if (ReferenceEquals(powerArr, null))
                {
                    global_configDB db = JsonDB.Get_global_configDB(BECOMESTRONG_POWER_CONFIG);
                    if (!ReferenceEquals(db, null))
                    {
                        string[] strArr = db._var.Split('|');
                        if (strArr.Length > 0)
                        {
                            powerArr = new DBVectorL2[strArr.Length];
                            for (int i = 0; i < strArr.Length; ++i)
                            {
                                string[] strValueArr = strArr[i].Split(';');
                                if (strValueArr.Length == 2)
                                {
                                    powerArr[i]._key = strValueArr[0].AFToInt(0);
                                    powerArr[i]._value = strValueArr[1].AFToInt64(0);
                                }
                                else
                                {
                                    powerArr[i]._key = 0;
                                    powerArr[i]._value = 0;
                                }
                            }
                        }
                    }
                }
                if (!ReferenceEquals(powerArr, null))
                {
                    if (powerArr.Length > 0)
                    {
                        // Levels below the first band's level get the first band's power; keys
                        // here are compared directly, without dividing by 100.
                        if (mlevel >= powerArr[0]._key)
                        {
                            // Same band walk as GetScore: with bands 1;1000|30;5000|60;20000,
                            // level 45 returns 5000, level 70 reaches the last band and returns
                            // 20000, and level 0 returns 1000.
                            for (int k = 0; k < powerArr.Length; ++k)
                            {
                                int index = k + 1;
                                if (powerArr.Length > index)
                                {
                                    if (mlevel >= powerArr[k]._key && mlevel >= powerArr[index]._key)
                                        continue;
                                    if (mlevel >= powerArr[k]._key && mlevel < powerArr[index]._key)
                                    {
                                        retPower = powerArr[k]._value;
                                        break;
                                    }
                                }
                                else
                                {
                                    retPower = powerArr[k]._value;
                                }
                            }
                        }
                        else
                        {
                            retPower = powerArr[0]._value;
                        }
                    }
                    else
                    {
                        retPower = 0;
                    }
                }
                // Stays 0 when the config entry is missing.
                return retPower;
            }
            return 0;
        }

        /// <summary>
        /// 获取状态
        /// </summary>
        /// <param name="percent"></param>
        /// <returns></returns>
        public string GetStateStr(int percent)
        {
            // Only the main character's presence is checked here; the percentage itself comes from
            // the caller.
            if (Global.mInterClient != null && !ReferenceEquals(Global.mInterClient.mMainCharacter, null))
            {
                string retStr = "";//状态
                if (ReferenceEquals(commentArr, null))
                {
                    global_configDB db = JsonDB.Get_global_configDB(BECOMESTRONG_COMMENT_CONFIG);
                    if (!ReferenceEquals(db, null))
                    {
                        string[] strArr = db._var.Split('|');
                        if (strArr.Length > 0)
                        {
                            commentArr = new DBVector2S[strArr.Length];
                            for (int i = 0; i < strArr.Length; ++i)
                            {
                                string[] strValueArr = strArr[i].Split(';');
                                if (strValueArr.Length == 2)
                                {
                                    commentArr[i]._key = strValueArr[0].AFToInt(0);
                                    commentArr[i]._value = strValueArr[1];
                                }
                                else
                                {
                                    commentArr[i]._key = 0;
                                    commentArr[i]._value = "";
                                }
                            }
                        }
                    }
                }
                if (!ReferenceEquals(commentArr, null))
                {
                    if (commentArr.Length > 0)
                    {
                        // Thresholds use the same integer division by 100 as the score bands, and
                        // a percentage below the first threshold gets the first text.
                        if (percent >= (commentArr[0]._key / 100))
                        {
                            for (int k = 0; k < commentArr.Length; ++k)
                            {
                                int index = k + 1;
                                if (commentArr.Length > index)
                                {
                                    if (percent >= (commentArr[k]._key / 100) && percent >= (commentArr[index]._key / 100))
                                        continue;
                                    // A match here returns the text of the following entry. With
                                    // thresholds 0, 6000, 9000, percent 50 returns the second
                                    // text, while percent 80 and percent 95 both return the third
                                    // text.
                                    if (percent >= (commentArr[k]._key / 100) && percent < (commentArr[index]._key / 100))
                                    {
                                        retStr = commentArr[index]._value;
                                        break;
                                    }
                                }
                                else
                                {
                                    retStr = commentArr[k]._value;
                                }
                            }
                        }
                        else
                        {
                            retStr = commentArr[0]._value;
                        }
                    }
                    else
                    {
                        retStr = "";
                    }
                }
                return retStr;
            }
            return "";
        }

        /// <summary>
        /// 获取当前等级提升上限
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public int GetMaxPower(BecomeStrong_infoDB db)
        {
            // Reads the _maxconfig level bands stored on the table row itself, so nothing is
            // cached; a null row, a missing character or an empty band list yields 0.
            if (!ReferenceEquals(db, null) && Global.mInterClient != null && !ReferenceEquals(Global.mInterClient.mMainCharacter, null))
            {
                if (db._maxconfig.Length > 0)
                {
                    int mlevel = Global.mInterClient.mMainCharacter.mLevel;//玩家等级
                    int retPower = 0;
                    // Same band walk as GetRecommendPower, keyed on the player's level, returning
                    // the band's int value.
                    if (mlevel >= db._maxconfig[0]._key)
                    {
                        for (int k = 0; k < db._maxconfig.Length; ++k)
                        {
                            int index = k + 1;
                            if (db._maxconfig.Length > index)
                            {
                                if (mlevel >= db._maxconfig[k]._key && mlevel >= db._maxconfig[index]._key)
                                    continue;
                                if (mlevel >= db._maxconfig[k]._key && mlevel < db._maxconfig[index]._key)
                                {
                                    retPower = db._maxconfig[k]._value;
                                    break;
                                }
                            }
                            else
                            {
                                retPower = db._maxconfig[k]._value;
                            }
                        }
                    }
                    else
                    {
                        retPower = db._maxconfig[0]._value;
                    }
                    return retPower;
                }
                else
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// 获取页签DB数据
        /// </summary>
        /// <param name="pageType"></param>
        /// <returns></returns>
        public List<BecomeStrong_infoDB> GetPageItemsDB(int pageType)
        {
            // Rows are matched on _page and added in the dictionary's enumeration order.
            retInfoList.Clear();
            foreach (var item in JsonDB.BecomeStrong_infoDBDict)
            {
                if(item.Value._page == pageType)
                {
                    retInfoList.Add(item.Value);
                }
            }
            return retInfoList;
        }

        /// <summary>
        /// 获取变强按钮状态
        /// </summary>
        /// <returns></returns>
        public S_C_SendChangeStrongerButton GetStrongerBtn()
        {
            return StrongerButton;
        }

    }
}
