/*
 * Tracks the player's sitting state and drives the drinking panels from dispatched messages. Awake
 * stores the singleton and subscribes to a status-bar event, the buff-status code, four
 * connection-loss codes and a bubble-repositioning event; OnDestroy removes the same listeners.
 * DisplayMap.mIsSitting is the shared flag: ShowSitting sets it, HideSitting clears it, and
 * SittingClick reads it to toggle. GoSitting and CanelSitting ask SittingLogic whether the current
 * map allows sitting before sending requests, and later buff-status messages for the main player
 * show or hide the state again.
 */
using System.Collections.Generic;
using LogicLibrary;
using AllaNor;
using UnityEngine;

public class SittingData : MonoBehaviour
{

    public UISprite effectQuan_spr;
    public UISprite arrIcon_spr;
    public UILabel sittingVipAdd_lbl;
    public UILabel sittingMedicineAdd_lbl;
    public UISprite sittingIcon_spr;
    public UIButton sitting_btn;
    public UISprite effect_spr;
    public GameObject sittingMsg_go;
    public UILabel sittingExp_lbl;
    public UILabel sittingRate_lbl;

    public MainPanelIconNotify mainPanelIconNotify;

    /// <summary>
    /// Assigned in Awake to whichever instance awoke last.
    /// </summary>
    public static SittingData Instance
    {
        private set
        {
            instance = value;
        }
        get
        {
            return instance;
        }
    }

    private static SittingData instance;

    private Vector3 chatBgLocalPosition;

    private UIGrid gamePanelCtrl_otherGrid;

    void Awake()
    {
        Instance = this;
        AllaNor.MsgDispatch.AddListener("DuiJiuDangGe_StatusBar", UpdateSittingMsg);
        AllaNor.MsgDispatch.AddListener((int)NetMsg.MsgTypeCode.MSG_S2C_BUFF_STATUS, ChangeSittingState);
        // All four connection-loss codes route to DisConnect, which only hides the sitting UI and
        // clears the flag.
        AllaNor.MsgDispatch.AddListener((int)NetMsg.MsgTypeCode.MSG_S2C_TICKOUT, DisConnect);
        AllaNor.MsgDispatch.AddListener((int)NetMsg.MsgTypeCode.MSG_S2C_CONNECT_CLOSE, DisConnect);
        AllaNor.MsgDispatch.AddListener((int)NetMsg.MsgTypeCode.MSG_S2C_DISCONNECT, DisConnect);
        AllaNor.MsgDispatch.AddListener((int)NetMsg.MsgTypeCode.MSG_S2C_JUHUA_CMD, DisConnect);
        AllaNor.MsgDispatch.AddListener("ChangeSittingMsgPos", ChangeSittingMsgPos);
    }

    /// <summary>
    /// 改变冒泡位置
    /// </summary>
    /// <param name="param"></param>
    private void ChangeSittingMsgPos(object param)
    {
        // The parameter must be a boxed int holding the number of items in the other grid; any
        // other type throws.
        int otherCount = (int)param;

        // The grid is fetched once and cached, so mainPanelIconNotify must be assigned by the
        // first call.
        if (gamePanelCtrl_otherGrid == null)
        {
            gamePanelCtrl_otherGrid = mainPanelIconNotify.otherGrid;
        }

        // Rows are the ceiling of count / maxPerLine; for example, 5 items with 4 per line give 2
        // rows.
        int mNum = Mathf.CeilToInt(otherCount / (float)gamePanelCtrl_otherGrid.maxPerLine);
        float mItemHeight = gamePanelCtrl_otherGrid.cellHeight;
        // Converts the grid's world position into the bubble parent's local space, so the offsets
        // below are added in that space.
        chatBgLocalPosition = sittingMsg_go.transform.parent.InverseTransformPoint(gamePanelCtrl_otherGrid.transform.position);
        // The x offset is fixed at 131, and y is raised by rows times cell height plus 36. With
        // local y 100, 2 rows and a cellHeight of 80, y becomes 100 + 160 + 36 = 296.
        sittingMsg_go.transform.localPosition = Vector3.right * (chatBgLocalPosition.x + 131f) + Vector3.up * (chatBgLocalPosition.y + mNum * mItemHeight + 36);
    }

