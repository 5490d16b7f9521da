/*
 * Backs the auction buy panel: it keeps references to the tag menus, match buttons, item list,
 * retrieve page and item-detail widgets, and turns most UI actions into a call on a DataCallLogic
 * delegate field with a null argument. Awake loads AuctionBuyPanelLogic, announces this instance
 * and subscribes ReqTipsDataCallBack to the tips message. OnDestroy runs LogicOnDestroy and then
 * unsubscribes that handler. Start runs LogicStart and then makes a click on the detail icon
 * background open the item tips. The refresh-button cooldown and the search-text length cap are
 * handled here rather than through the delegates.
 */
using DataLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using LogicLibrary;
using AllaNor;
public class AuctionBuyPanelData : AFBaseData
{
    //购买物品item
    [HideInInspector, AFMagicNumber]
    public Transform buyItem_tf;
    //空item
    [HideInInspector, AFMagicNumber]
    public GameObject noItem_go;
    /// <summary>
    /// 面板状态
    /// </summary>
    public AuctionUIPanelState uiPanelState;
    /// <summary>
    /// 购买物品选中背景
    /// </summary>
    public GameObject star_go;
    /// <summary>
    /// 购买面板预制体
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mItemPrefabData;
    /// <summary>
    /// 标签菜单
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mTagItemPrefab;
    /// <summary>
    /// 标签滚动条
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UIScrollView mTagScrollView;
    /// <summary>
    /// 标签grid
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UIGrid mTagGrid;
    /// <summary>
    /// 搜索界面中输入搜索内容的UIInput组件
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UIInput mSearchInput;
    /// <summary>
    /// 搜索界面中搜索操作的按钮
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mRefreashBtn;
    /// <summary>
    /// 子标签菜单
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mTagChildItemPrefab;
    /// <summary>
    /// 子标签滚动条
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UIScrollView mTagChildItemSV;
    /// <summary>
    /// 子标签grid
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UIGrid mTagChildItemGrid;
    /// <summary>
    /// 匹配物品排序prefab
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mMatchItemPrefab;
    /// <summary>
    /// 匹配按钮队列
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public List<GameObject> mMatchBtnList;
    /// <summary>
    /// 匹配按钮标签队列
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public List<UILabel> mMatchBtnLabList;
    /// <summary>
    /// 匹配箭头队列
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public List<Transform> mMatchArrowList;
    /// <summary>
    /// 购买物品滚动条
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UIScrollView mItemSV;
    /// <summary>
    /// 物品滚动条的ScrollBar （水平）
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UIScrollBar mItemScrollBar;
    /// <summary>
    /// 购买物品的父节点
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public Transform mItemParent;
    /// <summary>
    /// 没有物品时的提示
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mNoItemTips;
    /// <summary>
    /// 领取物品的prefab
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mAuctionRetrievePrefab;
    /// <summary>
    /// 界面中用于返回至主界面的按钮
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mRetrieveBackBtn;
    /// <summary>
    /// 显示领取界面的按钮
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mShowRetrieveBtn;
    /// <summary>
    /// 购买界面
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mMainPanel;
    /// <summary>
    /// 帮助按钮
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mHelpBtn;
    /// <summary>
    /// 所有物品背景父节点
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public Transform mBgParent;
    //table
    [HideInInspector, AFMagicNumber]
    public GameObject table_go;
    //滚动条
    [HideInInspector, AFMagicNumber]
    public UIScrollBar scroll_sbar;
    //左边黄色背景
    [HideInInspector, AFMagicNumber]
    public GameObject leftBgGo;
    //临时显示用关注文字
    [HideInInspector, AFMagicNumber]
    public GameObject Atten_go;
    //临时显示用无物品
    [HideInInspector, AFMagicNumber]
    public GameObject NoItem_go;

