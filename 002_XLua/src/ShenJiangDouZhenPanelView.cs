/*
 * Drives the DouZhen detail panel. Start creates the shared DouZhen sub-panel under leftPanel_tf
 * or shows it again, and the component listens for "ShenJiang_ClickDouZhenItem" from Awake until
 * OnDestroy. Each click stores the sent DouZhenItemView in curSelectData_DouZhen and calls
 * SetDouZhenPanelInfo. That method chooses which right-hand group to show, fills the attribute
 * grid through DouZhenAttr and, where a cost applies, fills the item row through DouZhenActItem.
 * Attribute rows and item views sit in lists reused by index, with surplus entries hidden. The
 * activate/upgrade button sends message 113 on the "slave" channel and the next button opens the
 * preview panel, both acting on the same selection.
 */
using InterMsg;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;
using AllaNor;

public class ShenJiangDouZhenPanelView : MonoBehaviour
{
    public Transform leftPanel_tf;

    public UILabel douzhenPower_lbl;
    public UILabel douzhenName_lbl;
    public UILabel douzhenAddL_lbl;
    public GameObject douRight1_go;
    public UILabel douzhenActTips_lbl;
    public GameObject douzhenMax_go;
    public GameObject douzhenRight3_go;
    public UILabel douzhenbtnName_lbl;
    public Transform douzhenItem_tf;
    public UIScrollView douZhenRightAttr_sv;
    public UIGrid douzhenRight_grid;

    public GameObject NextBtn_go;
    public UISprite redPoint_spr;

    public GameObject pubDouZhenPanel_pre;
    private PubDouZhenPanelView pubDouZhen;
    private List<PubItemView> DouZhengItems_lsit = new List<PubItemView>();
    private Dictionary<int, int> douzhenAttrDict = new Dictionary<int, int>();
    public List<ShenJiangAttrItemView> attr_list = new List<ShenJiangAttrItemView>();


    public DouZhenItemView curSelectData_DouZhen;
    public GameObject ShenJiangAtt_pre;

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

