/*
 * A Unity panel that lists the player's dragons from server data and redraws a detail view for the
 * selected one: its model, level progress, attribute columns, basic attributes, activation or
 * upgrade cost and transform button. Awake wires the button clicks and MsgDispatch listeners and
 * takes a pooled 3D model, and Start sends the opening request over the "RaiseDragons" Lua
 * channel. GradOpenPanel passes the server's list to CreateDragonItem, which builds or reuses item
 * views and clicks one of them. ChangeSelectItem stores the selection in curSelectItem and calls
 * RefreshPanel, which redraws every section from that item's gradeGradeData and config rows.
 * Activation, upgrade and transform replies write new state into the item views and then redraw,
 * so most methods expect curSelectItem to be set before they run.
 */
using DataLibrary;
using InterMsg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using AllaNor;

public class RaiseDragonBasePanelView : MonoBehaviour
{
    public UIScrollView itemSv_sv;
    public UIGrid itemGrid_grid;
    public UIScrollView jcsxSv_sv;
    /// <summary>
    /// Parent grid for the basic attribute rows that ShowBasisAttr creates into BasicsAttrList.
    /// </summary>
    public UIGrid jcsx_grid;
    public Transform matItem_tf;
    public UILabel capeLevel_lbl;
    public UILabel progress_lbl;
    public UISprite progress_spr;
    /// <summary>
    /// Parent grid for the attribute column rows that SelectUpgradeEquipItem creates into
    /// attrItemList.
    /// </summary>
    public UIGrid attrItem_grid;
    public GameObject help_go;
    public GameObject huanhua_go;
    public UILabel huanhua_lbl;
    public UILabel itemName_lbl;
    public UISprite model_spr;
    public UILabel grade_lbl;
    public GameObject Grade_go;
    public GameObject gradePoint_go;
    /// <summary>
    /// Selection marker, reparented under whichever item view is selected so it moves with that
    /// item inside the grid.
    /// </summary>
    public Transform itemSelect_tf;
    public GameObject MaxGrade_go;
    public UILabel GradeNum_lbl;
    /// <summary>
    /// Taken from the pool in Awake and given a new model by ShowModel on every refresh.
    /// </summary>
    UI3DModel ui3DModel;
    /// <summary>
    /// Pooled column rows: a refresh reuses rows by index, creates rows only when more are needed,
    /// and hides the rows it did not use.
    /// </summary>
    private List<RaiseDragonCapeTrainAttrItemView> attrItemList = new List<RaiseDragonCapeTrainAttrItemView>();
    PubItemView matItemView;
    /// <summary>
    /// Pooled basic attribute rows with the same reuse rule: hide all, then reinit or append.
    /// </summary>
    List<RaiseDragonAttrItemView> BasicsAttrList = new List<RaiseDragonAttrItemView>();
    public RaiseDragonItemView RaiseDragonItem_pre;
    public RaiseDragonCapeTrainAttrItemView EquipCapeTrainAttrItem_pre;
    public RaiseDragonAttrItemView RaiseDragonAttrItem_pre;
    /// <summary>
    /// After CreateDragonItem, entry i is the view for the i-th dragon of the server list sorted by
    /// nDragonId.
    /// </summary>
    private List<RaiseDragonItemView> raiseDragonItemList = new List<RaiseDragonItemView>();
    /// <summary>
    /// Null until the first selection; RefreshPanel, the click handlers and the server reply
    /// handlers all read it.
    /// </summary>
    RaiseDragonItemView curSelectItem;

    /// <summary>
    /// Assigning onClick replaces any delegate already on the listener, so calling this twice does
    /// not double the handlers.
    /// </summary>
    private void AddUIListeners()
    {

        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(huanhua_go).onClick = HuanhuaClick;
        UIEventListener.Get(Grade_go).onClick = GradeClick;
    }