    /// <summary>
    /// 物品详情面板
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public GameObject mItemMsgPanel;
    /// <summary>
    /// 物品详情中，物品图片
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UITexture mIconTex;
    /// <summary>
    /// 物品详情中，物品背景底框
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UISprite mIconBg;
    /// <summary>
    /// 物品详情中，物品数量
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UILabel mNumLab;
    /// <summary>
    /// 物品详情中，物品名称
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UILabel mItemMsgNameLab;
    /// <summary>
    /// 物品详情中，单价图片
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UISprite goldIconSpr;
    /// <summary>
    /// 物品详情中，单价图片（特殊情况，用于分站竞拍的拍卖金）
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UITexture goldIconTex;
    /// <summary>
    /// 物品详情中，物品单价
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public UILabel mItemMsgPrice;
    /// <summary>
    /// Doubles as the message name for the tips callback; its value equals its own name, and Awake
    /// and OnDestroy use it to add and remove the same listener.
    /// </summary>
    [HideInInspector, AFMagicNumber]
    public const string AutionReqTipsDataCallBack = "AutionReqTipsDataCallBack";

    public delegate void RequestTipDataCallBack();

    public RequestTipDataCallBack requestTipDataCallData;

    /// <summary>
    /// int.MaxValue marks the cooldown as not yet read; the first refresh click replaces it from
    /// the global_config row, or with 10 when that row is missing.
    /// </summary>
    private int refreshCD = int.MaxValue;
    /// <summary>
    /// Zero means no refresh has been accepted yet, which lets the first click through whatever the
    /// cooldown.
    /// </summary>
    private int lastClickRefreshTime;
    /// <summary>
    /// Static, so one value is shared by every instance of this panel.
    /// </summary>
    public static bool showTipsIs;

    private PubItemView itemView;

