/*
 * Holds assorted UI helpers for UIMsgReceive plus a pause-driven network-outage flow built on
 * static flags. For asset preloading, LoadAssetBundle requests an asset by name only when no clone
 * exists, and loadCompleted instantiates it and attaches it by that name. For outages, pausing
 * inside the game scene sets NeedCheckNetword. A later CallNetworkOutage with a code above 1 then
 * sets isNetworkOutage and calls CallReconnect, which sends NET_RECONNECT. On resume, an Invoke
 * clears both flags after 3 seconds, so an outage report counts only while NeedCheckNetword is
 * still set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DataLibrary;
using AllaNor;
using LogicLibrary;
using MessageLibrary;
using CommonSpace;
using ProtoBuf;
using GarteRel;
using InterMsg;
using GamePCSDK;
using static GarteRel.StaticData;
public partial class UIMsgReceive : MonoBehaviour
{
    public class BgState
    {
        public const int STATE_LOGIN = 1;
        public const int STATE_SELECTCHAR = 2;
        public const int STATE_NONETWORKTIPS = 3;
        public const int STATE_CHECK_UPDATE = 4;
    }

    public class BackStateFromGame
    {
        public const int BACK_STATE_NONE = 0;
        public const int BACK_STATE_LOGIN = 1;
        public const int BACK_STATE_SELECTCHAR = 2;
        public const int BACK_STATE_CONNECTAGAIN = 3;
    }

    public static List<string> mLocalEmail = new List<string>();
    public static bool InGameScene = false;
    /// <summary>
    /// Set when the app is paused in the game scene; CallNetworkOutage ignores every call while it
    /// is false.
    /// </summary>
    public static bool NeedCheckNetword = false;
    /// <summary>
    /// When false, pausing never sets NeedCheckNetword and resuming schedules no clearing of the
    /// flags.
    /// </summary>
    public static bool useNetworkOutage = true;
    /// <summary>
    /// Set by CallNetworkOutage; CallReconnect sends NET_RECONNECT only while this is true.
    /// </summary>
    public static bool isNetworkOutage = false;


    /// <summary>
    /// 结束副本时事件
    /// </summary>
    public void FuBenMessage()
    {
        //预实例化luaglobaldata
        LoadAssetBundle("luaglobaldata");
        //预实例化friendlytipspanel
        LoadAssetBundle("friendlytipspanel");
    }



   
    /// <summary>
    /// 预实例化道具
    /// </summary>
    public void LoadAssetBundle(string name)
    {
        //如果已经实例化了就不再实例化了
        if (GameObject.Find(name + "(Clone)") == null)
        {
            // The name is passed as the callback parameter so loadCompleted can tell which asset
            // arrived and check for an existing clone.
            Global.netload.LoadGameAsset(name, loadCompleted, name,
                null, false, false, SourceLoderType.AFASSET);
        }
    }

    /// <summary>
    /// 预实例化道具回调
    /// </summary>
    private void loadCompleted(object obj, object param)
    {
        if (obj != null)
        {
            if (param != null)
            {
                // The clone check in LoadAssetBundle runs before loading, so two requests for one
                // name could both reach this callback; this second check stops a duplicate
                // instance.
                if (GameObject.Find(param.ToString() + "(Clone)"))
                {
                    return;
                }
            }
            var tmpObj = GameObject.Instantiate((GameObject)obj);
            //生成实例后把物品道具放到UIMsgReceive下面
            if (((string)param) == "friendlytipspanel")
            {
                // Local scale and position are reset after parenting so the panel sits at the
                // Windows origin at unit scale.
                tmpObj.transform.parent = Global.uiMsgReceive.Windows.transform;
                tmpObj.transform.localScale = Vector3.one;
                tmpObj.transform.localPosition = Vector3.zero;
            }
            if (((string)param) == "luaglobaldata")
            {
                luaglobaldataBehaviour = tmpObj.GetComponent<LuaBehaviour>();
            }
        }
    }

    private void ShowFailTips(string strContent)
    {
        LoggerHelper.Debug("gamenet--->>uim ShowFailTips==" + strContent);

        // Builds a one-button system tip whose title and button text come from tip keys, and hands
        // it to the UI_TIPS event.
        TipParam tip = new TipParam();
        tip.isSystemTip = true;
        tip.Title = Global.GetTip("A_U_G_P_L_10119");
        tip.Text = strContent;
        tip.isOneButton = true;
        tip.MButtonFont = Global.GetTip("Sure_tip2");
        MsgDispatch.SendMsg(EventEnum.UI_TIPS, tip);
    }


    public void UpdateCheckComplete(object param)
    {
        SetFriendlyTipPanelWaittingTime();
    }

    private void SetFriendlyTipPanelWaittingTime()
    {
        global_configDB tmpconfigDB = JsonDB.Get_global_configDB("FRIENDLYPANELTIPPANEL_WATTING_TIME");
        if (tmpconfigDB != null)
        {
            // If the config row is missing, friendlyTipPnaelWaittingTime keeps whatever value it
            // already had.
            friendlyTipPnaelWaittingTime = ((string)tmpconfigDB._var).AFToInt(0);
        }
    }

    public void SetTaskEffectClip()
    {
        // Acts as a debounce: calls made during the one-second wait start no second coroutine, and
        // the flag is reset only after the message is sent.
        if (hasSendTaskEffectClip)
        {
            return;
        }
        hasSendTaskEffectClip = true;
        this.StartCoroutine(this.DelaySetTaskEffectClip());
    }
    


    IEnumerator DelaySetTaskEffectClip()
    {
        yield return WaitForSecondsCache.WaitForSeconds_1;
        MsgDispatch.SendMsg("MiniTaskPanelData_SetClip", null, true);
        hasSendTaskEffectClip = false;
    }
    
    /// <summary>
    /// 弹出错误UI
    /// </summary>
    private void OpenFailedUI(object param)
    {
        // A nonzero enterOpenUIID marks a panel to open. The current window is closed first, and
        // the ID is reset to 0 afterwards so the panel opens only once.
        if (SystemOpenUtil.enterOpenUIID != 0)
        {
            if (AfWindowMgrView.Instance != null && AfWindowMgrView.Instance.curWindow != null)
            {
                UIManager.GetInstance().Close(AfWindowMgrView.Instance.curWindow.curMenuItem.title);
            }
            LoggerHelper.Debug("游戏失败==打开页面==Id-->" + SystemOpenUtil.enterOpenUIID);
            SystemOpenUtil.OpenPanel(SystemOpenUtil.enterOpenUIID, null, false);
            SystemOpenUtil.enterOpenUIID = 0;
        }
    }

    public void HideShowUI()
    {
        // Toggles the slider UI, sliding it out when it is shown and in when it is not.
        if (UIMsgReceive.instance.mIsShowSliderUI)
        {
            Global.UISlideOut();
        }
        else
        {
            Global.UISlideIn();
        }
    }

    public GameObject AddNotEnoughTips(string tips, Transform parent, string color = "")
    {
        NotEnoughTipsData notEnough = Global.AddWidget<NotEnoughTipsData>(parent, notEnoughTipsPrefab);
        notEnough.SetTips(tips, color);
        return notEnough.gameObject;
    }

    public PubPowerData AddPubPower(Transform parent, long power = 0)
    {
        var obj = Global.AddWidget<PubPowerData>(parent, pubPowerPrefab);
        obj.SetPower(power);
        return obj;
    }

    public void ShowMapCrossTips()
    {
        // The first call creates the widget under Windows. Later calls toggle its visibility, and
        // in both cases its Y is set to 0 while the NPC talk content is active.
        if (mapCrossNameShow == null)
        {
            mapCrossNameShow = Global.AddWidget<MapCrossNameShowView>(Windows.transform, mapCrossNameShowPrefab);
            if (NpcTalkPanelView.Instance.objContent.activeInHierarchy)
            {
                mapCrossNameShow.transform.AFSetY(0);
            }
        }
        else
        {
            if (NpcTalkPanelView.Instance.objContent.activeInHierarchy)
            {
                mapCrossNameShow.transform.AFSetY(0);
            }
            mapCrossNameShow.gameObject.AFHideShow();
        }
    }

    public void RefreshSummonCDTime()
    {
        // Stops any running count before starting a new one, so only one instance of the coroutine
        // is tracked.
        if (summonCDTimeCountCor != null)
        {
            StopCoroutine(summonCDTimeCountCor);
        }

        summonCDTimeCountCor = StartCoroutine(CountSummonCDTime());
    }

    /// <summary>
    /// Apart from the early yield break this coroutine never yields, so it finishes inside the
    /// StartCoroutine call.
    /// </summary>
    IEnumerator CountSummonCDTime()
    {
        DataLibrary.SummonPanelViewData summonPanel = ModelManager.Instance.Get<DataLibrary.SummonPanelViewData>();

        if(summonPanel == null)
        {
            yield break;
        }

        // Returns the cooldown in seconds, which is converted to milliseconds below.
        double tmpCDTime = Global.GetSkillCDTime(summonPanel.SummonModle.Ref_ProfSkillLevel,800123, 212);

        // Slot 2 gets the cooldown in milliseconds and slot 3 tells whether a cooldown applies.
        // For example, 2.5 gives CDTime 2500, slot 2 = 2500 and slot 3 = true. A value of 0 or
        // less leaves slot 2 null and CDTime unchanged.
        var objskill = new object[5];
        objskill[0] = 0;
        objskill[1] = 1;
        if (tmpCDTime > 0)
        {
            CDTime = tmpCDTime * 1000f;


            objskill[2] = CDTime;
            objskill[3] = true;

        }
        else
        {
            objskill[3] = false;
        }
        summonPanel.CDTime = (float)tmpCDTime;
        summonPanel.SetCDInfo(objskill);
    }



    /// <summary>
    /// 网络中断
    /// </summary>
    public static void CallNetworkOutage(int indd)
    {
        if (!NeedCheckNetword)
        {
            return;
        }
        LoggerHelper.Debug("gamenet--->>CallNetworkOutage:" + indd);

        // Codes 0 and 1 are ignored. For example, code 2 with NeedCheckNetword set marks the
        // outage and asks for a reconnect.
        if (indd <= 1)
        {
            return;
        }

        isNetworkOutage = true;
        LoggerHelper.Debug("gamenet--->>CallNetworkOutage:isNetworkOutage=" + isNetworkOutage);

        // The method is static, so it reaches the reconnect logic through the shared instance, and
        // does nothing further when there is none.
        if (instance != null)
        {
            instance.CallReconnect();
        }
    }

    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            LoggerHelper.Debug("gamenet--->>OnApplicationPause true游戏进入后台");
            InGamenApplicationPause();
        }
        else
        {
            LoggerHelper.Debug("gamenet--->>OnApplicationPause  false");
            if (useNetworkOutage)
            {
                // Cancelling first means repeated resumes keep only one pending clear, restarted
                // at 3 seconds.
                CancelInvoke("CancelNeedCheckNetword");
                Invoke("CancelNeedCheckNetword", 3);
            }
        }
    }

    /// <summary>
    /// Runs 3 seconds after resume unless CallReconnect cancels it first. Once it runs, later
    /// outage reports and reconnect calls do nothing until the next in-game pause.
    /// </summary>
    private void CancelNeedCheckNetword()
    {
        LoggerHelper.Debug("gamenet--->>CancelNeedCheckNetword NeedCheckNetword = false");
        // Both the outage flag and NeedCheckNetword are cleared here.
        NeedCheckNetword = false;
        isNetworkOutage = false;
    }

    private void InGamenApplicationPause()
    {
        //如果在游戏内 且切入后台的情况下 使用网络中断功能
        if (useNetworkOutage)
        {
            LoggerHelper.Debug("gamenet--->>InGamenApplicationPause InGameScene = " + InGameScene);
            // Pausing outside the game scene leaves NeedCheckNetword unchanged.
            if (InGameScene)
            {
                LoggerHelper.Debug("gamenet--->>InGamenApplicationPause NeedCheckNetword = true");
                NeedCheckNetword = true;
            }

        }
    }

    public void CallReconnect()
    {
        LoggerHelper.Debug("gamenet--->>send CallReconnect");
        if (isNetworkOutage)
        {
            // Cancelling the pending clear keeps both flags set after the reconnect event is sent.
            CancelInvoke("CancelNeedCheckNetword");
            LoggerHelper.Debug("gamenet--->>send DISCONNECT_AND_RECONNECT 2");
            MsgDispatch.SendMsg(EventEnum.NET_RECONNECT);
        }
    }
}
