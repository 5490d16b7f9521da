/*
 * Runs the resource recovery panel. On Start it records the mask's x position in the panel logic,
 * fills the player's silver and bound-diamond labels, and asks the server to open the panel. The
 * reply arrives through a message handler that stores the total silver and gold costs, lays out
 * one list entry per recoverable resource, and greys both buttons and closes the panel once the
 * logic reports the reward already taken. The two buttons pay with silver or with gold for a
 * restore-all request, and those click paths check against and display the stored costs. Money and
 * resource updates arrive as further messages.
 */
using LogicLibrary;
using ResourceRecover;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class WinLookingForPanelView : MonoBehaviour
{
    #region 声明

    public UISprite mask_spr;
    public UITexture rDGoldIcon1_tex;
    public UITexture rDGoldIcon2_tex;
    public UITexture goldIcon1_tex;
    public UITexture goldIcon2_tex;
    public UILabel rDBtn1_lbl;
    public UILabel rDBtn2_lbl;
    public GameObject close_go;
    public UIScrollView item_sv;
    public UIGrid middleItem_grid;
    public GameObject rDGoldInfo1_go;
    public UILabel rDGold1_lbl;
    public UISprite rDGoldIcon1_spr;
    public GameObject rDGoldInfo2_go;
    public UILabel rDGold2_lbl;
    public UISprite rDGoldIcon2_spr;
    public GameObject rDBtn1_go;
    public GameObject rDBtn2_go;
    public UISprite goldIcon1_spr;
    public UILabel goldNum1_lbl;
    public UISprite goldIcon2_spr;
    public UILabel goldNum2_lbl;

    public GameObject mItemPrefab;

    public const string panelName = "winlookingforpanel";

    public const string Wlf_RefreshPanelShow = "Wlf_RefreshPanelShow";
    public const string Wlf_RefreshResInfo = "Wlf_RefreshResInfo";
    public const string Wlf_RefreshItemInfo = "Wlf_RefreshItemInfo";

    public const int clickType_1 = 1;
    public const int clickType_2 = 2;

    public const int winLFItemState_1 = -1;
    public const int winLFItemState_2 = 0;
    public const int winLFItemState_3 = 1;


    private WinLookingForPanelLogic panelLogic;

    private bool firstInit = true;

    /// <summary>
    /// 需要支付的银子
    /// </summary>
    private int mYinzi;
    /// <summary>
    /// 需要支付的金子
    /// </summary>
    private int mJinZi;
    

    #endregion

    #region 界面逻辑

    private void RefreshPanelShowInfo(System.Object param = null)
    {
        if (param == null)
        {
            return;
        }
        ResourceRecover.S_C_ResourcePanel mInfo = param as ResourceRecover.S_C_ResourcePanel;

        rDBtn1_lbl.text = Global.GetTip("WinLooking_Tip_1");
        rDBtn2_lbl.text = Global.GetTip("WinLooking_Tip_2");

        GetPanelLogic().MyDebugLog("总银两价格=="+ mInfo.nTotalSilverPrice + "==总金子价格=="+ mInfo.nTotalGoldPrice);

        mYinzi = mInfo.nTotalSilverPrice;
        mJinZi = mInfo.nTotalGoldPrice;

        rDGold1_lbl.text = StringHelper.GetMoneyShortNum(mInfo.nTotalSilverPrice); 
        rDGold2_lbl.text = StringHelper.GetMoneyShortNum(mInfo.nTotalGoldPrice);

        List<GameObject> itemGos = new List<GameObject>();
        // Every existing grid child is hidden first, so entries left from an earlier list stay
        // invisible unless they are reused below.
        for (int a1 = 0; a1 < middleItem_grid.transform.childCount; a1++)
        {
            GameObject itemGo = middleItem_grid.transform.GetChild(a1).gameObject;

            GameObjectExpand.AFHide(itemGo);
            itemGos.Add(itemGo);
        }
        GetPanelLogic().GetResource_RecoverDBs();
        // A slot is picked by the entry's position in resourceList, not by how many entries were
        // shown. With three children and four entries where entry 1 is skipped, entries 0 and 2
        // reuse children 0 and 2, entry 3 is instantiated, and child 1 stays hidden. Only states 0
        // and 1 with a config record get a slot.
        for (int a = 0; a < mInfo.resourceList.Count; a++)
        {
            if (mInfo.resourceList[a].nState == 0 || mInfo.resourceList[a].nState == 1)
            {
                resource_recoverDB mResCurDb = GetPanelLogic().GetResource_recoverDB(mInfo.resourceList[a].nId);
                if (mResCurDb != null)
                {
                    GameObject mTempGo;
                    if (a < itemGos.Count)
                    {
                        mTempGo = itemGos[a];
                        GameObjectExpand.AFShow(mTempGo);
                    }
                    else
                    {
                        mTempGo = Instantiate(mItemPrefab) as GameObject;
                        mTempGo.name = mItemPrefab.name;
                        mTempGo.transform.SetParent(middleItem_grid.transform, false);
                    }
                    mTempGo.transform.GetComponent<WinLfMItemView>().InitShowInfo(item_sv, mResCurDb, mInfo.resourceList[a]);
                }
            }
        }
        // Reposition lays out the visible children again after the set has changed.
        middleItem_grid.Reposition();


        //判断界面信息
        if (GetPanelLogic().MainPanelIsGet())
        {
            SettingBtnState(clickType_1);
            SettingBtnState(clickType_2);
            ClosePanel();
        }
    }

    #endregion

    #region AllaNor核心

    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(rDBtn1_go).onClick = RDBtn1Click;
        UIEventListener.Get(rDBtn2_go).onClick = RDBtn2Click;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(175, GameMoneyChange);
        MsgDispatch.AddListener(Wlf_RefreshPanelShow, RefreshPanelShowInfo);
        MsgDispatch.AddListener(Wlf_RefreshResInfo, RefreshResInfo);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(175, GameMoneyChange);
        MsgDispatch.RemoveListener(Wlf_RefreshPanelShow, RefreshPanelShowInfo);
        MsgDispatch.RemoveListener(Wlf_RefreshResInfo, RefreshResInfo);
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void Start()
    {
        // The mask's world x is handed to the panel logic before any list entries are built.
        GetPanelLogic().GetMiddlePosX = mask_spr.transform.position.x;

        // Calling the money handler with null fills the labels at once; the handler ignores its
        // argument.
        GameMoneyChange(null);

        // Listeners were added in Awake, before this open request goes out, so the response
        // handler is already registered when the reply arrives.
        SendMsg((int)MSG_MRPG_ACTION.MRPG_RESOURCE_C_OPEN_PANEL);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    //设置按钮状态
    private void SettingBtnState(int btnId = 0)
    {
        // Greys the chosen button and its label, swaps the label to tip 6 and hides that button's
        // cost row; any id other than 1 or 2 does nothing.
        switch (btnId)
        {
            case clickType_1:
                Global.SetGrey(rDBtn1_go.transform.GetComponent<UISprite>(), true);
                Global.SetGrey(rDBtn1_lbl, true);
                rDBtn1_lbl.text = Global.GetTip("WinLooking_Tip_6");
                GameObjectExpand.AFHide(rDGoldInfo1_go);
                break;
            case clickType_2:
                Global.SetGrey(rDBtn2_go.transform.GetComponent<UISprite>(), true);
                Global.SetGrey(rDBtn2_lbl, true);
                rDBtn2_lbl.text = Global.GetTip("WinLooking_Tip_6");
                GameObjectExpand.AFHide(rDGoldInfo2_go);
                break;
        }
    }

    #region 子类方法
    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    private void RDBtn1Confirm()
    {
        // Compares the character's silver with the stored total silver cost. When short, it alerts
        // with the name of item definition 19017 and sends nothing; if that definition is missing
        // it returns silently.
        if (Global.mInterClient.mMainCharacter.mYinzi < mYinzi)
        {
            itemdefDB mItemDefDB = JsonDB.Get_itemdefDB(19017);
            if (mItemDefDB != null)
            {
                Global.Alert(Global.GetTip("WinLooking_Tip_9", mItemDefDB._name));
                return;
            }
        }
        else
        {
            // The restore-all request carries the silver choice; the gold button sends the same
            // request with the gold choice.
            GetPanelLogic().SendMsg((int)MSG_MRPG_ACTION.MRPG_RESOURCE_RESTORE_ALL, ResourceRecover.E_Choose_Type.EChoose_Silver); 
        }
    }

    private void RDBtn2Confirm()
    {
        GetPanelLogic().SendMsg((int)MSG_MRPG_ACTION.MRPG_RESOURCE_RESTORE_ALL, ResourceRecover.E_Choose_Type.EChoose_Gold);
    }
    #endregion

    #region 数据逻辑

    private void GameMoneyChange(System.Object param)
    {
        // The first label shows silver and the second shows bound diamonds, both in short money
        // format.
        goldNum1_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mYinzi).ToString();
        goldNum2_lbl.text = StringHelper.GetMoneyShortNum(Global.mInterClient.mMainCharacter.mDiamondBind).ToString();
    }

    private void RefreshResInfo(System.Object param = null)
    {
        if (param == null)
        {
            return;
        }
        ResourceRecover.ResourceInfo mInfo = param as ResourceRecover.ResourceInfo;

        // Costs are refreshed here as well, so the next button press checks and displays the
        // updated totals.
        mYinzi = mInfo.nTotalSilverPrice;
        mJinZi = mInfo.nTotalGoldPrice;
        rDGold1_lbl.text = StringHelper.GetMoneyShortNum(mInfo.nTotalSilverPrice);
        rDGold2_lbl.text = StringHelper.GetMoneyShortNum(mInfo.nTotalGoldPrice);

        //判断界面信息
        if (GetPanelLogic().MainPanelIsGet())
        {
            SettingBtnState(clickType_1);
            SettingBtnState(clickType_2);
            ClosePanel();
        }

        // The info is rebroadcast for list entries to update, even on the path that has just asked
        // the panel to close.
        MsgDispatch.SendMsg(Wlf_RefreshItemInfo, mInfo);
    }

    private void OpenChongZhi()
    {
        SystemOpenUtil.OpenPanel(122901);
    }

    #endregion

    #region 公共方法

    private void SendMsg(params object[] param)
    {
        // Forwards the arguments unchanged to the panel logic's SendMsg.
        GetPanelLogic().SendMsg(param);
    }

    //获取PanelLogic
    private WinLookingForPanelLogic GetPanelLogic()
    {
        // The logic is fetched from ModelManager once and cached for later calls.
        if (panelLogic == null)
        {
            panelLogic = (WinLookingForPanelLogic)ModelManager.Instance.Get<WinLookingForPanelLogic>();
        }

        return panelLogic;
    }
    #endregion

    #region UI事件

    public void CloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void RDBtn1Click(GameObject go)
    {
        PlaySound();

        // Both buttons refuse with tip 10 once the reward is already taken.
        if (!GetPanelLogic().MainPanelIsGet())
        {
            RDBtn1Confirm();
        }
        else
        {
            Global.Alert(Global.GetTip("WinLooking_Tip_10"));
        }
    }

    public void RDBtn2Click(GameObject go)
    {
        PlaySound();

        if (!GetPanelLogic().MainPanelIsGet())
        {
            //弹出提示框
            TipParam mTipParam = new TipParam();

            // The gold path asks for confirmation first and shows the stored gold cost. Only the
            // dialog's confirm callback sends the request, and no local balance comparison is
            // made.
            mTipParam.Title = Global.GetTip("WinLooking_Tip_4");
            mTipParam.Text = Global.GetTip("WinLooking_Tip_5", mJinZi);
            mTipParam.RCallBack = new CommTipData.ButtonClick(() => RDBtn2Confirm());
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, mTipParam);
        }
        else
        {
            Global.Alert(Global.GetTip("WinLooking_Tip_10"));
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

}