    void Awake()
    {
        LoadLogic("AuctionBuyPanelLogic");
        MsgDispatch.SendMsg("AuctionBuyPanelLogic_Awake", this, true);
        MsgDispatch.AddListener(AutionReqTipsDataCallBack, ReqTipsDataCallBack);
    }
    /// <summary>
    /// Each delegate field like this one is called straight from its wrapper, so it must be
    /// assigned before that wrapper or Unity callback runs.
    /// </summary>
    public DataCallLogic LogicStart;
    void Start()
    {
        LogicStart(null);
        // Wired after LogicStart, so the icon background becomes clickable only once the logic has
        // started; assigning onClick replaces any earlier handler on that object.
        UIEventListener.Get(mIconBg.gameObject).onClick = (GameObject go) =>
        {
            ShowItemTips();
        };
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicOnDestroy;
    void OnDestroy()
    {
        LogicOnDestroy(null);
        // Uses the same name and method reference that Awake registered, so the add and remove
        // calls match.
        MsgDispatch.RemoveListener(AutionReqTipsDataCallBack, ReqTipsDataCallBack);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicStartSearch;
    /// <summary>
    /// 开始搜索
    /// </summary>
    public void StartSearch()
    {
        LogicStartSearch(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicClickRefreshBtn;
    /// <summary>
    /// 搜索按钮点击事件
    /// </summary>
    public void ClickRefreshBtn()
    {

        // Reads the cooldown lazily on the first click only; after that refreshCD holds a real
        // value and this block is skipped.
        if (refreshCD == int.MaxValue)
        {
            global_configDB db = JsonDB.Get_global_configDB("global_config");
            if (db != null)
            {
                // AFToInt converts the config's _var field; that number is the cooldown, compared
                // against differences of ConvertDateTimeInt values.
                refreshCD = db._var.AFToInt();
            }
            else
            {
                refreshCD = 10;
            }
        }

        // Cooldown check, worked: with refreshCD 10 and the last accepted click at 100, a click at
        // 104 gives dur 4 and is refused with 6 shown as the wait; a click at 110 gives dur 10 and
        // goes through.
        int curTime = TimeFormatHelper.ConvertDateTimeInt(DateTime.Now);
        int dur = curTime - lastClickRefreshTime;


        if (lastClickRefreshTime == 0 || dur >= refreshCD)
        {

            // The timestamp moves only on accepted clicks, so refused clicks do not push the
            // cooldown further out.
            lastClickRefreshTime = curTime;
            LogicClickRefreshBtn(null);
        }
        else
        {
            // refreshCD - dur is the remaining wait passed into the tip text.
            Global.Alert(Global.GetTip("TIP_AUCTIONBUYPANEL_REFRESHCDTIPS", refreshCD - dur), false);
        }


    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicShowRetrievePanel;
    /// <summary>
    /// 显在领取道具页面
    /// </summary>
    public void ShowRetrievePanel()
    {
        LogicShowRetrievePanel(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicCloseRetrievePanel;
    /// <summary>
    /// 关闭领取道具页面
    /// </summary>
    public void CloseRetrievePanel()
    {
        LogicCloseRetrievePanel(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicReqMaxPriceGet;
    /// <summary>
    /// 请求拍卖上限价格
    /// </summary>
    public void ReqMaxPriceGet()
    {
        LogicReqMaxPriceGet(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicCloseItemMsgPanel;
    /// <summary>
    /// 关闭物品详情面板
    /// </summary>
    public void CloseItemMsgPanel()
    {
        LogicCloseItemMsgPanel(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicShowOneMatch;
    /// <summary>
    /// 一阶匹配菜单
    /// </summary>
    public void ShowOneMatch()
    {
        LogicShowOneMatch(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicShowOneMatchBtn;
    /// <summary>
    /// 显示一阶匹配菜单的按钮
    /// </summary>
    public void ShowOneMatchBtn()
    {
        LogicShowOneMatchBtn(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicShowTwoMatch;
    /// <summary>
    /// 二阶匹配菜单
    /// </summary>
    public void ShowTwoMatch()
    {
        LogicShowTwoMatch(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicSearchInputSubmit;
    /// <summary>
    /// SearchInput输入的提交部分 
    /// </summary>
    public void SearchInputSubmit()
    {
        LogicSearchInputSubmit(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicShowHelp;
    /// <summary>
    /// 显示帮助面板
    /// </summary>
    public void ShowHelp()
    {
        LogicShowHelp(null);
    }
    [HideInInspector, AFMagicNumber]
    public DataCallLogic LogicShowItemTips;
    /// <summary>
    /// 点击了竞拍物品的图片--显示图片详情
    /// </summary>
    public void ShowItemTips()
    {
        LogicShowItemTips(null);
    }

    public void ReqTipsDataCallBack(object param)
    {
    }

    public void Search_Input()
    {
    }

    /// <summary>
    /// 确认搜索输入，超出长度时截断
    /// </summary>
    public void Confirm_SearchInput()
    {
        // Length rule: by default the limit is 15 UTF-16 characters as counted by string.Length;
        // for Vietnam the count comes from StringHelper.GetCharNum and the limit is 30.
        string input = mSearchInput.value;
        int length = input.Length;
        int maxLength = 15;
        if (Global.IsVietnam())
        {
            length = StringHelper.GetCharNum(input);
            maxLength = 30;
        }
        // For example, a 20-character input outside Vietnam is cut by Substring to its first 15
        // characters; input at or under the limit is written back unchanged.
        if (length > maxLength)
        {
            if (Global.IsVietnam())
            {
                // SubCNstring does the Vietnam cut, using the same limit of 30 that GetCharNum was
                // measured against.
                input = StringHelper.SubCNstring(input, maxLength);
            }
            else
            {
                input = input.Substring(0, maxLength);
            }
        }
        // Writes both the input value and its label text so the shown text matches the stored
        // value after truncation.
        mSearchInput.value = mSearchInput.label.text = input;
    }

    /// <summary>
    /// 按钮点击音效 
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
