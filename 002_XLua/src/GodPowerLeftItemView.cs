/*
 * Drives one boss entry in a list. InitData looks up the boss's table rows and fills the name,
 * level and energy labels, then RefreshState decides which of the refresh marker, countdown and
 * relive button to show. The countdown coroutine runs on the shared UIMsgReceive instance and
 * decrements the boss info's nReliveTime in place each second. The relive button sends the relive
 * request directly when the stored day number matches today. Otherwise it first raises a confirm
 * window, whose checkbox can store today's day so later clicks skip the prompt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class GodPowerLeftItemView : MonoBehaviour
{
    public GameObject fuHuo_go;
    public GameObject itemClick_go;
    public UILabel bossName_lbl;
    public UILabel bossLv_lbl;
    public UILabel time_lbl;
    public UILabel needEnergy_lbl;
    public GameObject hasRefresh_go;
    /// <summary>
    /// Held by reference; CountTime decrements its nReliveTime, so the caller's object sees the
    /// countdown too.
    /// </summary>
    private GodPowerEquip.GodBossStu bossInfo;
    private GodPowerBossDB bossDB;
    private Coroutine countTimeCor;
    public const string GodPower_CheckFuHuo = "GodPower_CheckFuHuo";
    /// <summary>
    /// Set by the confirm window's checkbox callback and read only when the relive is confirmed.
    /// </summary>
    private bool isRefreshStarCheckSelect;

    private void AddUIListeners()
    {
        UIEventListener.Get(this.itemClick_go).onClick = new UIEventListener.VoidDelegate(this.ItemClick);
        UIEventListener.Get(this.fuHuo_go).onClick = new UIEventListener.VoidDelegate(this.FuHuoClick);
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
        // The coroutine belongs to UIMsgReceive.instance, not to this component, so destroying
        // this object does not stop it; it has to be stopped here.
        if (this.countTimeCor != null)
        {
            UIMsgReceive.instance.StopCoroutine(this.countTimeCor);
            this.countTimeCor = null;
        }
    }

    public void InitData(GodPowerEquip.GodBossStu info)
    {
        this.bossInfo = info;
        this.bossDB = JsonDB.Get_GodPowerBossDB(info.nBossId);
        if (this.bossDB != null)
        {
            this.bossName_lbl.text = this.bossDB._name;
            this.needEnergy_lbl.text = this.bossDB._killCostEnergy.ToString();
            mondefDB mdDB = JsonDB.Get_mondefDB(this.bossDB._bossId);
            if (mdDB != null)
            {
                // Overwrites the plain name set above, so the level suffix appears only when the
                // monster row exists.
                this.bossName_lbl.text = StringHelper.BuildString(new object[] { this.bossDB._name, "(", Global.GetTotalLevelString(mdDB._lvl, true, false, false), ")" });
            }
        }
        this.RefreshState();
    }

    private void RefreshState()
    {
        // Stops a countdown from an earlier InitData so repeated calls don't leave two countdowns
        // running.
        if (this.countTimeCor != null)
        {
            UIMsgReceive.instance.StopCoroutine(this.countTimeCor);
        }
        if (this.bossInfo != null)
        {
            // With nIsRefresh zero or below, the refresh marker shows and the relive button hides.
            // Otherwise the button may show and, if relive time remains, the countdown label
            // starts.
            if (this.bossInfo.nIsRefresh <= 0)
            {
                GameObjectExpand.AFHide(this.time_lbl.gameObject);
                GameObjectExpand.AFShow(this.hasRefresh_go);
                this.SettingFuHuoBtnState(false);
            }
            else
            {
                GameObjectExpand.AFHide(this.hasRefresh_go);
                this.SettingFuHuoBtnState(true);
                if (this.bossInfo.nReliveTime > 0)
                {
                    GameObjectExpand.AFShow(this.time_lbl.gameObject);
                    this.countTimeCor = UIMsgReceive.instance.StartCoroutine(this.CountTime());
                }
            }
        }
    }

    private IEnumerator CountTime()
    {
        // Shows the current value before each one-second wait, so a start of 2 displays 2, 1 and
        // 0; the value then drops to -1 and the loop ends.
        while (this.bossInfo != null && this.bossInfo.nReliveTime >= 0)
        {
            this.time_lbl.text = TimeFormatHelper.Second2Display(this.bossInfo.nReliveTime, true, true, true);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            this.bossInfo.nReliveTime--;
        }
        // Waits one more frame, then replaces the countdown text with a fixed tip.
        yield return 1;
        this.time_lbl.text = Global.GetTip("P&G_P_L_I&6", new object[0]);
    }

    private void SettingFuHuoBtnState(bool btnState = false)
    {
        string state = Global.GetGlobalConfig("GodPowerBossReliveOpenFlag", new object[0]);
        if (!string.IsNullOrEmpty(state))
        {
            // Only a config value of exactly "0" forces the button hidden; an empty or other value
            // leaves the requested state.
            if (btnState && (state == "0"))
            {
                btnState = false;
            }
        }
        this.fuHuo_go.SetActive(btnState);
    }

    private void OnClickFuHuo()
    {
        // The stored value is a day-of-year number, and the -1 default never equals one, so the
        // first click always shows the confirm window.
        if (this.GetCheckResult())
        {
            this.OkFuHuo();
        }
        else
        {
            TipParam param = new TipParam();
            param.Title = Global.GetTip("A_U_G_P_L_10119", new object[0]);
            string level = "";
            mondefDB mdDB = JsonDB.Get_mondefDB(this.bossDB._bossId);
            if (mdDB != null)
            {
                level = Global.GetTotalLevelString(mdDB._lvl, true, false, false);
            }
            int itemID = 19008;
            int openPanelTimesNeedItem = 0;
            string[] paramSplitInfoArr = null;
            // The relive cost holds an item id and, after a semicolon, a count. "123;5" gives item
            // 123 and count 5, while "123" gives count 0; unparsable parts keep the defaults.
            if (this.bossDB._reliveCost.Contains(";"))
            {
                paramSplitInfoArr = this.bossDB._reliveCost.Split(new char[] { ';' });
            }
            else
            {
                paramSplitInfoArr = new string[] { this.bossDB._reliveCost };
            }
            if (paramSplitInfoArr.Length > 0)
            {
                int iResult = 0;
                if (int.TryParse(paramSplitInfoArr[0], out iResult))
                {
                    itemID = iResult;
                }
            }
            if (paramSplitInfoArr.Length > 1)
            {
                int iResult = 0;
                if (int.TryParse(paramSplitInfoArr[1], out iResult))
                {
                    openPanelTimesNeedItem = iResult;
                }
            }
            string itemName = "";
            itemdefDB itemInfo = JsonDB.Get_itemdefDB(itemID);
            if (itemInfo != null)
            {
                itemName = itemInfo._name;
            }
            param.Text = Global.GetTip("GodPower_Tip_1", new object[] { StringHelper.BuildString(new object[] { openPanelTimesNeedItem, itemName }), this.bossDB._name, level });
            // The checkbox toggle and the confirm button are wired separately; OkFuHuo then saves
            // the day only if the box ended checked.
            param.GCallBack = new CommTipData.GouClick(this.SetRefreshStarSelectCheck);
            param.RCallBack = new CommTipData.ButtonClick(this.OkFuHuo);
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
        }
    }

    private bool GetCheckResult()
    {
        int v = this.GetRefreshCheckValue();
        return (v == DateTime.Now.DayOfYear);
    }

    private void SaveSelectResult()
    {
        if (this.isRefreshStarCheckSelect)
        {
            PlayerPrefs.SetInt(GodPower_CheckFuHuo, DateTime.Now.DayOfYear);
        }
    }

    private void OkFuHuo()
    {
        this.SaveSelectResult();
        this.RequestFuHuo();
    }

    private void RequestFuHuo()
    {
        GodPowerBossDB bossDbTmp = this.GetBossDB();
        if (bossDbTmp != null)
        {
            LoggerHelper.Debug("神力Boss==请求复活==nBossId-->" + bossDbTmp._bossId, null, false);
            GodPowerEquip.C_S_ReliveBoss sendClass = new GodPowerEquip.C_S_ReliveBoss();
            sendClass.nBossId = bossDbTmp._bossId;
            // Sends the boss table's _bossId, not the GodBossStu's nBossId that was used to find
            // the row.
            Global.SendLuaMsg<GodPowerEquip.C_S_ReliveBoss>("GodPowerEquip", 0xca, sendClass);
        }
        else
        {
            LoggerHelper.Debug("神力Boss==请求复活==bossDbTmp-->为空", null, false);
        }
    }

    private int GetRefreshCheckValue()
    {
        return PlayerPrefs.GetInt(GodPower_CheckFuHuo, -1);
    }

    private void SetRefreshStarSelectCheck(bool sel)
    {
        this.isRefreshStarCheckSelect = sel;
    }

    public void FuHuoClick(GameObject go)
    {
        this.PlaySound();
        this.OnClickFuHuo();
    }

    public void ItemClick(GameObject go)
    {
        // Sends this view as payload so the listener can read GetBossDB and GetBossInfo.
        MsgDispatch.SendMsg("GodPowerEquipPanelLogic_SelectGodPowerBossLeftItem", this, true);
    }

    public GodPowerBossDB GetBossDB()
    {
        return this.bossDB;
    }

    public GodPowerEquip.GodBossStu GetBossInfo()
    {
        return this.bossInfo;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