    void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener("DuiJiuDangGe_StatusBar", UpdateSittingMsg);
        AllaNor.MsgDispatch.RemoveListener((int)NetMsg.MsgTypeCode.MSG_S2C_BUFF_STATUS, ChangeSittingState);
        AllaNor.MsgDispatch.RemoveListener((int)NetMsg.MsgTypeCode.MSG_S2C_TICKOUT, DisConnect);
        AllaNor.MsgDispatch.RemoveListener((int)NetMsg.MsgTypeCode.MSG_S2C_CONNECT_CLOSE, DisConnect);
        AllaNor.MsgDispatch.RemoveListener((int)NetMsg.MsgTypeCode.MSG_S2C_DISCONNECT, DisConnect);
        AllaNor.MsgDispatch.RemoveListener((int)NetMsg.MsgTypeCode.MSG_S2C_JUHUA_CMD, DisConnect);
        AllaNor.MsgDispatch.RemoveListener("ChangeSittingMsgPos", ChangeSittingMsgPos);
    }

    private void UpdateSittingMsg(object param)
    {
        // A null parameter casts to null and is skipped; a parameter of another type throws.
        OnLineMeditation.S_C_StatusBar mSS = (OnLineMeditation.S_C_StatusBar)param;

        if (mSS != null)
        {
            // States outside 0 to 3 are ignored.
            if (mSS.nState == 0) //结束
            {
                UIManager.GetInstance().Close("bonfireonepanel");
                UIManager.GetInstance().Close("bonfiretwopanel");
            }
            else if (mSS.nState == 1)//选择饮酒类型
            {
                // Closes the second panel first, so only one of the two panels is open at a time.
                UIManager.GetInstance().Close("bonfiretwopanel");
                UIManager.GetInstance().Open("bonfireonepanel", null, 0, null, null, false, UIManager.UILayerType.BackgroundTip);

                //喝酒时释放动作盘
                if (DisplayMap.mTarget.mPlayer3DRenderComponent != null)
                {
                    DisplayMap.mTarget.mPlayer3DRenderComponent.Drink(false);
                }
            }
            else if (mSS.nState == 2)//喝牛魂酒
            {
                UIManager.GetInstance().Close("bonfireonepanel");
                // States 2 and 3 differ only in panelType (0 or 1); the current wine and the
                // remaining times are passed on as barType and barNum.
                BarData mData = new BarData();
                mData.panelType = 0;
                mData.barType = mSS.nCurWine;
                mData.barNum = mSS.nRemainTimes;
                UIManager.GetInstance().Open("bonfiretwopanel", mData);
            }
            else if (mSS.nState == 3)//喝马魂酒
            {
                UIManager.GetInstance().Close("bonfireonepanel");
                BarData mData = new BarData();
                mData.panelType = 1;
                mData.barType = mSS.nCurWine;
                mData.barNum = mSS.nRemainTimes;
                UIManager.GetInstance().Open("bonfiretwopanel", mData);
            }
        }
    }

    /// <summary>
    /// 改变打坐状态
    /// </summary>
    void ChangeSittingState(object param)
    {
        // The parameter must be a dictionary with a boxed int under nPlayerObjId; if that key is
        // missing, the indexer throws KeyNotFoundException.
        Dictionary<string, object> tDic = (Dictionary<string, object>)param;
        int mObjId = (int)tDic["nPlayerObjId"];
        Player3D player = DisplayMap.mLayerMid.find_object((uint)mObjId) as Player3D;
        LoggerHelper.Info("打坐");
        //别人坐也不显示
        if (player == null || !player.mIsMain)
        {
            return;
        }

        // Without nStatus the message is ignored. A positive value shows the state; zero or a
        // negative value hides it.
        if (tDic.ContainsKey("nStatus"))
        {
            if ((int)tDic["nStatus"] > 0)
            {
                ShowSitting();
            }
            else
            {
                HideSitting();
            }
        }
    }
    private void ShowSitting()
    {
        // Only sets the flag; the bubble and ring effect are never shown here, only hidden by
        // HideSitting.
        DisplayMap.mIsSitting = true;
    }
    private void HideSitting()
    {
        GameObjectExpand.AFHide(sittingMsg_go);
        GameObjectExpand.AFHide(effectQuan_spr.gameObject);
        DisplayMap.mIsSitting = false;
    }
    private void DisConnect(object param)
    {
        HideSitting();
    }
    public void GoSitting(bool needAlert = false)
    {
        // When the map forbids sitting, nothing is sent and the flag stays unchanged. An alert
        // appears only if needAlert is true, which SittingClick passes.
        if (ModelManager.Instance.Get<SittingLogic>().CheckMapCanSitting())
        {
            ModelManager.Instance.Get<SittingLogic>().GoSitting();//发送打坐消息
            ShowSitting();
        }
        else if (needAlert)
        {
            Global.Alert(Global.GetTip("ALERT_MAP_CANNOT_SITTING"));
        }
    }
    public void CanelSitting()
    {
        // The cancel request goes out only where sitting is allowed, but the local state is always
        // hidden so the flag cannot stay set.
        if (ModelManager.Instance.Get<SittingLogic>().CheckMapCanSitting())
        {
            ModelManager.Instance.Get<SittingLogic>().CanelSitting();
        }
        HideSitting();
    }
    public void SittingClick()
    {
        // Toggles on the local flag, which GoSitting sets right after sending the request, before
        // any buff-status reply arrives.
        if (DisplayMap.mIsSitting)
        {
            CanelSitting();
        }
        else
        {
            GoSitting(true);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