        // Subscribed with the same method that RemoveListeners unsubscribes in OnDestroy, so the
        // handler does not outlive the panel.
        AllaNor.MsgDispatch.AddListener("ShenJiang_ClickDouZhenItem", ClickDouZhenItem);
    }

    void RemoveListeners()
    {
        if (Global.Instance.XLuaCallCSharp(this, "RemoveListeners")) { return; }

        AllaNor.MsgDispatch.RemoveListener("ShenJiang_ClickDouZhenItem", ClickDouZhenItem);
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

        CreatePubDouZhen();
    }

    void OnDestroy()
    {
        if (Global.Instance.XLuaCallCSharp(this, "OnDestroy")) { return; }

        RemoveListeners();
    }

    private void CreatePubDouZhen()
    {
        if (Global.Instance.XLuaCallCSharp(this, "CreatePubDouZhen")) { return; }

        if (pubDouZhen == null)
        {
            CreatePubDouZhenPanel();
        }
        else
        {
            pubDouZhen.gameObject.AFShow();
        }
    }

    public void CreatePubDouZhenPanel()
    {
        if (Global.Instance.XLuaCallCSharp(this, "CreatePubDouZhenPanel")) { return; }

        pubDouZhen = Global.AddWidget<PubDouZhenPanelView>(leftPanel_tf, pubDouZhenPanel_pre);
        // Puts the sub-panel 10 depth units above this panel's UIPanel, as in the system panel; a
        // host depth of 20 gives 30.
        pubDouZhen.GetComponent<UIPanel>().depth = this.GetComponent<UIPanel>().depth + 10;
    }

    public void SetDouZhenPanelInfo()
    {
        if (Global.Instance.XLuaCallCSharp(this, "SetDouZhenPanelInfo")) { return; }

        // Requires curSelectData_DouZhen to be set; ClickDouZhenItem assigns it just before
        // calling this method.
        douzhenName_lbl.text = curSelectData_DouZhen.GetPet_EmbattleDB()._name;
        // All three right-hand groups are hidden first so that exactly one of them is shown by the
        // branches below.
        douzhenMax_go.AFHide();
        douzhenRight3_go.AFHide();
        douRight1_go.AFHide();
        //刷新阵容属性信息
        DouZhenAttr();
        // Looks up the config for the next level id; for example, a current level id of 7 queries
        // 8, and a null result means no further level exists.
        pet_formationDB db = JsonDB.Get_pet_formationDB(curSelectData_DouZhen.GetPet_LevelInfo()._id + 1);

        // A formation that has data and a non-zero nLevel counts as activated. It shows the max
        // marker when no next level exists, otherwise the upgrade cost, and gets the next button
        // and the upgrade caption.
        if (curSelectData_DouZhen.GetFormationData() != null && curSelectData_DouZhen.GetFormationData().nLevel != 0)
        {
            if (null == db)
            {
                douzhenMax_go.AFShow();
            }
            else
            {
                douzhenRight3_go.AFShow();
                DouZhenActItem();
            }
            NextBtn_go.AFShow();
            douzhenbtnName_lbl.text = Global.GetTip("I_R_upgrade");//升级
        }
        else
        {
            douzhenbtnName_lbl.text = Global.GetTip("P_F_S_I_D_11782");//激活
            //添加按钮状态
            NextBtn_go.AFHide();
            //激活
            if (this.curSelectData_DouZhen.GetPet_EmbattleDB()._act_level >= 0)
            {
                douRight1_go.AFShow();
                douzhenActTips_lbl.text = Global.GetTip("shenjiangDouZhen_tips", curSelectData_DouZhen.GetPet_EmbattleDB()._act_level);
            }
            else
            {
                douzhenRight3_go.AFShow();
                //需道具进行阵容升级
                DouZhenActItem();
            }
        }




    }

    //设置阵容潜力属性
    private void DouZhenAttr()
    {
        if (Global.Instance.XLuaCallCSharp(this, "DouZhenAttr")) { return; }

        // A formation that is not activated shows the base attributes parsed from _formation_attr;
        // an activated one shows each base attribute with its bonus.
        if (curSelectData_DouZhen.GetFormationData() == null || curSelectData_DouZhen.GetFormationData().nLevel == 0)
        {
            SetDouZhenAttar(curSelectData_DouZhen.GetPet_LevelInfo()._formation_attr);
        }
        else
        {
            GetDouZhenShenJiangAddAttr();
        }
    }
    private void GetDouZhenShenJiangAddAttr()
    {
        if (Global.Instance.XLuaCallCSharp(this, "GetDouZhenShenJiangAddAttr")) { return; }

        int mCount = attr_list.Count;
        int n = 0;
        // Attribute rows are reused by position and re-parented to the grid; rows beyond the key
        // count are hidden after the loop.
        foreach (var item in curSelectData_DouZhen.eabattleBaseAtt.Keys)
        {
            if (n < mCount)
            {
                attr_list[n].transform.parent = douzhenRight_grid.transform;
                attr_list[n].gameObject.AFShow();
                // A key missing from slaveAddAtt is given a bonus of 0, which SetInfo displays
                // without the bonus marker.
                if (curSelectData_DouZhen.slaveAddAtt.ContainsKey(item))
                {
                    attr_list[n].SetInfo(item, curSelectData_DouZhen.eabattleBaseAtt[item], curSelectData_DouZhen.slaveAddAtt[item]);
                }
                else
                {
                    attr_list[n].SetInfo(item, curSelectData_DouZhen.eabattleBaseAtt[item], 0);
                }
            }
            else
            {
                ShenJiangAttrItemView _item = Global.AddWidget<ShenJiangAttrItemView>(douzhenRight_grid.transform, ShenJiangAtt_pre);
                if (curSelectData_DouZhen.slaveAddAtt.ContainsKey(item))
                {
                    _item.SetInfo(item, curSelectData_DouZhen.eabattleBaseAtt[item], curSelectData_DouZhen.slaveAddAtt[item]);
                }
                else
                {
                    _item.SetInfo(item, curSelectData_DouZhen.eabattleBaseAtt[item], 0);
                }
                attr_list.Add(_item);
            }
            n += 1;
        }
        for (int i = n; i < attr_list.Count; i++)
        {
            attr_list[i].gameObject.AFHide();
        }

        // Reposition lays out the visible rows again after this call has shown, hidden or added
        // some of them.
        douzhenRight_grid.Reposition();
    }

    public void SetDouZhenAttar(string _str)
    {
        if (Global.Instance.XLuaCallCSharp(this, "SetDouZhenAttar", _str)) { return; }

        // Each Vector2 is an (attribute id, value) pair; the value is cast through int before
        // SetInfo takes it as long, with a bonus of 0.
        List<Vector2> mlist = Global.SplitItemConfig(_str);

        int mCount = attr_list.Count;
        for (int j = 0; j < mlist.Count; j++)
        {
            if (j < mCount)
            {
                attr_list[j].transform.parent = douzhenRight_grid.transform;
                attr_list[j].gameObject.AFShow();
                attr_list[j].SetInfo((int)mlist[j].x, (int)mlist[j].y, 0);
            }
            else
            {
                ShenJiangAttrItemView item = Global.AddWidget<ShenJiangAttrItemView>(douzhenRight_grid.transform, ShenJiangAtt_pre);
                item.SetInfo((int)mlist[j].x, (int)mlist[j].y, 0);
                attr_list.Add(item);
            }
        }
        // Rows beyond the parsed count stay in the pool but hidden; for example, 4 pairs with 6
        // cached rows hides rows 4 and 5.
        for (int j = mlist.Count; j < attr_list.Count; j++)
        {
            attr_list[j].gameObject.AFHide();
        }

        douzhenRight_grid.Reposition();
    }


    private void DouZhenActItem()
    {
        if (Global.Instance.XLuaCallCSharp(this, "DouZhenActItem")) { return; }

        // Cost entries come from _consume as (item type id, amount) pairs; the amount is passed as
        // mZipNum.
        List<Vector2> mlist = Global.SplitItemConfig(curSelectData_DouZhen.GetPet_LevelInfo()._consume);
        // The red point starts hidden and is shown as soon as any cost item has a bag count above
        // zero, so owning one of them is enough.
        redPoint_spr.gameObject.AFHide();

        int mCount = DouZhengItems_lsit.Count;
        for (int i = 0; i < mlist.Count; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = douzhenItem_tf;
            param.mTypeID = (int)mlist[i].x;
            param.mZipNum = (int)mlist[i].y;
            param.ShowNumInBag = true;
            if (i < mCount)
            {
                // Reused views are shown again before being rebuilt, because an earlier call with
                // a shorter cost list may have hidden them.
                DouZhengItems_lsit[i].gameObject.AFShow();
                DouZhengItems_lsit[i].Create(param);
            }
            else
            {
                DouZhengItems_lsit.Add(Global.uiMsgReceive.CreatPubItem(param));
            }
            if (InterItemDef.GetItemNumInBag(param.mTypeID) > 0)
            {
                if (!redPoint_spr.gameObject.activeSelf)
                {
                    redPoint_spr.gameObject.AFShow();
                }
            }
        }

        if (DouZhengItems_lsit.Count > mlist.Count)
        {
            for (int i = mlist.Count; i < DouZhengItems_lsit.Count; i++)
            {
                DouZhengItems_lsit[i].gameObject.AFHide();
            }
        }
    }

    public void ClickDouZhenItem(object param)
    {
        if (Global.Instance.XLuaCallCSharp(this, "ClickDouZhenItem", param)) { return; }

        // A null payload is ignored, leaving the current selection and display unchanged.
        if (param != null)
        {
            curSelectData_DouZhen = param as DouZhenItemView;
            SetDouZhenPanelInfo();
        }
    }

    public void PlaySound()
    {
        if (Global.Instance.XLuaCallCSharp(this, "PlaySound")) { return; }

        Global.OpenCloseSound();
    }

    //主面板 激活按钮
    public void DouZhenActiveClick()
    {
        if (Global.Instance.XLuaCallCSharp(this, "DouZhenActiveClick")) { return; }

        if (curSelectData_DouZhen != null)
        {
            Slave.C_S_Slave_Up_Embattle_Level level = new Slave.C_S_Slave_Up_Embattle_Level();
            level.nFormationId = curSelectData_DouZhen.GetPet_EmbattleDB()._id;
            Global.SendLuaMsg("slave", 113, level);
        }

    }

    public void ClickNextBtn()
    {
        if (Global.Instance.XLuaCallCSharp(this, "ClickNextBtn")) { return; }

        // Opens the preview panel and passes the selected entry's current level info as its
        // argument.
        UIManager.GetInstance().Open("petembattlepreviewpanel", curSelectData_DouZhen.GetPet_LevelInfo());
    }


}
