/*
 * Runs a panel in which each lifecycle hook and action except AddUIListeners first calls
 * Global.Instance.XLuaCallCSharp and skips its C# body when that call returns true. Awake
 * registers the panel's gameObject with UIManager as an extra layer. Start creates the bond
 * sub-panel under leftPanel_tf, or shows it again if it already exists. OnDestroy asks UIManager
 * to refresh panel positions. Button handlers read the current selection from curSelectData,
 * CurUpLevelItem or curSelectData_DouZhen and send a request through Global.SendLuaMsg on the
 * "slave" channel, with a number per action. ShenJiangAttrItemView is a row widget showing an
 * attribute name, its value and an optional bonus.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;
using AllaNor;
using XLua;

public class ShenJIangSystemPanelView : MonoBehaviour
{
    public Transform leftPanel_tf;
    public GameObject moneyInfo_pre;

    public GameObject TypeBtn_pre;
    public ShenJiangMenuBtnView tabBtn;

    public int panelId;
    private List<int> panelId_list = new List<int>();
    private List<string> btnName_list = new List<string>();

    private Dictionary<int, ShenJiangMenuBtnView> TypeBtnDict = new Dictionary<int, ShenJiangMenuBtnView>();
    /// <summary>
    /// Selected entry whose shenJiangData.pet_baseDB supplies the quality read by ChangeItemType
    /// and the id sent by the request handlers; UpLevelClick, ShengXingBtnClick and JueXingBtnClick
    /// send nothing while it is null.
    /// </summary>
    private DeityShogunItemView curSelectData;

    public DouZhenItemView curSelectData_DouZhen;

    public GameObject pubShenJiangPanel_pre;
    public GameObject pubShenJiangJiBanPanel_pre;
    public GameObject pubDouZhenPanel_pre;

    public GameObject ShenJiangAtt_pre;

    public List<ShenJiangAttrItemView> attr_list = new List<ShenJiangAttrItemView>();
    private List<UpLevelItemView> upItem_list = new List<UpLevelItemView>();

    private PubItemView ActivItem;
    /// <summary>
    /// Pool of item views used by CreatePubItemPab; entries are only ever added, so it grows to the
    /// longest list seen and surplus views are hidden rather than removed.
    /// </summary>
    private List<PubItemView> ShengXingItemPre_lsit = new List<PubItemView>();
    private List<PubItemView> JueXingItems_lsit = new List<PubItemView>();

    private List<PubItemView> DouZhengItems_lsit = new List<PubItemView>();

    private PubShenJIangPanelView pubPeiYang;
    private PubShenJiangJiBanPanelView pubJiBan;
    private PubDouZhenPanelView pubDouZhen;
    private Dictionary<int, int> douzhenAttrDict = new Dictionary<int, int>();
    private Dictionary<int, long> ShengXingAttrInfoDict = new Dictionary<int, long>();


    public List<ShenJiangAttrItemView> ShengXingattr_list = new List<ShenJiangAttrItemView>();

    public UpLevelItemView UpLevelItemView_pre;
    /// <summary>
    /// The one highlighted upgrade item; SelectUpLevelItem replaces it, and UpLevelClick sends
    /// nothing until it is set.
    /// </summary>
    UpLevelItemView CurUpLevelItem = null;

    void AddUIListeners()
    {
        if (!Global.Instance.IsXLuaRunning(this))
        {
            return;
        }
    }
    void AddListeners()
    {
        if (Global.Instance.XLuaCallCSharp(this, "AddListeners")) { return; }

        // Registers this gameObject with UIManager as an additional panel layer, passing false and
        // 1000 as given; RemoveListeners makes the matching UIManager call on destroy.
        UIManager.GetInstance().AddOtherPanelLayer(gameObject, false, 1000);
    }

    void RemoveListeners()
    {
        if (Global.Instance.XLuaCallCSharp(this, "RemoveListeners")) { return; }

        // On teardown UIManager refreshes the positions of other panels, given this gameObject and
        // true.
        UIManager.GetInstance().RefreshOtherPanelPos(gameObject, true);
    }

    void Awake()
    {
        if (Global.Instance.XLuaCallCSharp(this, "Awake")) { return; }

        AddUIListeners();
        AddListeners();
    }

    void Start()
    {
        if (Global.Instance.XLuaCallCSharp(this, "Start")) { return; }

        PanelInfo();
    }

    void OnDestroy()
    {
        if (Global.Instance.XLuaCallCSharp(this, "OnDestroy")) { return; }

        RemoveListeners();
    }

    public void PanelInfo()
    {
        if (Global.Instance.XLuaCallCSharp(this, "PanelInfo")) { return; }

        // The sub-panel is created only on the first call; later calls show the existing instance
        // again, so repeated PanelInfo calls reuse one widget instead of stacking copies.
        if (pubJiBan == null)
        {
            CreatePubJiBanPanel();
        }
        else
        {
            pubJiBan.gameObject.AFShow();
        }
    }

    public void CreatePubJiBanPanel()
    {
        if (Global.Instance.XLuaCallCSharp(this, "CreatePubJiBanPanel")) { return; }

        pubJiBan = Global.AddWidget<PubShenJiangJiBanPanelView>(leftPanel_tf, pubShenJiangJiBanPanel_pre);
        // Sets the sub-panel's UIPanel depth 10 above this panel's so it draws on top; for
        // example, a host depth of 5 gives the sub-panel 15.
        pubJiBan.GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 10;
    }

    public string ChangeItemType() //Tyep = 1白2绿 3蓝 4紫 5橙
    {
        // When XLuaCallCSharp returns true, the string it hands back through the out parameter is
        // returned as the sprite name.
        if (Global.Instance.XLuaCallCSharp(this, "ChangeItemType", out string _str)) { return _str; }

        // Any quality outside 1 to 5 matches no case and returns this empty string.
        string TypeName = "";
        int type = curSelectData.shenJiangData.pet_baseDB._quality;
        switch (type)
        {
            case 1:
                TypeName = "img_1C";
                break;
            case 2:
                TypeName = "img_2A";
                break;
            case 3:
                TypeName = "img_3B";
                break;
            case 4:
                TypeName = "img_4s";
                break;
            case 5:
                TypeName = "img_5S";
                break;
        }
        return TypeName;
    }
    void CreatePubItemPab(Transform transform, List<Vector2> _list)
    {
        if (Global.Instance.XLuaCallCSharp(this, "CreatePubItemPab", transform, _list)) { return; }

        // Views are reused by index: a list of 3 entries with 5 cached views calls Create again on
        // views 0 to 2 and hides views 3 and 4.
        int mCount = ShengXingItemPre_lsit.Count;

        for (int i = 0; i < _list.Count; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = transform;
            // Only the x component of each Vector2 is read, as the item type id; y is not used
            // here.
            param.mTypeID = (int)_list[i].x;
            param.ShowNumInBag = true;
            param.freshNum = true;
            param.mAlwaysShowNum = true;

            if (i < mCount)
            {
                // The cached view is rebuilt in place from the new param instead of creating
                // another widget.
                ShengXingItemPre_lsit[i].Create(param);
            }
            else
            {
                ShengXingItemPre_lsit.Add(Global.uiMsgReceive.CreatPubItem(param));
            }
        }

        if (mCount > _list.Count)
        {
            for (int i = _list.Count; i < mCount; i++)
            {
                ShengXingItemPre_lsit[i].gameObject.AFHide();
            }
        }
    }

    public void SelectUpLevelItem(object param)
    {
        if (Global.Instance.XLuaCallCSharp(this, "SelectUpLevelItem", param)) { return; }

        if (param != null)
        {
            // The previous item's highlight is cleared first so only one item appears selected at
            // a time.
            if (CurUpLevelItem != null)
            {
                CurUpLevelItem.IsSelect(false);
            }
            CurUpLevelItem = param as UpLevelItemView;
            CurUpLevelItem.IsSelect(true);
        }
    }

    //升级点击
    public void UpLevelClick(GameObject go)
    {
        if (Global.Instance.XLuaCallCSharp(this, "UpLevelClick", go)) { return; }

        if ((null != curSelectData) && (null != CurUpLevelItem))
        {
            Slave.C_S_ReqSlaveUpLevel level = new Slave.C_S_ReqSlaveUpLevel();
            level.nSlaveID = this.curSelectData.shenJiangData.pet_baseDB._id;
            level.nItemID = this.CurUpLevelItem.itemId;
            // Asks to use the whole bag count of the chosen item; for example, 12 in the bag sends
            // nUseNum 12.
            level.nUseNum = InterItemDef.GetItemNumInBag(this.CurUpLevelItem.itemId);
            // Message 100 on the "slave" channel; the other handlers use 101 (ShengXingBtnClick),
            // 113 (DouZhenActiveClick), 114 (PeiYangActiveItem) and 117 (JueXingBtnClick).
            Global.SendLuaMsg("slave", 100, level);
        }
    }

    public void PeiYangActiveItem()
    {
        if (Global.Instance.XLuaCallCSharp(this, "PeiYangActiveItem")) { return; }

        Slave.C_S_Slave_Active param = new Slave.C_S_Slave_Active();
        param.slaveId = curSelectData.shenJiangData.pet_baseDB._id;
        Global.SendLuaMsg("slave", 114, param);
    }

    public void ClickClose()
    {
        if (Global.Instance.XLuaCallCSharp(this, "ClickClose")) { return; }

        UIManager.GetInstance().Close("shenjiangsystempanel");
    }

    public void ShengXingBtnClick()
    {
        if (Global.Instance.XLuaCallCSharp(this, "ShengXingBtnClick")) { return; }

        if (null != curSelectData)
        {
            Slave.C_S_ReqSlaveFeed level = new Slave.C_S_ReqSlaveFeed();
            level.nSlaveID = (this.curSelectData).shenJiangData.pet_baseDB._id;
            Global.SendLuaMsg("slave", 101, level);
        }
    }
    public void JueXingBtnClick()
    {
        if (Global.Instance.XLuaCallCSharp(this, "JueXingBtnClick")) { return; }

        if (null != curSelectData)
        {
            Slave.c_s_slave_awake_action level = new Slave.c_s_slave_awake_action();
            level.slaveId = (this.curSelectData).shenJiangData.pet_baseDB._id;
            Global.SendLuaMsg("slave", 117, level);
        }
    }
    public void PlaySound()
    {
        if (Global.Instance.XLuaCallCSharp(this, "PlaySound")) { return; }

        Global.OpenCloseSound();
    }

    public void DouZhenActiveClick()
    {

        if (Global.Instance.XLuaCallCSharp(this, "DouZhenActiveClick")) { return; }

        // Nothing is sent until a DouZhen item is selected; the request carries the id from that
        // item's embattle config.
        if (curSelectData_DouZhen != null)
        {
            Slave.C_S_Slave_Up_Embattle_Level level = new Slave.C_S_Slave_Up_Embattle_Level();
            level.nFormationId = curSelectData_DouZhen.GetPet_EmbattleDB()._id;
            Global.SendLuaMsg("slave", 113, level);
        }


    }
}


//设置属性
public class ShenJiangAttrItemView : MonoBehaviour
{

    public GameObject add_go;
    public UILabel addValue_lbl;
    public UILabel attrValue_lbl;
    public UILabel attrName_lbl;

    /// <summary>
    /// Last values passed to SetInfo; HideAddValue reads addvalue later to decide whether the bonus
    /// may reappear.
    /// </summary>
    int nameId;
    long value;
    long addvalue;

    void AddUIListeners()
    {
        if (!Global.Instance.IsXLuaRunning(this))
        {
            return;
        }
    }
    void AddListeners()
    {
        if (Global.Instance.XLuaCallCSharp(this, "AddListeners")) { return; }

    }

    void RemoveListeners()
    {
        if (Global.Instance.XLuaCallCSharp(this, "RemoveListeners")) { return; }

    }

    void Awake()
    {
        if (Global.Instance.XLuaCallCSharp(this, "Awake")) { return; }

        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        if (Global.Instance.XLuaCallCSharp(this, "OnDestroy")) { return; }

        RemoveListeners();
    }
    //设置属性信息
    public void SetInfo(int _nameId, long _value, long _addValue)
    {
        if (Global.Instance.XLuaCallCSharp(this, "SetInfo", _nameId, _value, _addValue)) { return; }

        // A bonus of zero or less hides both the plus marker and its label; for example,
        // SetInfo(id, 500, 0) shows only the base value.
        if (_addValue <= 0)
        {
            add_go.AFHide();
            addValue_lbl.gameObject.AFHide();
        }
        else
        {
            add_go.AFShow();
            addValue_lbl.gameObject.AFShow();
        }

        nameId = _nameId;
        value = _value;
        addvalue = _addValue;

        // Each number is formatted together with its attribute id, so Global can format values per
        // attribute.
        attrName_lbl.text = Global.GetAttributeNameWithSpace(_nameId) + "：";
        attrValue_lbl.text = Global.GetAttributeNum(_nameId, _value);
        addValue_lbl.text = Global.GetAttributeNum(_nameId, _addValue);
    }
    public void HideAddValue(bool isShow)
    {
        if (Global.Instance.XLuaCallCSharp(this, "HideAddValue", isShow)) { return; }

        // When isShow is true, the visibility SetInfo chose from the stored bonus is restored;
        // when it is false, the bonus is hidden regardless of its value.
        if (isShow)
        {
            if (this.addvalue <= 0)
            {
                add_go.AFHide();
                addValue_lbl.gameObject.AFHide();
            }
            else
            {
                add_go.AFShow();
                addValue_lbl.gameObject.AFShow();
            }
        }
        else
        {
            add_go.AFHide();
            addValue_lbl.gameObject.AFHide();
        }
    }
    public void PlaySound()
    {
        if (Global.Instance.XLuaCallCSharp(this, "PlaySound")) { return; }

        Global.OpenCloseSound();
    }
}