    /// <summary>
    /// Each registration here has a matching removal in RemoveListeners; keep the two lists in
    /// step, or a handler keeps firing after the panel is destroyed.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("RaiseDragonItemClick", ChangeSelectItem);
        MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_HuanHua, UpdateRaiseDragonHuanHua);
        MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_GradOpenPanel, GradOpenPanel);
        MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_UpGrad, UpGrade);
        MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_Activate, ActivateItem);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
    }
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("RaiseDragonItemClick", ChangeSelectItem);
        MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_HuanHua, UpdateRaiseDragonHuanHua);
        MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_GradOpenPanel, GradOpenPanel);
        MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_UpGrad, UpGrade);
        MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_Activate, ActivateItem);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
    }

    /// <summary>
    /// Unity runs Awake before Start, so these listeners are in place before Start sends its
    /// request.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        // The model is pooled against model_spr's GameObject, and rotation is switched on once
        // here.
        ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
        ui3DModel.SetRotateStatus(true);
    }

    private void Start()
    {
        // Sends code 106 on the "RaiseDragons" Lua channel with an empty payload.
        Global.mInterClient.LuaMsg("RaiseDragons", 106, "");
    }

    private void OnDestroy()
    {
        // Unregisters the message listeners so MsgDispatch holds no handler of a destroyed panel.
        RemoveListeners();
    }

    /// <summary>
    /// Payloads of any other type are ignored; a matching one rebuilds the item list from its
    /// gradeData.
    /// </summary>
    public void GradOpenPanel(object param)
    {
        RaiseDragons.S_C_UpGradePanel r = param as RaiseDragons.S_C_UpGradePanel;
        if (r != null)
        {
            CreateDragonItem(r.gradeData);
        }
    }

    /// <summary>
    /// Copies the reply entry whose nDragonId equals the selected dragon's config id into that
    /// view's gradeGradeData; entries for other dragons are skipped. It then refreshes the item and
    /// re-selects it so the whole panel redraws. curSelectItem must be set.
    /// </summary>
    public void UpGrade(object param)
    {
        RaiseDragons.S_C_UpGradeSucc r = param as RaiseDragons.S_C_UpGradeSucc;
        if (r != null)
        {
            for (int i = 0; i < r.gradeData.Count; i++)
            {
                if (curSelectItem.GetDB()._id == r.gradeData[i].nDragonId)
                {
                    curSelectItem.gradeGradeData.nState = r.gradeData[i].nState;
                    curSelectItem.gradeGradeData.nHuanHuaState = r.gradeData[i].nHuanHuaState;
                    curSelectItem.gradeGradeData.nLevel = r.gradeData[i].nLevel;
                    curSelectItem.gradeGradeData.nLevelExp = r.gradeData[i].nLevelExp;
                    curSelectItem.gradeGradeData.nGrade = r.gradeData[i].nGrade;
                    curSelectItem.gradeGradeData.nTotalCE = r.gradeData[i].nTotalCE;
                    // The lists are cleared and refilled, not reassigned, so the view keeps its
                    // own list objects while their contents match the reply.
                    curSelectItem.gradeGradeData.columnList.Clear();
                    for (int j = 0; j < r.gradeData[i].columnList.Count; j++)
                    {
                        curSelectItem.gradeGradeData.columnList.Add(r.gradeData[i].columnList[j]);
                    }
                    curSelectItem.gradeGradeData.curAttr.Clear();
                    for (int j = 0; j < r.gradeData[i].curAttr.Count; j++)
                    {
                        curSelectItem.gradeGradeData.curAttr.Add(r.gradeData[i].curAttr[j]);
                    }
                    curSelectItem.gradeGradeData.nextAttr.Clear();
                    for (int j = 0; j < r.gradeData[i].nextAttr.Count; j++)
                    {
                        curSelectItem.gradeGradeData.nextAttr.Add(r.gradeData[i].nextAttr[j]);
                    }
                }
            }
            // Runs after the loop even if no entry matched, so the panel redraws from whatever
            // state the item holds.
            curSelectItem.RefreshData3();
            ChangeSelectItem(curSelectItem);
        }
    }

    /// <summary>
    /// Same copy as UpGrade, for the activation reply: only the selected dragon's entry is taken,
    /// then the item is refreshed and re-selected.
    /// </summary>
    public void ActivateItem(object param)
    {
        RaiseDragons.S_C_ActivateSucc r = param as RaiseDragons.S_C_ActivateSucc;
        if (r != null)
        {
            for (int i = 0; i < r.gradeData.Count; i++)
            {
                if (curSelectItem.GetDB()._id == r.gradeData[i].nDragonId)
                {
                    curSelectItem.gradeGradeData.nState = r.gradeData[i].nState;
                    curSelectItem.gradeGradeData.nHuanHuaState = r.gradeData[i].nHuanHuaState;
                    curSelectItem.gradeGradeData.nLevel = r.gradeData[i].nLevel;
                    curSelectItem.gradeGradeData.nLevelExp = r.gradeData[i].nLevelExp;
                    curSelectItem.gradeGradeData.nGrade = r.gradeData[i].nGrade;
                    curSelectItem.gradeGradeData.nTotalCE = r.gradeData[i].nTotalCE;
                    curSelectItem.gradeGradeData.columnList.Clear();
                    for (int j = 0; j < r.gradeData[i].columnList.Count; j++)
                    {
                        curSelectItem.gradeGradeData.columnList.Add(r.gradeData[i].columnList[j]);
                    }
                    curSelectItem.gradeGradeData.curAttr.Clear();
                    for (int j = 0; j < r.gradeData[i].curAttr.Count; j++)
                    {
                        curSelectItem.gradeGradeData.curAttr.Add(r.gradeData[i].curAttr[j]);
                    }
                    curSelectItem.gradeGradeData.nextAttr.Clear();
                    for (int j = 0; j < r.gradeData[i].nextAttr.Count; j++)
                    {
                        curSelectItem.gradeGradeData.nextAttr.Add(r.gradeData[i].nextAttr[j]);
                    }
                }
            }
            curSelectItem.RefreshData3();
            ChangeSelectItem(curSelectItem);
        }
    }

    /// <summary>
    /// Opens system panel 1186 with a default UnlockParam.
    /// </summary>
    private void OpenActivePanel()
    {
        UnlockParam pa = new UnlockParam();
        SystemOpenUtil.OpenPanel(1186, pa, false, null, 0);
    }

    /// <summary>
    /// A null param is ignored. Otherwise both branches do the same thing: the param, cast to
    /// RaiseDragonItemView, becomes the selection, and the marker and panel are updated from it.
    /// </summary>
    public void ChangeSelectItem(object param)
    {
        if (param != null)
        {


            if (curSelectItem == null)
            {
                curSelectItem = param as RaiseDragonItemView;
            }
            else
            {
                RaiseDragonItemView itemView = param as RaiseDragonItemView;
                curSelectItem = itemView;
            }


            // Moves the marker under the selected item's transform, then resets it and toggles it
            // through the helper extensions.
            itemSelect_tf.parent = curSelectItem.transform;
            TransformExpand.AFReset(itemSelect_tf);
            GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
            RefreshPanel();
        }
    }

    /// <summary>
    /// Unlike the upgrade replies, this updates every dragon in the message, matching each by id
    /// against raiseDragonItemList. Only nHuanHuaState changes, ids with no view are skipped, and
    /// the panel is redrawn once at the end.
    /// </summary>
    private void UpdateRaiseDragonHuanHua(object param)
    {
        RaiseDragons.S_C_HuanHuaResult msg = param as RaiseDragons.S_C_HuanHuaResult;
        if (msg != null)
        {
            for (int i = 0; i < msg.drogon.Count; i++)
            {
                RaiseDragonItemView itemView = raiseDragonItemList.Find(itemView2 => itemView2.GetDB()._id == msg.drogon[i].nDragonId);
                if (itemView != null)
                {
                    itemView.gradeGradeData.nHuanHuaState = msg.drogon[i].nHuanHuaState;
                }
            }
            RefreshPanel();
        }
    }



    /// <summary>
    /// 创建龙物品
    /// </summary>
    public void CreateDragonItem(List<RaiseDragons.GradeGradeData> GradeGradeDatas)
    {
        // Existing views are counted first so that the first count entries reuse views and only
        // the surplus instantiates new ones.
        int count = raiseDragonItemList.Count;
        RaiseDragonsOverviewDB RaiseDragonItemDB = null;
        // Sorts the caller's list in place by nDragonId, so view order follows dragon id and not
        // the order of the reply.
        GradeGradeDatas.Sort(SortComparison);
        for (int i = 0; i < GradeGradeDatas.Count; i++)
        {
            RaiseDragonItemDB = JsonDB.Get_RaiseDragonsOverviewDB(GradeGradeDatas[i].nDragonId);
            // Example: with 3 existing views and 5 entries, entries 0 to 2 reinitialise those
            // views and entries 3 and 4 get new widgets under itemGrid_grid.
            if (i < count)
            {
                raiseDragonItemList[i].InitItem(RaiseDragonItemDB, GradeGradeDatas[i]);
            }
            else
            {
                RaiseDragonItemView RaiseDragonItemView = Global.AddWidget<RaiseDragonItemView>(itemGrid_grid.transform, RaiseDragonItem_pre.gameObject);
                RaiseDragonItemView.InitItem(RaiseDragonItemDB, GradeGradeDatas[i]);
                raiseDragonItemList.Add(RaiseDragonItemView);
            }
        }
        // On the first build the first view is clicked, which needs at least one entry; on later
        // rebuilds the stored selection is clicked again so it survives the refresh.
        if (curSelectItem == null)
        {
            raiseDragonItemList[0].ClickItem();
        }
        else
        {
            curSelectItem.ClickItem();
        }
        // Red points are recalculated only after every view holds its new data, and the grid is
        // repositioned last to lay out any added widgets.
        RefreshRedPoint();
        itemGrid_grid.Reposition();

    }

    /// <summary>
    /// Orders by nDragonId ascending: ids 7 and 3 give 1, so 3 comes first; equal ids give 0.
    /// </summary>
    public int SortComparison(RaiseDragons.GradeGradeData left, RaiseDragons.GradeGradeData right)
    {
        if (left.nDragonId < right.nDragonId)
            return -1;
        if (left.nDragonId > right.nDragonId)
            return 1;
        return 0;
    }

    /// <summary>
    /// A model id of 0 returns early and keeps the model that is already shown. Otherwise it loads
    /// a sculpt built from the main character's job, gender, cloth and weapon, with the dragon
    /// model id set in the RaiseDragon field.
    /// </summary>
    private void ShowModel(int avata)
    {
        if (avata == 0)
        {
            return;
        }
        if (ui3DModel != null)
        {
            InterCharacter ic = Global.mInterClient.mMainCharacter;
            PlayerSculptParam ps = new PlayerSculptParam();
            ps.job = ic.mJob;
            ps.gender = ic.mGender;
            ps.RaiseDragon = avata;
            ps.clothID = ic.mCloth;
            ps.lWeaponID = ic.mWeapon;
            ps.systemUId = 2225;
            ps.centerSprite = model_spr;
            ui3DModel.LoadClothModel(ps);
        }
    }

    /// <summary>
    /// An inactive dragon (nState 0) greys the button and shows the first tip. An active one
    /// enables the button and picks the tip from nHuanHuaState, 0 and non-zero giving the two
    /// different texts.
    /// </summary>
    public void ChangeHuanHuaBtnState()
    {
        if (curSelectItem != null)
        {
            if (curSelectItem.gradeGradeData.nState == 0)
            {
                Global.SetGreyRecursively(huanhua_go, true);
                huanhua_lbl.text = Global.GetTip("G_S_M_L_I_D_3");
            }
            else
            {
                Global.SetGreyRecursively(huanhua_go, false);
                if (curSelectItem.gradeGradeData.nHuanHuaState == 0)
                {
                    huanhua_lbl.text = Global.GetTip("G_S_M_L_I_D_3");
                }
                else
                {
                    huanhua_lbl.text = Global.GetTip("G_S_M_L_I_D_4");
                }
            }
        }
    }
    /// <summary>
    /// Orders attributes by the _sort field of each key's character_attributeDB row, which gives
    /// the display order of attribute rows.
    /// </summary>
    public int SorAttriList(RaiseDragons.AttrStu left, RaiseDragons.AttrStu right)
    {
        character_attributeDB leftInfo = JsonDB.Get_character_attributeDB(left.nKey);
        character_attributeDB rightInfo = JsonDB.Get_character_attributeDB(right.nKey);

        return leftInfo._sort.CompareTo(rightInfo._sort);
    }

    /// <summary>
    /// Same ordering for config pairs, where x holds the attribute key and is cast to int for the
    /// lookup.
    /// </summary>
    public int SorAttriList(Vector2 left, Vector2 right)
    {
        character_attributeDB leftInfo = JsonDB.Get_character_attributeDB((int)left.x);
        character_attributeDB rightInfo = JsonDB.Get_character_attributeDB((int)right.x);

        return leftInfo._sort.CompareTo(rightInfo._sort);
    }


    /// <summary>
    /// Inactive dragons show the dragon name, 0 out of the current up-level row's _exp and an empty
    /// bar, then return. Active dragons show the level and a fill of nLevelExp divided by the
    /// current row's _exp; for example 30 out of 120 gives 0.25.
    /// </summary>
    public void ChangeLevel()
    {
        if (curSelectItem != null)
        {
            if (curSelectItem.gradeGradeData.nState == 0)
            {
                capeLevel_lbl.text = Global.GetTip("PET_U_A_T", curSelectItem.GetDB()._name);
                progress_spr.fillAmount = 0;
                progress_lbl.text = StringHelper.BuildString("[CC8D63]", 0, "[927A71]/", curSelectItem.GetRaiseDragonsUpLevelDB()._exp);
                progress_spr.fillAmount = 0;
                return;
            }
            else
            {
                // Looks up the up-level row for level + 1 of this dragon; if no such row exists,
                // the label shows the max-level tip in place of the exp counter.
                if (JsonDB.Get_RaiseDragonsUpLevelDB(InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, curSelectItem.gradeGradeData.nLevel + 1)) == null)
                {
                    progress_lbl.text = StringHelper.BuildString("[CB0A05]", Global.GetTip("P&E_C_T_P&6"));
                    progress_spr.fillAmount = 1;
                }
                else
                {
                    progress_lbl.text = StringHelper.BuildString("[CC8D63]", curSelectItem.gradeGradeData.nLevelExp, "[927A71]/", curSelectItem.GetRaiseDragonsUpLevelDB()._exp);
                }
            }
            capeLevel_lbl.text = Global.GetTip("P_S_A_P_M_3", curSelectItem.gradeGradeData.nLevel);
            progress_spr.fillAmount = (float)curSelectItem.gradeGradeData.nLevelExp / (float)curSelectItem.GetRaiseDragonsUpLevelDB()._exp;
        }
    }

    /// <summary>
    /// Shows only the first cost entry: the activation cost while nState is 0, otherwise the cost
    /// of the current grade row, along with the matching button label.
    /// </summary>
    public void UpGradeItem()
    {
        if (curSelectItem.gradeGradeData.nState == 0)
        {
            CreatePubItem(curSelectItem.GetDB()._actConsume[0]._key, curSelectItem.GetDB()._actConsume[0]._value);
            grade_lbl.text = Global.GetTip("A_Activite_true");
        }
        else
        {
            CreatePubItem(curSelectItem.GetGradeDB()._consume[0]._key, curSelectItem.GetGradeDB()._consume[0]._value);
            grade_lbl.text = Global.GetTip("E_update_lv");
        }
    }

    /// <summary>
    /// Wraps the text in an NGUI url tag holding itemID so ClickLab can read the id back from a
    /// tap. The text is green when the bag count meets value and red otherwise; for example 3 held
    /// and 5 needed gives the red "3/5".
    /// </summary>
    public void CreatePubItem(int itemID, int value)
    {
        
        itemdefDB itemInfo = JsonDB.Get_itemdefDB(itemID);
        int num = InterItemDef.GetItemNumInBag(itemID);
        if (num >= value)
        {
            GradeNum_lbl.text = StringHelper.BuildString("[url=",itemID,"][u][0eac00]" ,itemInfo._name, num, "/", value, "[/u][/url]");
        }
        else
        {
            GradeNum_lbl.text = StringHelper.BuildString("[url=",itemID, "][u][d32f1f]", itemInfo._name, num, "/", value, "[/u][/url]");
        }
    }

    public void ShowBasisAttr()
    {
        // Hides every pooled row first, so any row not shown again below stays hidden.
        for (int i = 0; i < BasicsAttrList.Count; i++)
        {
            BasicsAttrList[i].gameObject.AFHide();
        }

        if (curSelectItem != null)
        {
            string attrstr = null;
            string attrValue = null;
            int cout = BasicsAttrList.Count;
            // Before activation, the rows come from the grade config's _attr string, split into
            // (key, value) pairs and sorted by attribute order.
            if (curSelectItem.gradeGradeData.nState == 0)
            {
                List<Vector2> data = Global.SplitItemConfig(curSelectItem.GetGradeDB()._attr);


                data.Sort(SorAttriList);
                for (int j = 0; j < data.Count; j++)
                {
                    attrstr = StringHelper.BuildString(Global.GetAttributeNameWithSpace((int)data[j].x), " ", Global.GetAttributeNum((int)data[j].x, (int)data[j].y));
                    if (j < cout)
                    {
                        BasicsAttrList[j].Init(attrstr);
                        BasicsAttrList[j].gameObject.AFShow();
                    }
                    else
                    {
                        RaiseDragonAttrItemView itemView = Global.AddWidget<RaiseDragonAttrItemView>(jcsx_grid.transform, RaiseDragonAttrItem_pre.gameObject);
                        itemView.Init(attrstr);
                        BasicsAttrList.Add(itemView);
                    }
                }
            }
            else
            {
                // Once active, the server's curAttr list is sorted in place, so its order on the
                // item changes for every later reader as well.
                curSelectItem.gradeGradeData.curAttr.Sort(SorAttriList);
                RaiseDragonsUpLevelDB raiseDragonsUpLevelDB = JsonDB.Get_RaiseDragonsUpLevelDB(curSelectItem.GetRaiseDragonsUpLevelDB()._id + 1);
                // When next-level values exist, each row also shows the gain for its key;
                // otherwise only the current values are shown.
                if (curSelectItem.gradeGradeData.nextAttr != null && curSelectItem.gradeGradeData.nextAttr.Count > 0)
                {
                    for (int j = 0; j < curSelectItem.gradeGradeData.curAttr.Count; j++)
                    {
                        attrstr = StringHelper.BuildString(Global.GetAttributeNameWithSpace(curSelectItem.gradeGradeData.curAttr[j].nKey), " ", Global.GetAttributeNum(curSelectItem.gradeGradeData.curAttr[j].nKey, curSelectItem.gradeGradeData.curAttr[j].nValue));
                        RaiseDragons.AttrStu attributeData =  curSelectItem.gradeGradeData.nextAttr.Find(vector =>curSelectItem.gradeGradeData.curAttr[j].nKey == vector.nKey);
                        // The gain is the next value minus the current value for the same key; for
                        // example current 100 and next 130 shows 30.
                        attrValue = Global.GetAttributeNum(attributeData.nKey, attributeData.nValue - curSelectItem.gradeGradeData.curAttr[j].nValue);
                        if (j < cout)
                        {
                            // Reused rows show a plain line when the value does not change and a
                            // line with the gain when it does.
                            if (attributeData.nValue == curSelectItem.gradeGradeData.curAttr[j].nValue)
                            {
                                BasicsAttrList[j].Init(attrstr);
                            }
                            else
                            {
                                BasicsAttrList[j].Init(attrstr, attrValue, 1, 0);
                            }
                            BasicsAttrList[j].gameObject.AFShow();
                        }
                        else
                        {
                            RaiseDragonAttrItemView itemView = Global.AddWidget<RaiseDragonAttrItemView>(jcsx_grid.transform, RaiseDragonAttrItem_pre.gameObject);
                            itemView.Init(attrstr, attrValue, 1, 0);
                            BasicsAttrList.Add(itemView);
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < curSelectItem.gradeGradeData.curAttr.Count; j++)
                    {
                        attrstr = StringHelper.BuildString(Global.GetAttributeNameWithSpace(curSelectItem.gradeGradeData.curAttr[j].nKey), " ", Global.GetAttributeNum(curSelectItem.gradeGradeData.curAttr[j].nKey, curSelectItem.gradeGradeData.curAttr[j].nValue));
                        if (j < cout)
                        {
                            BasicsAttrList[j].Init(attrstr);
                            BasicsAttrList[j].gameObject.AFShow();
                        }
                        else
                        {
                            RaiseDragonAttrItemView itemView = Global.AddWidget<RaiseDragonAttrItemView>(jcsx_grid.transform, RaiseDragonAttrItem_pre.gameObject);
                            itemView.Init(attrstr);
                            BasicsAttrList.Add(itemView);
                        }
                    }
                }
            }

            // Repositions once after all rows are set, so shown and hidden rows lay out together.
            jcsx_grid.Reposition();

        }

    }




    private void SelectUpgradeEquipItem(object param)
    {
        RaiseDragonItemView item = param as RaiseDragonItemView;
        // Reads the level, exp and column levels from the selected item's dataParam, and does
        // nothing when that is null.
        UtilRaiseDragonDataParam dataParam = curSelectItem.dataParam;

        if (dataParam != null)
        {
            capeLevel_lbl.text = Global.GetTip("P&E_C_T_P&5", dataParam.level);
            int nextId = 0;
            // Level 0 or less uses the level-1 row as the current one and checks level 2 for a
            // next one; otherwise it uses rows level and level + 1. For example level 4 reads rows
            // 4 and 5.
            if (dataParam.level <= 0)
            {
                nextId = InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, 1);
            }
            else
            {
                nextId = InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, dataParam.level);
            }

            RaiseDragonsUpLevelDB raiseDragonsUpLevelDB = JsonDB.Get_RaiseDragonsUpLevelDB(nextId);
            if (raiseDragonsUpLevelDB != null)
            {
                int nextId2 = 0;
                if (dataParam.level <= 0)
                {
                    nextId2 = InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, 2);
                }
                else
                {
                    nextId2 = InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, dataParam.level + 1);
                }
                // With no row for the next level, the bar is full and the label shows the
                // max-level tip; otherwise it shows exp over the current row's _exp.
                if (JsonDB.Get_RaiseDragonsUpLevelDB(nextId2) == null)
                {
                    progress_lbl.text = StringHelper.BuildString("[CB0A05]", Global.GetTip("P&E_C_T_P&6"));
                    progress_spr.fillAmount = 1;
                }
                else
                {
                    progress_lbl.text = StringHelper.BuildString("[CC8D63]", dataParam.exp, "[927A71]/", raiseDragonsUpLevelDB._exp);
                    progress_spr.fillAmount = (float)dataParam.exp / (float)raiseDragonsUpLevelDB._exp;
                }

            }

            int attrIndex = 0;
            // Before activation, the four columns 1 to 4 are shown at level 1. After activation,
            // only positions in RaiseDragonAttrPosLevel with a level above 0 get a row, each
            // labelled with its own position key.
            if (curSelectItem.gradeGradeData.nState == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    int lv = 1;

                    if (attrIndex >= attrItemList.Count)
                    {
                        RaiseDragonCapeTrainAttrItemView itemView =
                            Global.AddWidget<RaiseDragonCapeTrainAttrItemView>(attrItem_grid.transform,
                                EquipCapeTrainAttrItem_pre.gameObject);
                        attrItemList.Add(itemView);
                    }
                    else
                    {
                        attrItemList[attrIndex].gameObject.AFShow();
                    }

                    attrItem_grid.Reposition();
                    // Each column's level cap is the current up-level row's _attrColumnLvMax.
                    int limt = raiseDragonsUpLevelDB._attrColumnLvMax;
                    attrItemList[attrIndex].InitData(i + 1, lv, limt);
                    attrIndex++;
                }
            }
            else
            {
                foreach (int i in dataParam.RaiseDragonAttrPosLevel.Keys)
                {
                    int lv = dataParam.RaiseDragonAttrPosLevel[i];
                    if (lv > 0)
                    {
                        if (attrIndex >= attrItemList.Count)
                        {
                            RaiseDragonCapeTrainAttrItemView itemView =
                                Global.AddWidget<RaiseDragonCapeTrainAttrItemView>(attrItem_grid.transform,
                                    EquipCapeTrainAttrItem_pre.gameObject);
                            attrItemList.Add(itemView);
                        }
                        else
                        {
                            attrItemList[attrIndex].gameObject.AFShow();
                        }

                        attrItem_grid.Reposition();
                        int limt = raiseDragonsUpLevelDB._attrColumnLvMax;
                        attrItemList[attrIndex].InitData(i, lv, limt);
                        attrIndex++;
                    }

                }
            }



            // Rows after the last one used are hidden so they can be reused on the next refresh.
            for (int i = attrIndex; i < attrItemList.Count; i++)
            {
                attrItemList[i].gameObject.AFHide();
            }
        }

    }

    /// <summary>
    /// Runs on the global red-point refresh message, for example after bag contents change.
    /// </summary>
    private void OnUpdateRedPointTip(object param)
    {
        RefreshRedPoint();
    }

    private void RefreshRedPoint()
    {
        // For each dragon, the flag is true when the bag holds enough of the first activation cost
        // item (inactive) or of the first cost item of the current grade (active).
        bool flag = false;
        for (int i = 0; i < raiseDragonItemList.Count; i++)
        {
            if (raiseDragonItemList[i].gradeGradeData.nState == 0)
            {
                flag =  InterItemDef.GetItemNumInBag(raiseDragonItemList[i].GetDB()._actConsume[0]._key) >= raiseDragonItemList[i].GetDB()._actConsume[0]._value;
            }
            else
            {
                flag =  InterItemDef.GetItemNumInBag(raiseDragonItemList[i].GetGradeDB()._consume[0]._key) >= raiseDragonItemList[i].GetGradeDB()._consume[0]._value;
            }

            // When a grade is set and no grade row with the next id exists, the dragon is at max
            // grade, so no red point is shown even if enough items are held.
            if (raiseDragonItemList[i].gradeGradeData.nGradeSpecified)
            {
                if (JsonDB.Get_RaiseDragonsUpGradeDB(raiseDragonItemList[i].GetGradeDB()._id + 1) == null)
                {
                    flag = false;
                }
            }
            raiseDragonItemList[i].CheckCapTrainRP(flag);

        }

        // Copies the selected item's red point state onto the grade button's red point.
        if (curSelectItem != null)
        {
            if (curSelectItem.redPoint_go.activeInHierarchy)
            {
                GameObjectExpand.AFShow(gradePoint_go);
            }
            else
            {
                GameObjectExpand.AFHide(gradePoint_go);
            }

        }


    }

    /// <summary>
    /// Redraws the whole detail view from curSelectItem, which must be set. ChangeLevel runs after
    /// SelectUpgradeEquipItem, so its level label and progress texts replace the ones set there.
    /// </summary>
    public void RefreshPanel()
    {
        // The name is prefixed with the colour tag for the grade row's quality.
        ChangeSelectName(StringHelper.BuildString(StringHelper.BuildString(EquipUtil.GetEffectLabelColor(curSelectItem.GetGradeDB()._quality), curSelectItem.GetGradeDB()._name)));
        ShowModel(curSelectItem.GetGradeDB()._model);
        SelectUpgradeEquipItem(curSelectItem);
        ChangeHuanHuaBtnState();
        ShowBasisAttr();
        ChangeLevel();
        UpGradeItem();
        if (curSelectItem.redPoint_go.activeInHierarchy)
        {
            GameObjectExpand.AFShow(gradePoint_go);
        }
        else
        {
            GameObjectExpand.AFHide(gradePoint_go);
        }
        // With no grade row after the current one, the max-grade marker replaces the grade button
        // and the cost label.
        if (JsonDB.Get_RaiseDragonsUpGradeDB(curSelectItem.GetGradeDB()._id + 1) == null)
        {
            MaxGrade_go.AFShow();
            Grade_go.AFHide();
            GradeNum_lbl.gameObject.AFHide();
        }
        else
        {
            MaxGrade_go.AFHide();
            Grade_go.AFShow();
            GradeNum_lbl.gameObject.AFShow();
        }
    }

    private void ChangeSelectName(string _name)
    {
        itemName_lbl.text = _name;
    }

    /// <summary>
    /// Opens help entry 293.
    /// </summary>
    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(293);
    }

    /// <summary>
    /// Sends code 105 on the "RaiseDragons" channel with the selected dragon's config id.
    /// </summary>
    public void HuanhuaClick(GameObject go)
    {
        RaiseDragons.C_S_HuanHua msg = new RaiseDragons.C_S_HuanHua();
        msg.nDragonId = curSelectItem.GetDB()._id;
        Global.SendLuaMsg("RaiseDragons", 105, msg);
    }

    /// <summary>
    /// Inactive dragons send the activation request (108) and return, so only one request goes out
    /// per click; active dragons send the upgrade request (107).
    /// </summary>
    public void GradeClick(GameObject go)
    {
        if (curSelectItem.gradeGradeData.nState == 0)
        {
            RaiseDragons.C_S_ReqActivate msg = new RaiseDragons.C_S_ReqActivate();
            msg.nDragonId = curSelectItem.GetDB()._id;
            Global.SendLuaMsg("RaiseDragons", 108, msg);
            return;
        }
        RaiseDragons.C_S_ReqUpGrade msg2 = new RaiseDragons.C_S_ReqUpGrade();
        msg2.nDragonId = curSelectItem.GetDB()._id;
        Global.SendLuaMsg("RaiseDragons", 107, msg2);
    }

    /// <summary>
    /// Reads the url under the last UI hit on GradeNum_lbl, which CreatePubItem filled with the
    /// cost item id, and parses it; item tips open only for a positive id.
    /// </summary>
    public void ClickLab()
    {

        int itemID = 0;

        string str = GradeNum_lbl.GetUrlAtPosition(UICamera.lastHit.point);
        itemID = 0;
        itemID = AFUtil.ParseInt(str);

        if (itemID > 0)
        {
            Global.ShowItemTips(itemID);
        }
    }

    /// <summary>
    /// Delegates to Global.OpenCloseSound.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
