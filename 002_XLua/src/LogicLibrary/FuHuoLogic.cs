/*
 * Drives the death and revival panel. SaveData stores the server's revival snapshot, and InitData
 * binds this object's handlers to a FuHuoData view once. Each AFUIInit call resets the costs,
 * starts a real-time countdown and fills the free-or-paid cost display from that snapshot, then
 * clears the snapshot. The button handlers send a revival request type through
 * Global.mInterClient.Relive. When the countdown reaches zero, it sends the same request as the
 * back-to-city button. The costs that SettingShowInfo fills in are what the revival buttons later
 * check against the player's currency.
 */
using System;
using System.Collections.Generic;
using XLua;
using DeathRelive;
using System.IO;
using System.Collections;
using UnityEngine;

namespace LogicLibrary
{
    [Hotfix]
    public partial class FuHuoLogic : ModelBase
    {
        /// <summary>
        /// Seconds left, shared by three methods: AFUIInit sets it, CountTime shows and decrements
        /// it, and Close zeroes it.
        /// </summary>
        private int mTime = 0;//倒计时
        private FuHuoData Data;
        /// <summary>
        /// Latest server snapshot from SaveData; SettingShowInfo consumes it and sets it to null.
        /// </summary>
        private DeathRelive.S_C_DeathLifeInfo dataInfo;

        public const int fuHuoId_1 = 101;//原地复活
        public const int fuHuoId_2 = 102;//战神殿复活

        /// <summary>
        /// These stay 0 unless SettingShowInfo parses a paid price, so ReliveTip does nothing for a
        /// free revival.
        /// </summary>
        private int fuHuoMoneyId_1 = 0;//原地复活消耗的钻石或元宝,走功能表开启类型
        private int fuHuoMoneyNum_1 = 0;//原地复活消耗的钻石或元宝数量
        private int fuHuoMoneyId_2 = 0;//战神殿复活消耗的钻石或元宝,走功能表开启类型
        private int fuHuoMoneyNum_2 = 0;//战神殿复活消耗的钻石或元宝数量

        public void SaveData(Stream cmd)
        {
            // A failed decode is swallowed and leaves the previous snapshot in place.
            try
            {
                dataInfo = Global.ProtoDeserialize<DeathRelive.S_C_DeathLifeInfo>(cmd);
            }
            catch
            {

            }
        }

        public void InitData(object param)
        {
            // Uses Unity's implicit bool on the view, so handlers are bound only on the first
            // call; later params are ignored while the view still exists.
            if (!Data)
            {
                Data = (FuHuoData)param;

                //Button click 监听注册
                Data.LogicAFUIInit = AFUIInit;//界面初始化
                Data.LogicFunction_Click = Function_Click;//打开系统界面
                Data.LogicNowRevival = NowRevival;//原地复活
                Data.LogicBackCityRevival = BackCityRevival;//返回城镇
                Data.LogicZhanShenRevival = ZhanShenRevival;//战神殿复活
                Data.LogicChunGeFuTi = ChunGeFuTi;//纯歌复体
                Data.LogicClose = Close;//界面关闭
            }
        }

        private void AFUIInit(object param)
        {
            try
            {
                // Costs are cleared first so that a price from an earlier death is not checked
                // when the new snapshot marks the revival as free.
                fuHuoMoneyId_1 = 0;
                fuHuoMoneyNum_1 = 0;
                fuHuoMoneyId_2 = 0;
                fuHuoMoneyNum_2 = 0;
                mTime = 60;

                Data.fuHuoTitle3_lbl.text = Global.GetGlobalConfig("FuHuoAttrUp");
                string fuHuoOtherInfo = Global.GetGlobalConfig("FuHuoOtherInfo");
                int tempInt;
                // The config value replaces the 60-second default only when it parses as an
                // integer; for example, "30" gives a 30-second countdown.
                if (!string.IsNullOrEmpty(fuHuoOtherInfo) && int.TryParse(fuHuoOtherInfo, out tempInt))
                {
                    mTime = tempInt;//死亡复活倒计时
                }

                //获取原地复活和战神殿复活次数
                //每日免费次数
                int num1 = 10;
                // These defaults feed the tip when a death_relive row is missing.
                int num2 = 5;
                death_reliveDB death_ReliveDB_1 = JsonDB.Get_death_reliveDB(FuHuoLogic.fuHuoId_1);
                if (death_ReliveDB_1 != null)
                {
                    num1 = death_ReliveDB_1._free_num;
                }
                death_reliveDB death_ReliveDB_2 = JsonDB.Get_death_reliveDB(FuHuoLogic.fuHuoId_2);
                if (death_ReliveDB_2 != null)
                {
                    num2 = death_ReliveDB_2._free_num;
                }

                Data.fuHuoTimeTip_lbl.text = Global.GetTip("FuHuoTimesTip", num1, num2);

                this.Data.mObj.gameObject.AFShow();

                // Both coroutines run on the view's MonoBehaviour, so they stop if that object is
                // destroyed.
                Data.StartCoroutine(CountTime());
                Data.StartCoroutine(CheckFunction());

                SettingShowInfo();
            }
            catch
            {

            }

            // This is outside the try, so the layer is set even if an earlier step threw.
            Global.SetLayer(this.Data.gameObject, "DIE");
        }

