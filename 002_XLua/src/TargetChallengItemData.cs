/*
 * Fills one row of a scrolling achievement list. DataConfig reads the entry at the given index
 * from TargetPanelData.infos, loads its achievementDB record into mDB, then writes the points,
 * name, condition and progress text, reward icons and button look. A button click only broadcasts
 * a message carrying this row, so the receiver decides what to do from state and mDB. UpDate_Item
 * repeats DataConfig with the stored Index.
 */
using UnityEngine;
using System;
using AllaNor;
using LogicLibrary;
public class TargetChallengItemData : NGUIScrollItemBase
{
    public UISprite finish_spr;
    public string colorStr = "[50371f]";
    public string notEnoughColor = "[cb0a05]";
    public string enuoughColor = "[078707]";
    public UILabel label_Condition;
    public  UILabel label_btnOpterate;
    public UISprite btn_Opterate;
    public UIGrid grid_ItemParent;
    public UILabel integral_lbl;
    public UILabel degree_lbl;
    public int state;

    public UILabel name_lbl;

    public achievementDB mDB;

    public GameObject redPoint_go;

    public string buttonName = "btn_anniu2";
    public string buttonName2 = "btn_anniu1";
    public void ClickOpterate(GameObject go = null)
    {
        // The message carries this row; nothing here checks state first, so a click in any state
        // is sent.
        AllaNor.MsgDispatch.SendMsg("TargetChallengItemData_ClickOpterate", this);
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    void AddUIListeners()
    {
        // Assigning onClick replaces any handler already set on this listener rather than adding
        // one.
        UIEventListener.Get(this.btn_Opterate.gameObject).onClick = this.ClickOpterate;

    }
    void Awake()
    {
        AddUIListeners();
    }
    public void UpDate_Item()
    {
        // Index stays 0 until DataConfig has run once.
        DataConfig(Index);
    }
    private LogicLibrary.TargetPanelLogic panelLogic;
    private int Index;
    public override void DataConfig(int index)
    {

        this.Index = index;
        // SetDB must run before SetCondition and SetStateAndBtn, because both read mDB.
        var db = JsonDB.Get_achievementDB(TargetPanelData.infos[index].typeid);
        SetDB(db);
        SetCondition(TargetPanelData.infos[index].exp);
        SetStateAndBtn(TargetPanelData.infos[index].state);
    }
    public void SetDB(achievementDB db)
    {
        mDB = db;
        SetIegral();
        ShowItem(mDB._t_reward1);
    }
    void SetIegral()
    {
        this.integral_lbl.text = mDB._t_point.ToString() + Global.GetTip("M_A_P_4");
        // Swaps that colour tag in the configured name for white.
        this.name_lbl.text = mDB._min_name.Replace("[583e2c]","[ffffff]");
    }
    public void SetCondition(long exp)
    {
        string s = "";
        string e = "";
        
        if (mDB._isLevelTarget == 1)
        {
            // For level targets, a value with a reborn level above 0 is shown through
            // GetTotalLevelString; otherwise it is shown as the plain number.
            e = Global.GetRebornLevel(mDB._t_task_param1) > 0 ? Global.GetTotalLevelString(mDB._t_task_param1) : mDB._t_task_param1.ToString();
            string exp_10000 = Global.GetRebornLevel(exp) > 0 ? Global.GetTotalLevelString(exp) : exp.ToString();
            s = Global.GetTip("Achieve_Tip_1", exp_10000, e);
            GetPanelLogic().MyDebugLog(mDB._t_name + "=111=Exp==" + exp + "==" + s + "==" + e);
        }
        else
        {
            // Counts above 10000 go through Achieve_Tip_2 after integer division, so 25000 passes
            // 2 and 19999 passes 1; exactly 10000 is shown as "10000".
            string eng = exp > 10000 ? Global.GetTip("Achieve_Tip_2", exp / 10000) : exp.ToString();
            e = mDB._t_task_param1 > 10000 ? Global.GetTip("Achieve_Tip_2",mDB._t_task_param1 / 10000) : mDB._t_task_param1.ToString();
            s = Global.GetTip("Achieve_Tip_1", eng, e);
            GetPanelLogic().MyDebugLog(mDB._t_name + "=222=Exp==" + exp + "==" + s + "==" + e);
        }

        string conditionStr;

           conditionStr = mDB._t_name;
        // The record's _t_name acts as a format string, with the target text e filling {0}.
        conditionStr = string.Format(conditionStr, e);
        label_Condition.text = conditionStr;
        // Progress text appears only when the formatted condition contains the target text.
        degree_lbl.text = conditionStr.Contains(e) ? Global.GetTip("Achieve_Tip_3", s) : "" ;
    }
    public void SetStateAndBtn(int state)
    {
        this.state = state;
        // Only states 2, 3 and 4 change visuals; any other value just updates this.state and
        // leaves the previous look in place.
        switch (state)
        {
            case 3:  //点击可前往。
                {

                    // With no panel id the button is greyed and gets the other caption, but its
                    // collider is still enabled below, so clicks are still sent.
                    if (mDB._panel_id > 0)
                    {
                        label_btnOpterate.text = Global.GetTip("A_go_to");
                        Global.SetGrey(btn_Opterate, false);
                    }
                    else
                    {
                        label_btnOpterate.text =Global.GetTip("T_L_P_P_1");
                        Global.SetGrey(btn_Opterate, true);
                    }
                    this.btn_Opterate.spriteName = buttonName;
                    this.btn_Opterate.GetComponent<BoxCollider>().enabled = true;
                    this.btn_Opterate.gameObject.AFShow();
                    this.finish_spr.gameObject.AFHide();
                    this.redPoint_go.AFHide();
                }
                break;
            case 4:  //点击领取。
                {
                    Global.SetGrey(btn_Opterate, false);
                    label_btnOpterate.text = Global.GetTip("T_L_P_P_1");
                    this.btn_Opterate.spriteName = buttonName2;
                    this.btn_Opterate.GetComponent<BoxCollider>().enabled = true;
                    this.redPoint_go.AFShow();
                    this.btn_Opterate.gameObject.AFShow();
                    this.finish_spr.gameObject.AFHide();
                }
                break;
            case 2:  //点击完成。
                {
                    this.btn_Opterate.gameObject.AFHide();
                    this.finish_spr.gameObject.AFShow();
                    this.redPoint_go.AFHide();

                }
                break;
            default:
                {
                }
                break;

        }

    }

    private void ShowItem(string reward)
    {
        // Expects "typeId;count" pairs joined by '|'; a piece that does not split into exactly two
        // parts is skipped but still uses up its position i.
        string[] itemArr = reward.Split('|');

        for (int i = 0; i < itemArr.Length; i++)
        {
            string[] itemItem = itemArr[i].Split(';');
            if (itemItem.Length == 2)
            {
                UtilItemParam param = new UtilItemParam();
                param.mParent = grid_ItemParent.transform;
                param.mLocalScale = Vector3.one;
                param.mLocalPos = Vector3.zero;
                param.mTypeID = StringExpand.AFToInt(itemItem[0]);
                param.mZipNum = StringExpand.AFToInt(itemItem[1]);
                // Existing grid children are reused by position; when there is none at i, a new
                // item is created with the grid as its parent.
                if (grid_ItemParent.transform.childCount > i)
                {
                    var item = grid_ItemParent.transform.GetChild(i).gameObject;
                    if (item != null)
                        {
                        item.GetComponent<PubItemView>().Create(param);
                        if (!item.activeSelf)
                            item.AFShow();
                    }
                }
                else 
                {
                    Global.uiMsgReceive.CreatPubItem(param);
                }
            }
        }
        //隐藏物体。
        if (grid_ItemParent.transform.childCount > itemArr.Length)
        {
            // Hides surplus slots; for example, 5 children and 3 entries hides children 3 and 4.
            for (int i = itemArr.Length; i < grid_ItemParent.transform.childCount; i++)
            {
                var item = grid_ItemParent.transform.GetChild(i).gameObject;
                if (item != null)
                {
                    item.AFHide();
                }
            }

        }
        // Re-lays out the grid after items were shown, hidden or added.
        grid_ItemParent.Reposition();
    }

    private LogicLibrary.TargetPanelLogic GetPanelLogic()
    {
        // Fetched from ModelManager on first use and cached for later calls.
        if (panelLogic == null)
            panelLogic = ModelManager.Instance.Get<LogicLibrary.TargetPanelLogic>();
        return panelLogic;
    }

}
