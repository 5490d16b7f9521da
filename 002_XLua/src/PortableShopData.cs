/*
 * Holds the scene references for the portable shop's sell, buy, repair and quantity panels, and
 * forwards every Unity lifecycle callback and UI event to MsgDispatch as a "portableShop_"
 * message. The class does no shop work itself. Receivers get this component, either alone or
 * inside a dictionary under "this" with extra payload keys, and work through its public fields.
 * Awake creates the logic object through HotInterface before sending its own message. Unity then
 * calls OnEnable and Start, while Init is called by the opener with its parameter.
 * PortableShopBuyItem entries call BuyPanel and ItemTip.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

using DG.Tweening;

/// <summary>
/// 商城状态处理类
/// </summary>
[Hotfix]
public class PortableShopData : CustomBehavior
{
    //一键出售按钮
    public GameObject OneKeySellButton;

    public UISprite mTitle;
    public UIMsgReceive mUIMsgReceive;

    public GameObject mSellPanel;
    public GameObject mBuyPanel;
    public GameObject mLoadingPanel;

    public UISprite mSellPanelButton;
    public UISprite mBuyPanelButton;

    public Shader Res_ItemShader;
    public Transform mLoadingRound;

    //物品预设
    public GameObject Res_EquipSpr;
    public GameObject Res_EquipItemBg;
    public GameObject Res_EquipItemBgL;
    //装备切换开关
    public UIToggle Res_EquipToggle;

    public Transform mItemPanel;
    public Transform mItemBgPanel;

    public UIToggle mDrugToggle;
    public UIToggle mEquipToggle;
    public UIToggle mUnEquipToggle;
    public UILabel mGold;
    public UILabel mGoldBind;
    public UILabel mDiamond;
    public UILabel mDiamondBind;
    public UILabel mSellLabel;

    public GameObject Res_BuyItem;
    public Transform mBuyItemPanel;

    //修理
    public GameObject mRepairPanel;
    public GameObject mRepairConfirmPanel;
    public GameObject mRepairUnPanel;
    public GameObject mRepairInsPanel;
    public UILabel mRepairLabel;

    //购买界面
    public GameObject mBuyNumPanel;
    public UILabel mBuyItemName;
    public UILabel mBuyItemPrice;
    public UILabel mBuyItemTotal;
    public UITexture mBuyItemTexture;
    public UILabel mBuyItemNum;
    public UISlider mBuySlider;

    object typeObj;
    void Awake()
    {
        // The object is created before the Awake message, so it exists before any receiver runs.
        typeObj = HotInterface.InitObject("LogicLibrary.PortableShopLogic");

        MsgDispatch.SendMsg("portableShop_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("portableShop_OnDestroy", this);
    }

    /// <summary>
    /// 公共接口初始化方法
    /// </summary>
    public override void Init(object param)
    {
        // Receivers get the component under "this" and the payload under "param". ItemClick and
        // BuyPanel use the same two keys, while ItemTip uses "itemType" and "shine".
        Dictionary<string, object> tdic = new Dictionary<string, object>();
        tdic.Add("this", this);
        tdic.Add("param", param);

        MsgDispatch.SendMsg("portableShop_Init1", tdic);
    }


    void Start()
    {
        MsgDispatch.SendMsg("portableShop_Start", this);
    }

    void OnEnable()
    {
        MsgDispatch.SendMsg("portableShop_OnEnable", this);
    }

    void OnDisable()
    {
        MsgDispatch.SendMsg("portableShop_OnDisable", this);
    }

    void Update()
    {
        // A message is sent every frame, so its receiver runs once per rendered frame.
        MsgDispatch.SendMsg("portableShop_Update", this);
    }

    //道具按钮
    public void ItemClick(int ButtonID)
    {
        Dictionary<string, object> tdic = new Dictionary<string, object>();
        tdic.Add("this", this);
        tdic.Add("param", ButtonID);

        // ButtonID is boxed as an int in the dictionary.
        MsgDispatch.SendMsg("portableShop_ItemClick", tdic);
    }

    //出售
    public void Sell()
    {
        MsgDispatch.SendMsg("portableShop_Sell", this);
    }

    //分类按钮

    //全部
    public void DrugToggle()
    {
        // Each category toggle sends only the component. Receivers can read the toggle states from
        // mDrugToggle, mEquipToggle and mUnEquipToggle.
        MsgDispatch.SendMsg("portableShop_DrugToggle", this);
    }

    //装备栏
    public void EquipToggle()
    {
        MsgDispatch.SendMsg("portableShop_EquipToggle", this);
    }

    //未鉴定装备
    public void UnEquipToggle()
    {
        MsgDispatch.SendMsg("portableShop_UnEquipToggle", this);
    }

    //购买面板
    public void BuyPanel(PortableShopBuyItem buyItem)
    {
        Dictionary<string, object> tdic = new Dictionary<string, object>();
        tdic.Add("this", this);
        tdic.Add("param", buyItem);

        // The entry carries mItemID, mPrice and mInterGoods, which are set by its Init.
        MsgDispatch.SendMsg("portableShop_BuyPanel", tdic);
    }

    //物品详细
    public void ItemTip(int itemType, GameObject shine)
    {
        Dictionary<string, object> tdic = new Dictionary<string, object>();
        tdic.Add("this", this);
        tdic.Add("itemType", itemType);
        tdic.Add("shine", shine);

        // shine is the clicked entry's shine object and may be null.
        MsgDispatch.SendMsg("portableShop_ItemTip", tdic);
    }

    //购买面板数量增加
    public void AddBuyNum()
    {
        // The quantity controls pass no value. The current count and slider are available as
        // mBuyItemNum and mBuySlider.
        MsgDispatch.SendMsg("portableShop_AddBuyNum", this);
    }

    //购买面板数量减少
    public void CutBuyNum()
    {
        MsgDispatch.SendMsg("portableShop_CutBuyNum", this);
    }

    //购买界面输入框改变
    public void BuyItemNumChange()
    {
        MsgDispatch.SendMsg("portableShop_BuyItemNumChange", this);
    }

    //购买面板slider改变
    public void OnSliderChange()
    {
        MsgDispatch.SendMsg("portableShop_OnSliderChange", this);
    }
    
    //购买
    public void Buy()
    {
        MsgDispatch.SendMsg("portableShop_Buy", this);
    }

    //修理
    public void RepairPanel()
    {
        // Repair has three steps: open the panel, confirm, and cancel. Each one is a separate
        // message.
        MsgDispatch.SendMsg("portableShop_RepairPanel", this);
    }

    //修理
    public void Repair()
    {
        MsgDispatch.SendMsg("portableShop_Repair", this);
    }

    //取消修理
    public void CancelRepair()
    {
        MsgDispatch.SendMsg("portableShop_CancelRepair", this);
    }

    public void Tab_SellPanel()
    { 
        // Tab switching sends no target id. The message name selects the sell or buy panel.
        MsgDispatch.SendMsg("portableShop_Tab_SellPanel", this);
    }

    public void Tab_BuyPanel()
    {
        MsgDispatch.SendMsg("portableShop_Tab_BuyPanel", this);
    }

    //播放音乐
    public void PlaySound()
    {
        MsgDispatch.SendMsg("portableShop_PlaySound", this);
    }
}