        private void Close(object param)
        {
            try
            {
                // Zeroing the time and hiding the panel ends CountTime at its next activeSelf
                // check, without the timeout request being sent.
                mTime = 0;
                this.Data.mObj.gameObject.AFHide();
            }
            catch
            {
            }
        }

        private void SettingShowInfo()
        {
            try
            {
                // Hidden by default; only a snapshot can show it again, through bFreeRelife.
                this.Data.down_go.AFHide();

                if (this.dataInfo != null)
                {
                    this.Data.down_go.SetActive(this.dataInfo.bFreeRelife);
                    // Each entry updates the column for its type: 101 drives the second column and
                    // 102 the third. Any other type id is skipped.
                    for (int i = 0; i < this.dataInfo.DeathLifgeList.Count; i++)
                    {
                        DeathLifeInfo dli = this.dataInfo.DeathLifgeList[i];
                        LoggerHelper.Debug("死亡复活==数据==" + "类型==" + dli.nDeathTypeId + "==nRemainFreeNum==" + dli.nRemainFreeNum + "==nUsedNum==" + dli.nUsedNum);
                        if (dli.nDeathTypeId == FuHuoLogic.fuHuoId_1)
                        {
                            if (dli.nRemainFreeNum > 0)
                            {
                                this.Data.costInfos2_go.AFHide();
                                this.Data.fuHuoFree2_lbl.gameObject.AFShow();
                                this.Data.fuHuoTimes2_lbl.text = "";
                            }
                            else
                            {
                                this.Data.fuHuoFree2_lbl.gameObject.AFHide();

                                // _price holds one "id;count" tier per paid use, separated by '|'.
                                // nUsedNum picks the tier, and uses past the last tier keep the
                                // last price. For example, "1;10|1;20|1;50" with nUsedNum 1 gives
                                // id "1" and 20, while nUsedNum 7 gives 50.
                                string[] arr1 = JsonDB.Get_death_reliveDB(FuHuoLogic.fuHuoId_1)._price.Split('|');

                                string tempNum = "";
                                string tempId = "";
                                LoggerHelper.Debug("复活已使用次数==" + dli.nUsedNum);
                                if (dli.nUsedNum < arr1.Length)
                                {
                                    string[] arr2 = arr1[dli.nUsedNum].Split(';');
                                    tempId = arr2[0];
                                    this.Data.goldNum2_lbl.text = arr2[1];
                                    tempNum = arr2[1];
                                }
                                else
                                {
                                    string[] arr2 = arr1[arr1.Length - 1].Split(';');
                                    tempId = arr2[0];
                                    this.Data.goldNum2_lbl.text = arr2[1];
                                    tempNum = arr2[1];
                                }

                                this.Data.costInfos2_go.AFShow();
                                this.Data.fuHuoTimes2_lbl.text = "";
                                // The used-count tip appears only after at least one paid use.
                                if (dli.nUsedNum > 0)
                                {
                                    this.Data.fuHuoTimes2_lbl.text = Global.GetTip("FuHuo_TimesTip", dli.nUsedNum);
                                }

                                ShowCostIcon(this.Data.goldIcon2_spr, this.Data.goldIcon2_tex, tempId);

                                int temp_id;
                                int temp_num;
                                // Cost fields change only when both parts parse as integers;
                                // otherwise they keep the zeros set in AFUIInit.
                                if (int.TryParse(tempId, out temp_id) && int.TryParse(tempNum, out temp_num))
                                {
                                    this.fuHuoMoneyId_1 = temp_id;
                                    this.fuHuoMoneyNum_1 = temp_num;
                                }
                            }
                        }
                        else if (dli.nDeathTypeId == FuHuoLogic.fuHuoId_2)
                        {
                            if (dli.nRemainFreeNum > 0)
                            {
                                this.Data.costInfos3_go.AFHide();
                                this.Data.fuHuoFree3_lbl.gameObject.AFShow();
                                this.Data.fuHuoTimes3_lbl.text = "";
                            }
                            else
                            {
                                this.Data.fuHuoFree3_lbl.gameObject.AFHide();

                                // Same tier lookup as for type 101, filling the third column and
                                // the second pair of cost fields.
                                string[] arr1 = JsonDB.Get_death_reliveDB(FuHuoLogic.fuHuoId_2)._price.Split('|');

                                string tempNum = "";
                                string tempId = "";
                                if (dli.nUsedNum < arr1.Length)
                                {
                                    string[] arr2 = arr1[dli.nUsedNum].Split(';');
                                    tempId = arr2[0];
                                    this.Data.goldNum3_lbl.text = arr2[1];
                                    tempNum = arr2[1];
                                }
                                else
                                {
                                    string[] arr2 = arr1[arr1.Length - 1].Split(';');
                                    tempId = arr2[0];
                                    this.Data.goldNum3_lbl.text = arr2[1];
                                    tempNum = arr2[1];
                                }
                                this.Data.costInfos3_go.AFShow();
                                this.Data.fuHuoTimes3_lbl.text = "";
                                if (dli.nUsedNum > 0)
                                {
                                    this.Data.fuHuoTimes3_lbl.text = Global.GetTip("FuHuo_TimesTip", dli.nUsedNum);
                                }

                                ShowCostIcon(this.Data.goldIcon3_spr, this.Data.goldIcon3_tex, tempId);

                                int temp_id;
                                int temp_num;
                                if (int.TryParse(tempId, out temp_id) && int.TryParse(tempNum, out temp_num))
                                {
                                    this.fuHuoMoneyId_2 = temp_id;
                                    this.fuHuoMoneyNum_2 = temp_num;
                                }
                            }
                        }

                    }
                    // Clearing the snapshot means a later AFUIInit without a fresh SaveData logs
                    // the empty-data message, keeps down_go hidden and leaves the cost labels as
                    // they were.
                    this.dataInfo = null;

                }
                else
                {
                    LoggerHelper.Debug("死亡复活==数据==为空");
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Prefers a sprite of that name from the atlas. Otherwise it loads a texture from the
        /// goods icon path plus the id, shows that instead and clears the sprite, so only one icon
        /// is visible.
        /// </summary>
        private void ShowCostIcon(UISprite costSpr, UITexture costTex, string nameIcon)
        {
            if (costSpr.atlas != null && costSpr.atlas.GetSprite(nameIcon) != null)
            {
                costSpr.spriteName = nameIcon;
                costTex.gameObject.AFHide();
            }
            else
            {
                UITextureParam uiParam = new UITextureParam(costTex.gameObject);
                uiParam.texturePath = AssetsManager.data_GoodIconPath + nameIcon;
                uiParam.texture = costTex;
                UITextureManager.Instance.LoadTexture(uiParam, true);
                costTex.gameObject.AFShow();
                costSpr.spriteName = "";
            }
        }

        /// <summary>
        /// Only warns: it alerts with the currency name when the cost is positive and the held
        /// amount is smaller. The held amount comes from CurrencyNumDic, falling back to counting
        /// bag items with that id. No alert appears if the id has no itemdef row.
        /// </summary>
        private void ReliveTip(int moneyId, int costMoney = 0)
        {
            if (costMoney > 0)
            {
                int ownedNum;
                if (!Global.mInterClient.CurrencyNumDic.TryGetValue(moneyId, out ownedNum))
                {
                    ownedNum = ItemUtil.CountItemNumber(moneyId);
                }
                if (ownedNum < costMoney)
                {
                    itemdefDB itemDB = JsonDB.Get_itemdefDB(moneyId);
                    if (itemDB != null)
                    {
                        string moneyName = itemDB._name;
                        Global.Alert(Global.GetTip("Relive_MoneyTip", moneyName));
                    }
                }
            }
        }

        private void SetCostType()
        {
            try
            {
                bool hasItem_1240 = false;
                if (Global.mInterClient && Global.mInterClient.BagItemNumDic != null && Global.mInterClient.BagItemNumDic.ContainsKey(1240))
                {
                    hasItem_1240 = true;
                }
            }
            catch
            {
            }
        }

        IEnumerator CheckFunction()
        {
            yield return 1;
        }

        private void SetDieDate(string msg)
        {
            try
            {
                msg = msg.Replace("||", "");
                string tempMsg = "";
                if (!string.IsNullOrEmpty(msg))
                {
                    string[] tempArr1 = msg.Split('?');

                    if (tempArr1.Length > 0)
                    {
                        tempMsg = tempArr1[0];
                    }

                    if (string.IsNullOrEmpty(tempMsg))
                    {
                        tempMsg = Global.GetTip("F_H_L_11000");
                    }

                    if (tempArr1.Length > 1 && !string.IsNullOrEmpty(tempArr1[1]) && tempArr1[1].Contains("_"))
                    {
                        string[] tempArr2 = tempArr1[1].Split('_');
                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Shows the remaining seconds each tick and waits one real-time second, so a paused
        /// timeScale does not stop it. With mTime 60 it displays 60 down to 0, then sends request
        /// type 100 and stops. It exits quietly once the view is gone or hidden.
        /// </summary>
        IEnumerator CountTime()
        {
            while (this.Data && this.Data.mObj.gameObject.activeSelf)
            {
                this.Data.countdownFont.text = mTime.ToString();
                if (mTime < 1)
                {
                    SendMsg(100);
                    yield break;
                }
                mTime--;
                yield return new WaitForSecondsRealtime(1.0f);
            }
        }


        /// <summary>
        /// Any exception from the client call is swallowed; cost defaults to 0.
        /// </summary>
        private void SendMsg(int type, int cost = 0)
        {
            try
            {
                LoggerHelper.Debug("复活页面==复活类型==" + type);
                Global.mInterClient.Relive(type, cost);
            }
            catch
            {

            }
        }

        private void Function_Click(object param)
        {
            this.ButtonSound();

            try
            {
                // The clicked button's GameObject name carries the system id to open.
                int temp_id = AFUtil.ParseInt(((GameObject)param).name);
                SystemOpenUtil.OpenPanel(temp_id);
            }
            catch
            {

            }
        }

        private void NowRevival(object param)
        {
            LoggerHelper.Debug("复活提示==原地复活==复活限制等级==" + Global.mInterClient.mInpositionReliveLevel);

            try
            {
                // Type 101 is requested only when the character's level reaches
                // mInpositionReliveLevel; otherwise an alert shows the required level.
                if (Global.mInterClient.mMainCharacter.mLevel >= Global.mInterClient.mInpositionReliveLevel)
                {
                    SendMsg(FuHuoLogic.fuHuoId_1, 100);
                    // The currency check runs after the request is sent, so it only adds a local
                    // warning.
                    ReliveTip(fuHuoMoneyId_1, fuHuoMoneyNum_1);
                }
                else
                {
                    Global.Alert(Global.GetTip("F_H_L_11001", Global.mInterClient.mInpositionReliveLevel));
                }
            }
            catch { }
        }

        private void BackCityRevival(object param)
        {
            // Same request type the countdown sends on timeout.
            SendMsg(100);
        }

        private void ZhanShenRevival(object param)
        {
            // Unlike NowRevival, this has no level gate.
            SendMsg(FuHuoLogic.fuHuoId_2);
            ReliveTip(fuHuoMoneyId_2, fuHuoMoneyNum_2);
        }

        private void ChunGeFuTi(object param)
        {
            // Sends type 103 with the default zero cost.
            SendMsg(103);
        }

        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}
