/*
 * Shows one recharge entry, either a currency package or a week or month card, and starts its
 * payment. Init fills it from a MoneyInfo, while InitWeekCard and InitMonthCard fill it from a
 * card_info; each clears the other source, so payInfo and weekOrMonthCardInfo hold one value at a
 * time and OnBuy pays with that one. The privilege button hands over to the month-card tab of the
 * parent VIPPanelBaseView. The message-listener hooks are empty.
 */
using UnityEngine;
using RechargePanelNamespace;
using DataLibrary;
using static GarteRel.StaticData;
using AllaNor;
using XLua;
using MonthCard;

public class PayItemView : MonoBehaviour
{
    [HideInInspector]
    public GameObject privilege_go;                           //特权按钮GO
    [HideInInspector]
    public UILabel shouchongDesp_lbl;
    [HideInInspector]
    public UISprite shouchong_spr;
    [HideInInspector]
    public UILabel presentedTxt_lbl;
    [HideInInspector]
    public UILabel payValue_lbl;                             //货币购买对应的数量 比如充值60 得到钻石数量
    [HideInInspector]
    public UISprite moneyType_spr;                           //货币类型
    [HideInInspector]
    public UILabel moneyValue_lbl;                           //货币数量 单位是美元或者人名币
    [HideInInspector]
    public UISprite payIcon_spr;                             //图标
    public UISprite presented_spr;                           //额外赠送图标
    [HideInInspector]
    public GameObject Go_effect;
    /// <summary>
    /// After any Init exactly one of these two is non-null; OnBuy checks payInfo first.
    /// </summary>
    MoneyInfo payInfo = null;
    card_info weekOrMonthCardInfo = null;

    #region UnityLife
    private void Start()
    {
       
        // Runs in Start, after Awake, and puts the recharge effect on Go_effect's sprite.
        Global.LoadEffect("vip_chongzhi_effect", Go_effect.GetComponent<UISprite>());
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    #region  注册，移除监听

    /// <summary>
    /// 添加所有UI组件监听方法
    /// </summary>
    private void AddUIListeners()
    {
        // Assigning replaces any earlier click handler on privilege_go.
        UIEventListener.Get(privilege_go).onClick = PrivilegeClick;
    }

    /// <summary>
    /// 添加所有消息监听方法
    /// </summary>
    private void AddListeners()
    {
    }

    //注销界面监听方法
    private void RemoveListeners()
    {
       
    }
    #endregion

    #region 界面信息设定
    public void Init(RechargePanelNamespace.MoneyInfo _info)
    {
        weekOrMonthCardInfo = null;
        payInfo = _info;
        payIcon_spr.spriteName = payInfo.strPic;
        payIcon_spr.MakePixelPerfect();
        string proportion = Global.GetGlobalConfig("RECHARGE_PROPORTION");
        // The package amount times the configured ratio gives the amount shown, e.g. nMoney 6 with
        // ratio "10" shows GetMoneyShortNum(60) followed by the "YuanBao_1" text.
        int num = payInfo.nMoney * StringExpand.AFToInt(proportion);
        payValue_lbl.text = string.Concat(StringHelper.GetMoneyShortNum(num), Global.GetTip("YuanBao_1"));
        // The SDK-formatted price of nMoney is put into the "VIPL_T_P_D_2" tip.
        moneyValue_lbl.text = (Global.GetTip("VIPL_T_P_D_2", GameSdkManager._instance.GetAmount(payInfo.nMoney)));  
        // A bonus of 0 or less hides the bonus icon; a positive bonus shows it with its amount.
        if (payInfo.nAdd <= 0)
        {
            GameObjectExpand.AFHide(presented_spr.gameObject);
        }
        else
        {
            GameObjectExpand.AFShow(presented_spr.gameObject);
            presentedTxt_lbl.text = Global.GetTip("VIP_TYPE", payInfo.nAdd);
        }
    }

    /// <summary>
    /// 初始化周卡信息
    /// </summary>
    /// <param name="info"></param>
    public void InitWeekCard(card_info info)
    {
        payInfo = null;
        weekOrMonthCardInfo = info;
        // Fixed sprite and title for the week card; the price comes from the card table, and if
        // the entry is missing moneyValue_lbl keeps the text of an earlier use.
        payIcon_spr.spriteName = "img_vipthyk1";
        payIcon_spr.MakePixelPerfect();
        payValue_lbl.text = Global.GetTip("P&Y_K_I_P&1");
        MonthAndWeekCardDB db = JsonDB.Get_MonthAndWeekCardDB(info.nId);
        if (db != null)
        {
            moneyValue_lbl.text = GameSdkManager._instance.GetAmountShow(db._buyPrice);
        }
        GameObjectExpand.AFHide(presented_spr.gameObject);        
        GameObjectExpand.AFShow(shouchong_spr.gameObject);
        // A nonzero nRemDay picks the "p_10162" text and zero picks "P&P_I&3".
        if (info.nRemDay != 0)
        {
            shouchongDesp_lbl.text = Global.GetTip("p_10162");
        }
        else
        {
            shouchongDesp_lbl.text = Global.GetTip("P&P_I&3");
        }
        GameObjectExpand.AFShow(privilege_go);
    }

    /// <summary>
    /// 初始化月卡信息
    /// </summary>
    /// <param name="info"></param>
    public void InitMonthCard(card_info info)
    {
        // Same steps as InitWeekCard; only the sprite and the title key differ.
        payInfo = null;
        weekOrMonthCardInfo = info;
        payIcon_spr.spriteName = "img_vipthyk2";
        payIcon_spr.MakePixelPerfect();
        payValue_lbl.text = Global.GetTip("P&Y_K_I_P&2");
        MonthAndWeekCardDB db = JsonDB.Get_MonthAndWeekCardDB(info.nId);
        if (db != null)
        {
            moneyValue_lbl.text = GameSdkManager._instance.GetAmountShow(db._buyPrice);
        }
        GameObjectExpand.AFHide(presented_spr.gameObject);
        GameObjectExpand.AFShow(shouchong_spr.gameObject);
        if (info.nRemDay != 0)
        {
            shouchongDesp_lbl.text = Global.GetTip("p_10162");
        }
        else
        {
            shouchongDesp_lbl.text = Global.GetTip("P&P_I&3");
        }
        GameObjectExpand.AFShow(privilege_go);
    }

    //---------------------------------------
    public void PrivilegeClick(GameObject go)
    {
        // Searches up the hierarchy; if no VIPPanelBaseView is found the click does nothing.
        VIPPanelBaseView vp = GetComponentInParent<VIPPanelBaseView>();
        if (vp != null)
        {
            vp.YueKaBtnClick(vp.yueKaBtn_go);             //调到每日月卡界面
        }
    }

    //播放声音
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    //-----------------购买点击----------------
    /// <summary>
    /// 购买按钮监听
    /// </summary>
    public void OnBuy()
    {
        // A package pays with its nID, a card with its nId; with neither set nothing is sent.
        if (payInfo != null)
        {
            GameSdkManager._instance.SDK_Pay(payInfo.nID);
        }
        else if (weekOrMonthCardInfo != null)
        {
            GameSdkManager._instance.SDK_Pay(weekOrMonthCardInfo.nId);
        }
    }
    #endregion
}
