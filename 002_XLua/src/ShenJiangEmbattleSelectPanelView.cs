/*
 * Lets the player choose which pet fills one slot of a formation and previews the stat bonuses for
 * that slot. Init reads the pet, formation, slot and level ids from a dictionary and loads the
 * slot's bonuses for the current level. It then draws the header, both attribute columns and a
 * pooled list of candidate pets. Clicking a candidate raises a message that updates the selection
 * and redraws the header and columns. The fight button sends a join request for the selection, or
 * a leave request for the occupant, and the server's join and leave replies update the occupant
 * and redraw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ShenJiangEmbattleSelectPanelView : CustomBehavior
{
    [Header("图标品质框")]
    public UISprite iconQuality_spr;
    [Header("图标")]
    public UISprite icon_spr;
    [Header("名称")]
    public UILabel petName_lbl;
    
    [Header("左边属性UIScrollView列表")]
    public UIScrollView attrLeft_sv;
    [Header("左边属性Grid")]
    public UIGrid attrLeft_grid;
    
    [Header("右边属性UIScrollView列表")]
    public UIScrollView attrRight_sv;
    [Header("右边属性Grid")]
    public UIGrid attrRight_grid;
    
    [Header("战斗上阵按钮")]
    public GameObject fight_go;
    [Header("退出按钮")]
    public GameObject cancel_go;
    [Header("阵位武将UIScrollView列表")]
    public UIScrollView zhenWeiItem_sv;
    [Header("阵位武将Grid")]
    public UIGrid zhenWeiOtem_grid;
    [Header("右边属性加成")]
    public UILabel rAdd_lbl;
    [Header("左边属性加成")]
    public UILabel lAdd_lbl;
    [Header("按钮名称")]
    public UILabel BtnName_lbl;

    public GameObject PetZhenWeiItem_pre;
    public GameObject ShenJiangEmbattleAttrItem_pre;
    
    /// <summary>
    /// Pool of candidate rows, reused by index; surplus rows are hidden, never destroyed.
    /// </summary>
    private List<PetZhenWeiItemView> cacheItem_list = new List<PetZhenWeiItemView>();
    /// <summary>
    /// Pooled rows for the left column, which shows the bonuses at the current level.
    /// </summary>
    private List<ShenJiangEmbattleAttrItemView> AttLeft_list = new List<ShenJiangEmbattleAttrItemView>();
    /// <summary>
    /// Pooled rows for the right column, which shows the bonuses at the next level.
    /// </summary>
    private List<ShenJiangEmbattleAttrItemView> AttRight_list = new List<ShenJiangEmbattleAttrItemView>();
    /// <summary>
    /// Candidate picked in the list; null means no pick, so the slot's occupant joinSlave is shown
    /// instead.
    /// </summary>
    private PetZhenWeiItemView CurSelectData;
    private int joinSlave;//当前上阵武将Id
    private int formationId;//当前布阵id
    private int FmPosId;//位置ID
    private int level;//等级

    private pet_embattleDB pet_EmbattleDB;
    private pet_formationDB pet_FormationDB;
    /// <summary>
    /// Maps attribute id to the bonus for this slot at the current level, in ten-thousandths; Init
    /// fills it and ChangeLeftAttr reads it.
    /// </summary>
    private Dictionary<int, int> petAttrDic = new Dictionary<int, int>();
    private DataLibrary.ShenJiangSystemViewData petModel;

    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already set on these objects.
        UIEventListener.Get(fight_go).onClick = FightClick;
        UIEventListener.Get(cancel_go).onClick = CancelClick;
    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("PetZhenWeiItem_ClickItem", ChangeSelectItem);
        AllaNor.MsgDispatch.AddListener("UPDATE_FORMATION_PETJOIN", UpdatePetJoinFormation);
        AllaNor.MsgDispatch.AddListener("UPDATE_FORMATION_PETLeave", UpdatePetLeaveFormation);
    }

    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("PetZhenWeiItem_ClickItem", ChangeSelectItem);
        AllaNor.MsgDispatch.RemoveListener("UPDATE_FORMATION_PETJOIN", UpdatePetJoinFormation);
        AllaNor.MsgDispatch.RemoveListener("UPDATE_FORMATION_PETLeave", UpdatePetLeaveFormation);
    }

    void Awake()
    {
        // Listeners are registered here and removed in OnDestroy, so they stay active for the
        // object's whole lifetime.
        AddUIListeners();
        AddListeners();
        // The candidate list, sort and combat power all read this model; every key of
        // petDouZhenStateDict must also exist in ShenJiangDataDict, or the indexers throw.
        petModel = ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }
    
    public override void Init(object param)
    {
        if (param != null)
        {
            // The dictionary must hold all four keys; a missing key throws KeyNotFoundException.
            var dicdata = param as Dictionary<string, int>;
            joinSlave = dicdata["petId"];
            formationId = dicdata["formationId"];
            FmPosId = dicdata["FmPosId"];
            level = dicdata["level"];
            
            //特殊处理下，这个是UI关闭的时候会调用,UI管理框架会自动给param参数赋值null
            //这个如果没有没有会导致着可能NUll异常，所以要加上判断，一个字：坑。这以后UI面板初始化必须传参数的，要进行非空验证。
            //**宠物位置属性
            petAttrDic.Clear();
            //**阵形属性
            pet_FormationDB = JsonDB.Get_pet_formationDB(formationId*1000 + level);
            // Rows are keyed as formationId*1000 + level, so formation 3 at level 5 reads row
            // 3005. _pos_attr holds one '#'-separated segment per slot, and FmPosId is 1-based, so
            // slot 2 uses segment index 1.
            string[] pet_attrStrings = pet_FormationDB._pos_attr.Split('#');
            for (int i = 0; i < pet_attrStrings.Length; ++i)
            {
                // Only this slot's segment is parsed; the loop just locates it.
                if (FmPosId == i + 1)
                {
                    List<Vector2> pet_attrs = Global.SplitItemConfig(pet_attrStrings[i]);
                    for (int j = 0; j < pet_attrs.Count; ++j)
                    {
                        // A repeated attribute id in the segment overwrites the earlier value, so
                        // the last one wins.
                        if (petAttrDic.ContainsKey((int)pet_attrs[j].x))
                        {
                            petAttrDic[(int)pet_attrs[j].x] = (int)pet_attrs[j].y;
                        }
                        else
                        {
                            petAttrDic.Add((int)pet_attrs[j].x, (int)pet_attrs[j].y);
                        }
                    }
                }
            }

            //UI初始化
            SetPetInfo();
            //创建武将item
            CreatePetItem();
        }

    }

    /// <summary>
    /// 设置武将信息
    /// </summary>
    public void SetPetInfo()
    {
        // The header shows the selected candidate if there is one, else the slot's occupant, else
        // an empty frame.
        if (CurSelectData != null)
        {
            GameObjectExpand.AFShow(icon_spr.gameObject);
            petName_lbl.text = JsonDB.Get_pet_baseDB(CurSelectData.slaveId)._name; 
            DynamicIconAtlasManager._instance.SetSprite(JsonDB.Get_pet_baseDB(CurSelectData.slaveId)._iconID, icon_spr);
            EquipUtil.SetItemQua(iconQuality_spr, JsonDB.Get_pet_baseDB(CurSelectData.slaveId)._quality, 68);
        }
        else
        {
            //武将ID为0表示空阵位
            if (joinSlave == 0)
            {
                // joinSlave 0 is the empty slot: the name is cleared, the icon hidden and a
                // default quality frame set.
                petName_lbl.text = "";
                GameObjectExpand.AFHide(icon_spr.gameObject);
                iconQuality_spr.spriteName = "img_wupinlan1";
            }
            else
            {
                GameObjectExpand.AFShow(icon_spr.gameObject);
                petName_lbl.text = JsonDB.Get_pet_baseDB(joinSlave)._name;
                DynamicIconAtlasManager._instance.SetSprite(JsonDB.Get_pet_baseDB(joinSlave)._iconID, icon_spr);
                EquipUtil.SetItemQua(iconQuality_spr, JsonDB.Get_pet_baseDB(joinSlave)._quality, 68);
            }
        }

        // Both columns pick their pet the same way as the header, so they describe the pet shown.
        ChangeRightAttr();
        ChangeLeftAttr();
    }

    /// <summary>
    /// 武将比较规则
    /// </summary>
    private int Compared(int left, int right)
    {
        //战斗中
        int starteft = petModel.petDouZhenStateDict[left];
        // Sort comparison, ascending by the state value in petDouZhenStateDict, then by combat
        // power nCE, then by quality; returning 1 when left is larger places it later. Example:
        // states 0 and 1 put the 0 pet first, and equal states with nCE 900 and 1200 put 900
        // first.
        int starright = petModel.petDouZhenStateDict[right];
        if (starteft > starright)
        {
            return 1;
        }
        else if (starteft < starright)
        {
            return -1;
        }
        //战力
        long CEleft = petModel.ShenJiangDataDict[left].sSlaveInfo.slaveExtraDataList.nCE;
        long CEright = petModel.ShenJiangDataDict[right].sSlaveInfo.slaveExtraDataList.nCE;
        if (CEleft > CEright)
        {
            return 1;
        }
        else if (CEleft < CEright)
        {
            return -1;
        }
        //品阶
        int qualityleft = petModel.ShenJiangDataDict[left].pet_baseDB._quality;
        int qualityright = petModel.ShenJiangDataDict[right].pet_baseDB._quality;
        if (qualityleft > qualityright)
        {
            return 1;
        }
        else if (qualityleft < qualityright)
        {
            return -1;
        }

        // Pets equal on all three keys have no fixed order, since List.Sort is unstable.
        return 0;
    }

    //创建武将Item
    private void CreatePetItem()
    {
        // Rows built by earlier calls are reused before new ones are instantiated.
        int activeItemCount = cacheItem_list.Count;
        int itemIndex = 0;
        List<int> petIDSortList = new List<int>(petModel.petDouZhenStateDict.Keys);
        petIDSortList.Sort(Compared);
        foreach (int petId in petIDSortList)
        {
            // The slot's current occupant is left out of the candidates; itemIndex advances only
            // for rows that are filled.
            if (petModel.ShenJiangDataDict[petId].sSlaveInfo.nSlaveID == joinSlave)
                continue;
            if (itemIndex < activeItemCount)
            {
                GameObjectExpand.AFShow(cacheItem_list[itemIndex].gameObject);
                // Each row gets the pet's state and power, plus the occupant, slot and formation
                // ids.
                cacheItem_list[itemIndex].SetInfo(petId, petModel.petDouZhenStateDict[petId], petModel.ShenJiangDataDict[petId].sSlaveInfo.slaveExtraDataList.nCE, joinSlave, FmPosId, formationId);
            }
            else
            {
                var item = Global.AddWidget<PetZhenWeiItemView>(zhenWeiOtem_grid.transform, PetZhenWeiItem_pre);
                item.SetInfo(petId, petModel.petDouZhenStateDict[petId], petModel.ShenJiangDataDict[petId].sSlaveInfo.slaveExtraDataList.nCE, joinSlave, FmPosId, formationId);
                cacheItem_list.Add(item);
            }
            itemIndex++;
        }

        // With fewer candidates than pooled rows, for example 5 rows and 3 candidates, rows 3 and
        // 4 are hidden.
        if (cacheItem_list.Count > itemIndex)
        {
            for (int i = itemIndex; i < cacheItem_list.Count; i++)
            {
                GameObjectExpand.AFHide(cacheItem_list[i].gameObject);
            }
        }
        // Lays the grid out again after rows were shown, hidden or added.
        zhenWeiOtem_grid.Reposition();
    }

    /// <summary>
    /// 刷新界面（下阵）
    /// </summary>
    private void UpdatePetLeaveFormation(object param)
    {
        // Finds this formation in the reply and reads the slot's new occupant from nSlaveId at
        // FmPosId - 1; a 0 there means the slot is now empty.
        var data = param as Slave.S_C_Slave_Leave_Formation_Succ;
        for (int i = 0; i < data.list.Count; ++i)
        {
            if (data.list[i].nId == formationId)
            {
                this.joinSlave = data.list[i].nSlaveId[FmPosId - 1];
            }
        }
        // Redraws even when the slot became empty, so the header and columns switch to their empty
        // states.
        SetPetInfo();
        CreatePetItem();
    }

    /// <summary>
    /// 刷新界面（上阵）
    /// </summary>
    private void UpdatePetJoinFormation(object param)
    {
        var data = param as Slave.S_C_Slave_Join_Formation_Succ;
        for (int i = 0; i < data.list.Count; ++i)
        {
            if (data.list[i].nId == formationId)
            {
                joinSlave = data.list[i].nSlaveId[FmPosId - 1];
            }
        }
        // Unlike the leave reply, a join reply that leaves this slot at 0 triggers no redraw.
        if (this.joinSlave != 0)
        {
            SetPetInfo();
            CreatePetItem();
        }

    }

    private void ChangeSelectItem(object param)
    {
        // The previous pick is deselected first, so only one row stays highlighted.
        if (CurSelectData != null)
        {
            CurSelectData.ChangeSelectState(false);
            CurSelectData = null;
        }
        // A null param clears the selection, and the redraw falls back to the occupant.
        if (param != null)
        {
            CurSelectData = (param as PetZhenWeiItemView);
            CurSelectData.ChangeSelectState(true);
        }

        SetPetInfo();
    }

    //右边属性更改
    private void ChangeRightAttr()
    {
        //计算下个位置上武将提供的属性加成
        pet_formationDB nextPosLevel_formationDB = JsonDB.Get_pet_formationDB(formationId*1000 + level+1);
        // The row at formationId*1000 + level + 1 gives the bonuses the slot would offer one level
        // up; without such a row the column's rows are left untouched.
        if (nextPosLevel_formationDB != null)
        {
            string[] nextPosPetAttStrings = nextPosLevel_formationDB._pos_attr.Split('#');
            List<Vector2> nextAtts = Global.SplitItemConfig(nextPosPetAttStrings[FmPosId - 1]);

            if (nextPosPetAttStrings.Length >= FmPosId)
            {
                int petID = 0;
                // The selected candidate is used, else the occupant; 0 means there is nobody to
                // preview.
                if (CurSelectData == null)
                {
                    petID = 0;
                }
                else
                {
                    petID = CurSelectData.slaveId;
                }
                if (petID == 0)
                {
                    petID = this.joinSlave;
                }
                List<Vector2> pet_attrs = Global.SplitItemConfig(nextPosPetAttStrings[FmPosId - 1]);
                if (petID == 0)
                {
                    int itemCount = AttRight_list.Count;
                    // Square-bracket color tags are NGUI label markup, and [-] ends the current
                    // color.
                    rAdd_lbl.text = "[705446]" + Global.GetTip("P&S_J_E_S_P&1");
                    if (itemCount > 0)
                    {
                        for (int i = 0; i < itemCount; ++i)
                        {
                            GameObjectExpand.AFHide(AttRight_list[i].gameObject);
                        }
                    }
                }
                else
                {
                    List<Vector2> pet_base_attrs = Global.SplitItemConfig(JsonDB.Get_pet_baseDB(petID)._base_attr);
                    int activeItemCount = AttRight_list.Count;
                    long addNum = 0;
                    for (int i = 0; i < nextAtts.Count; i++)
                    {
                        int t = i;
                        // List.Find returns a zero vector when the pet has no base value for this
                        // attribute, giving a base of 0 and a bonus of 0.
                        Vector2 key= pet_base_attrs.Find(vector2 => (int)vector2.x == (int)nextAtts[t].x);
                        // Bonuses are in ten-thousandths: a base value of 500 with a bonus of 1500
                        // gives 500*1500/10000 = 75, and the label shows 15%.
                        addNum = (long)(key.y * nextAtts[i].y / 10000f);
                        // The label is rewritten on each pass, so it ends with the last
                        // attribute's percentage; a value of 1500 shows as 15%.
                        rAdd_lbl.text = "[705446]" + Global.GetTip("P&S_J_E_S_P&1") + "[-]  [d32f1d]" + nextAtts[i].y / 100f + "%";
                        // Rows are matched to attributes by index: existing ones are refilled and
                        // missing ones instantiated.
                        if (i < activeItemCount)
                        {
                            GameObjectExpand.AFShow(AttRight_list[i].gameObject);
                            AttRight_list[i].SetInfo((int)nextAtts[i].x, (long)key.y, addNum);
                        }
                        else
                        {
                            var attrItem = Global.AddWidget<ShenJiangEmbattleAttrItemView>(attrRight_grid.transform, ShenJiangEmbattleAttrItem_pre);
                            attrItem.SetInfo((int)nextAtts[i].x, (long)key.y,addNum);
                            AttRight_list.Add(attrItem);
                        }
                    }
                }
            }
        }
        attrRight_grid.Reposition();
    }

    //左边属性更改
    private void ChangeLeftAttr()
    {
        // Reads the current-level row loaded in Init, so Init must run before SetPetInfo, or
        // pet_FormationDB is null here.
        string[] CurPosPetAttrStrings = pet_FormationDB._pos_attr.Split('#');
        // Skips the column when FmPosId exceeds the number of slot segments.
        if (CurPosPetAttrStrings.Length >= FmPosId)
        {
            int petID = 0;
            if (CurSelectData == null)
            {
                petID = 0;
            }
            else
            {
                petID = CurSelectData.slaveId;
            }
            if (petID == 0)
            {
                petID = this.joinSlave;
            }
            
            List<Vector2> cpa = Global.SplitItemConfig(CurPosPetAttrStrings[FmPosId - 1]);
            if (petID == 0)
            {
                int itemCount = AttLeft_list.Count;
                lAdd_lbl.text = "[705446]" + Global.GetTip("P&S_J_E_S_P&2") + "[-]";
                if (itemCount > 0)
                {
                    for (int i = 0; i < itemCount; ++i)
                    {
                        GameObjectExpand.AFHide(AttLeft_list[i].gameObject);

                    }
                }
            }
            else
            {
                List<Vector2> pet_base_attrs = Global.SplitItemConfig(JsonDB.Get_pet_baseDB(petID)._base_attr);
                int activeItemCount = AttLeft_list.Count;
                int index = 0;
                long addNum = 0;
                // Uses the slot bonuses gathered in Init instead of parsing the row again; index
                // tracks the pooled row to fill.
                foreach (int each in petAttrDic.Keys)
                {
                    Vector2 key = pet_base_attrs.Find(vector2 => (int)vector2.x == each);
                    // Uses the same ten-thousandths scaling as the right column: a base of 2000
                    // with a bonus of 500 gives 100.
                    addNum = (long)(key.y * petAttrDic[each] / 10000f);
                    lAdd_lbl.text = "[705446]" + Global.GetTip("P&S_J_E_S_P&2") + "[-]  [d32f1d]" + petAttrDic[each] / 100f + "%";
                    if (index < activeItemCount)
                    {
                        GameObjectExpand.AFShow(AttLeft_list[index].gameObject);
                        AttLeft_list[index].SetInfo(each, (long)key.y, addNum);
                    }
                    else
                    {
                        var attrItem = Global.AddWidget<ShenJiangEmbattleAttrItemView>(attrLeft_grid.transform, ShenJiangEmbattleAttrItem_pre);
                        attrItem.SetInfo(each, (long)key.y,addNum);
                        AttLeft_list.Add(attrItem);
                    }
                    index++;
                }
            }
        }
        attrLeft_grid.Reposition();
    }

    public void FightClick(GameObject go)
    {
        // Logs the current occupant at error level.
        LoggerHelper.Error("joinSlave==" + joinSlave, null, false);
        // A selected candidate takes priority and is sent as a join for this slot and formation.
        // With no pick, the button removes the occupant; with neither, nothing is sent.
        if (CurSelectData != null)
        {
            var data = new Slave.C_S_Slave_Join_Formation();
            data.nPos = FmPosId;
            data.nFormationId = formationId;
            data.nSlave = CurSelectData.slaveId;
            // Nothing is redrawn here; the panel refreshes only when the UPDATE_FORMATION_PETJOIN
            // message arrives.
            Global.SendLuaMsg<Slave.C_S_Slave_Join_Formation>("slave", 112, data);
        }
        else
        {
            if (joinSlave != 0)
            {
                var data = new Slave.C_S_Slave_Leave_Formation();
                data.nSlave = joinSlave;
                LoggerHelper.Error("joinSlave==" + joinSlave, null, false);
                Global.SendLuaMsg<Slave.C_S_Slave_Leave_Formation>("slave", 119, data);
            }
        }
    }

    public void CancelClick(GameObject go)
    {
        ClosePanel();
    }

    #region 播放音效
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

    //关闭按钮
    public void ClosePanel()
    {
        UIManager.GetInstance().Close("shenjiangembattleselectpanel");
    }

}
