/*
 * Holds the NGUI references for a shop panel and for one item entry, and relays their lifecycle
 * and button events as named MsgDispatch messages to handlers outside these classes. Calls with
 * arguments wrap them in a string-keyed dictionary holding the instance under "this". Each Awake
 * initialises a logic object by name before sending its own Awake message. ShopJsonData is a plain
 * field holder with no behaviour.
 */
using System.Collections.Generic;

using UnityEngine;
using AllaNor;
public class MallPanelData : CustomBehavior
{
    //滚动区域显示标签的滚动区域
    public UIScrollView tagItem_sv;

    //滚动区域显示标签的Grid
    public UIGrid tagItem_grid;

    //滚动区域显示标签的预制
    public GameObject MallTagItem_pref;

    public UIScrollView ItemSV;
    public UIGrid ItemGrid;

    //商城item预制件
    public GameObject Item;


    public UILabel mMoneyType;
    public UISprite data_Icon;

    //货币修改显示颜色
    public UILabel mVCoinData;

    public GameObject Button;
    public UILabel buttonLabel;
    public GameObject ShowData;
    public GameObject despButton;

    //记录按钮底色以便点击变色
    public List<UISprite> ShangChengButtons = new List<UISprite>();
    /// <summary>
    /// Like the button list above, these lists start empty rather than null when nothing is
    /// assigned.
    /// </summary>
    public List<UILabel> ShangChengFonts = new List<UILabel>();

    public List<UISprite> DuiHuanButtons = new List<UISprite>();
    public List<UILabel> DuiHuanFonts = new List<UILabel>();
    public List<GameObject> DuiHuanButtonReds = new List<GameObject>();

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.MallPanelLogic");
        MsgDispatch.SendMsg("MallPanelData_Awake", this);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("MallPanelData_OnDestroy", this);
    }

    /// <summary>
    /// Override of the CustomBehavior hook; it only forwards the menu object and this panel in one
    /// message.
    /// </summary>
    public override void Requestor(FullShieldWindowMsg menu)
    {
        Dictionary<string, object> _dict = new Dictionary<string, object>();
        _dict.Add("this",this);
        _dict.Add("menu",menu);
        MsgDispatch.SendMsg("MallPanelData_Requestor", _dict);
    }

    /// <summary>
    /// param is typed object, so its real shape is set by whichever handler reads the "param" key.
    /// </summary>
    public override void Init(object param)
    {
        Dictionary<string, object> _dict = new Dictionary<string, object>();
        _dict.Add("this",this);
        _dict.Add("param",param);
        MsgDispatch.SendMsg("MallPanelData_Init", _dict);
    }

    /// <summary>
    /// Unlike ShowDespPanel, this sends only the panel and plays no sound.
    /// </summary>
    public void ChongZhi()
    {
        MsgDispatch.SendMsg("MallPanelData_ChongZhi", this);
    }

    public void ShowDespPanel()
    {
        MsgDispatch.SendMsg("MallPanelData_ShowDespPanel", this);
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Plain data holder with public fields and no behaviour.
    /// </summary>
    public class ShopJsonData
    {
        public int id;
        public int shopid;
        public int type;
        public string tips;
        public int moneyid;
        public string shopname;
        public int openlevel;
        public int resetcount;
        public int resetmoney;
    }
}

public class MallPanelItemData : MonoBehaviour
{
    /// <summary>
    /// This field hides the inherited UnityEngine.Object.name, so name inside this class means the
    /// label, not the object's name.
    /// </summary>
    public UILabel name;

    public UILabel data;

    public UISprite data_Icon;

    public Transform IconParent;

    public UILabel buyTimes;

    public UISprite shuLiangBg;

    public GameObject Tip;

    public GameObject NormalData;

    public GameObject XianGoudata;

    public UILabel yuanjiaLabel;
    public UILabel xianjiaLabel;

    // 数据Key
    public int mItemKey = 0;

    void Awake()
    {
        HotInterface.InitObject("LogicLibrary.MallPanelItemLogic");
        MsgDispatch.SendMsg("MallPanelItemData_Awake", this);
    }

    void OnDestroy()
    {
        MsgDispatch.SendMsg("MallPanelItemData_OnDestroy", this);
    }

    /// <summary>
    /// Same as MallDuiHuanItemData.SetJsonData plus a "shopType" key, and sent under its own
    /// message name, so each item kind reaches its own handler.
    /// </summary>
    public void SetJsonData(shop_itemDB dataParam, MallPanelData target, LogicLibrary.ShopType shop_type)
    {
        Dictionary<string, object> _dict = new Dictionary<string, object>();
        _dict.Add("this", this);
        _dict.Add("dataParam", dataParam);
        _dict.Add("target", target);
        _dict.Add("shopType", shop_type);
        MsgDispatch.SendMsg("MallPanelItemData_SetJsonData", _dict);
    }

    /// <summary>
    /// Defaults of 0 mean every key is present in the dictionary even when called with no
    /// arguments.
    /// </summary>
    public void SetSeverData(int havetime = 0, int itemkey = 0, int sumTime = 0)
    {
        Dictionary<string, object> _dict = new Dictionary<string, object>();
        _dict.Add("this", this);
        _dict.Add("havetime", havetime);
        _dict.Add("itemkey", itemkey);
        _dict.Add("sumTime", sumTime);
        MsgDispatch.SendMsg("MallPanelItemData_SetSeverData", _dict);
    }

    public void ShowBuyTimes(int haveTime, int sumTime)
    {
        Dictionary<string, object> _dict = new Dictionary<string, object>();
        _dict.Add("this", this);
        _dict.Add("havetime", haveTime);
        _dict.Add("sumTime", sumTime);
        MsgDispatch.SendMsg("MallPanelItemData_ShowBuyTimes", _dict);
    }

    /// <summary>
    /// The sound plays after the message is sent, whatever the handler does.
    /// </summary>
    public void ShowBuyPanel()
    {
        MsgDispatch.SendMsg("MallPanelItemData_ShowBuyPanel", this);
        Global.OpenCloseSound();
    }
}
