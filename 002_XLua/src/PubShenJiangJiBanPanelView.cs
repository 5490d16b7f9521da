/// <summary>
/// Keeps a scrollable list of fetters received from the server and, for the selected one, shows its
/// slave entries, attribute rows, skill icon, requirement text and an activate or upgrade button.
/// Each time the panel is enabled it sends a fetter request, and InitPanelData, the MsgDispatch
/// handler for the fetter data message, merges star nodes by fetter id and rebuilds the item views.
/// ClickJiBanItem runs the selection, either by message or after a rebuild, and refreshes slaves,
/// attributes and the button, which in turn refreshes the tips. Pressing the button sends an
/// upgrade request whose result returns through UpgradeFetterInfo, which updates the stored node
/// and rebuilds again. Child views are pooled in lists and reused by position, and surplus slave
/// and attribute rows are hidden rather than destroyed.
/// </summary>
public class PubShenJiangJiBanPanelView :UnityEngine.MonoBehaviour
{
    public UIScrollView itemSV_sv;
    public UIGrid item_grid;
    public UnityEngine.GameObject jiBanJiNneg_go;
    public UISprite jiBanJiNengIcon_spr;
    public UIScrollView attrSV_sv;
    public UIGrid attr_grid;
    public UnityEngine.GameObject btn_go;
    public UISprite btn_spr;
    public UIScrollView slaveItem_sv;
    public UIGrid slave_grid;

    public UILabel condition1_lbl;
    public UILabel condition2_lbl;
    public UILabel btnName_lbl;
    public UnityEngine.GameObject Max_go;
    
    private System.Collections.Generic.Dictionary<int, pet_fetterDB> pet_FetterDBsDict = new System.Collections.Generic.Dictionary<int, pet_fetterDB>();
    /// <summary>
    /// Star nodes keyed by fetter id. Entries are added or overwritten but never removed, so a
    /// fetter missing from a later response keeps its old node and its view.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, Slave.FetterStarNode> fetterStarNodesDict = new System.Collections.Generic.Dictionary<int, Slave.FetterStarNode>();

    /// <summary>
    /// Pools of spawned child views. Index i of each list is reused for the i-th entry on every
    /// rebuild.
    /// </summary>
    private System.Collections.Generic.List<ShenJiangJiBanItemView> ItemObj_list = new System.Collections.Generic.List<ShenJiangJiBanItemView>();
    private System.Collections.Generic.List<ShenJiangJiBanInfoItemView> JiBanInfo_list = new System.Collections.Generic.List<ShenJiangJiBanInfoItemView>();
    private System.Collections.Generic.List<JiBanAttrItemView> Attr_list = new System.Collections.Generic.List<JiBanAttrItemView>();

    public UnityEngine.GameObject ShenJiangJiBanItem_pre;
    public UnityEngine.GameObject ShenJiangJiBanInfoItem_pre;
    public ShenJiangSkillTipsView ShenJiangSkillTips_pre;
    /// <summary>
    /// The item view currently highlighted. Most refresh methods read its pet_FetterDB and
    /// fetterStarNode, so it must be set before they run.
    /// </summary>
    private ShenJiangJiBanItemView curSelectData;
    public UnityEngine.GameObject JiBanAttrItem_pre;
    private ShenJiangSkillTipsView ShenJiangSkillTipsView;

    private void AddUIListeners()
    {
        UIEventListener.Get(btn_go).onClick = BtnClick;
    }
    private void AddListeners()
    {
        // These are registered in Awake and removed only in OnDestroy, so the handlers stay active
        // while the panel is disabled.
        AllaNor.MsgDispatch.AddListener("ShenJiang_PetFetterData", InitPanelData);
        AllaNor.MsgDispatch.AddListener("ShenJiang_ClickJiBanItem", ClickJiBanItem);
        AllaNor.MsgDispatch.AddListener("PetSystemLogic_UPDATE_PETFETTERLV", UpgradeFetterInfo);
        UIManager.GetInstance().AddOtherPanelLayer(gameObject, false, 1000);
    }
    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("ShenJiang_PetFetterData", InitPanelData);
        AllaNor.MsgDispatch.RemoveListener("ShenJiang_ClickJiBanItem", ClickJiBanItem);
        AllaNor.MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_PETFETTERLV", UpgradeFetterInfo);
        UIManager.GetInstance().RefreshOtherPanelPos(gameObject, true);
    }
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
	// Use this for initialization
	void Start ()
    {
        // The depth is raised 10 above this panel so that the two scroll views draw over it.
        itemSV_sv.panel.depth = GetComponent<UIPanel>().depth + 10;
        slaveItem_sv.panel.depth = GetComponent<UIPanel>().depth + 10;
    }
    private void OnEnable()
    {
        // The fetter list is requested again on every enable, so the views are rebuilt from fresh
        // server data each time the panel opens.
        SendPetFetterCmd();
    }
    private void OnDisabled()
    {
        curSelectData = null;
    }
    void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitPanelData(System.Object param)
    {
        if (param != null)
        {
            Slave.S_C_Fetter_Race_Data_Res info = param as Slave.S_C_Fetter_Race_Data_Res;
            // This is an upsert by nFetterId. If the list repeats an id, the later node wins.
            for (int i = 0; i < info.starList.Count; i++)
            {
                if (!fetterStarNodesDict.ContainsKey(info.starList[i].nFetterId))
                {
                    fetterStarNodesDict.Add(info.starList[i].nFetterId, info.starList[i]);
                }
                else
                {
                    fetterStarNodesDict[info.starList[i].nFetterId] = info.starList[i];
                }
            }
            CreateItem();
        }
    }

    /// <summary>
    /// nErrCode 1 counts as success. On any other code the panel shows the tip for the first item
    /// in the selected fetter's level-up cost, where x of the cost pair is the item id.
    /// </summary>
    private void UpgradeFetterInfo(System.Object param)
    {
        Slave.S_C_Fetter_Upgrade_Res data = param as Slave.S_C_Fetter_Upgrade_Res;
        if (data != null)
        {
            if (data.nErrCode == 1)
            {
                // Only fetters already known are updated. An unknown id is ignored, but the list
                // is still rebuilt.
                if (fetterStarNodesDict.ContainsKey(data.data.nFetterId))
                {
                    fetterStarNodesDict[data.data.nFetterId] = data.data;
                }
                CreateItem();
            }
            else
            {
                Global.ShowItemTips((int)Global.SplitItemConfig(curSelectData.pet_FetterDB._levelup_cost)[0].x);
            }
        }
    }

    /// <summary>
    /// Fills the slave rows for the selected fetter. The third SetInfo argument is the pet's
    /// sSlaveInfo from ShenJiangDataDict when its pet id is present there, and null otherwise. For
    /// example, with 5 pooled rows and 3 slaves, rows 0 to 2 are shown and refilled and rows 3 and
    /// 4 are hidden.
    /// </summary>
    private void CreateSalve()
    {
        int num = JiBanInfo_list.Count;

        for (int i = 0; i < curSelectData.SlaveItem_list.Count; i++)
        {
            if (i < num)
            {
                if (ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().ShenJiangDataDict.ContainsKey(curSelectData.SlaveItem_list[i].pet_BaseDB._id))
                {
                    JiBanInfo_list[i].gameObject.AFShow();
                    JiBanInfo_list[i].SetInfo(curSelectData.SlaveItem_list[i].pet_BaseDB, curSelectData.SlaveItem_list[i].slaveNode, ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().ShenJiangDataDict[curSelectData.SlaveItem_list[i].pet_BaseDB._id].sSlaveInfo);
                }
                else
                {
                    JiBanInfo_list[i].gameObject.AFShow();
                    JiBanInfo_list[i].SetInfo(curSelectData.SlaveItem_list[i].pet_BaseDB, curSelectData.SlaveItem_list[i].slaveNode, null);
                }
            }
            else
            {
                ShenJiangJiBanInfoItemView SalveInfoItem_si = Global.AddWidget<ShenJiangJiBanInfoItemView>(slave_grid.transform, ShenJiangJiBanInfoItem_pre);
                if (ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().ShenJiangDataDict.ContainsKey(curSelectData.SlaveItem_list[i].pet_BaseDB._id))
                {
                    SalveInfoItem_si.SetInfo(curSelectData.SlaveItem_list[i].pet_BaseDB, curSelectData.SlaveItem_list[i].slaveNode, ModelManager.Instance.Get<DataLibrary.ShenJiangSystemViewData>().ShenJiangDataDict[curSelectData.SlaveItem_list[i].pet_BaseDB._id].sSlaveInfo);
                }
                else
                {
                    SalveInfoItem_si.SetInfo(curSelectData.SlaveItem_list[i].pet_BaseDB, curSelectData.SlaveItem_list[i].slaveNode, null);
                }
                JiBanInfo_list.Add(SalveInfoItem_si);
            }
        }
        if (curSelectData.SlaveItem_list.Count < num)
        {
            for (int i = curSelectData.SlaveItem_list.Count; i < num; i++)
            {
                JiBanInfo_list[i].gameObject.AFHide();
            }
        }
        slave_grid.Reposition();
    }

    private void CreateItem()
    {
        // Views are matched to nodes by enumeration position, not by fetter id, so a pooled view
        // may show a different fetter after a rebuild.
        int num = ItemObj_list.Count;
        int pos = 0;
        foreach (Slave.FetterStarNode one in fetterStarNodesDict.Values)
        {
            // The config id is fetter id × 10000 + level, and level 0 (not yet activated) reads
            // the level 1 row. Fetter 3 at level 0 looks up 30001, and at level 2 it looks up
            // 30002.
            int lv = one.nLevel;
            if (lv <= 0)
            {
                lv = 1;
            }
            if(pos < num)
            {
                ItemObj_list[pos].SetInfo(JsonDB.Get_pet_fetterDB(one.nFetterId * 10000 + lv), one);
            }
            else
            {
                ShenJiangJiBanItemView ShenJiangJiBanItem_si = Global.AddWidget<ShenJiangJiBanItemView>(item_grid.transform, ShenJiangJiBanItem_pre);
                ShenJiangJiBanItem_si.SetInfo(JsonDB.Get_pet_fetterDB(one.nFetterId * 10000 + lv), one); 
                ItemObj_list.Add(ShenJiangJiBanItem_si);
            }
            pos++;
        }
        if (curSelectData == null)
        {
            // With no selection the first item is chosen. Nothing is chosen if the server sent an
            // empty star list and no views exist yet.
            if (ItemObj_list.Count > 0)
            {
                ClickJiBanItem(ItemObj_list[0]);
            }
            item_grid.Reposition();
        }
        else
        {
            // The previously selected view object gets a new SetInfo above, so clicking it again
            // redraws the right-hand side with the updated data.
            ClickJiBanItem(curSelectData);
        }
    }

    private void CreateAttrItem()
    {
        int num = Attr_list.Count;

        // Attribute config pairs are read as x = attribute id and y = value. Rows left from a bond
        // with more attributes are hidden.
        var info = Global.SplitItemConfig(curSelectData.pet_FetterDB._attributr);
        for (int i = 0; i < info.Count; i++)
        {
            if (i < num)
            {
                Attr_list[i].gameObject.AFShow();
                Attr_list[i].SetInfo((int)info[i].x, (int)info[i].y);
            }
            else
            {
                JiBanAttrItemView jiBanAttr_item = Global.AddWidget<JiBanAttrItemView>(attr_grid.transform, JiBanAttrItem_pre);
                jiBanAttr_item.SetInfo((int)info[i].x, (int)info[i].y);
                Attr_list.Add(jiBanAttr_item);
            }
        }
        for (int i = info.Count; i < num; i++)
        {
            Attr_list[i].gameObject.AFHide();
        }
        attr_grid.Reposition();
    }

    /// <summary>
    /// An unactivated fetter (level 0 or below) shows the star requirement and cost of its own
    /// config row. An activated one shows those of the row at _next_id, which is the next level. A
    /// star requirement of 0 or less clears the first label.
    /// </summary>
    private void ChangeTipsInfo()
    {
        if (curSelectData != null)
        {
            if (curSelectData.fetterStarNode.nLevel <= 0)
            {
                if (curSelectData.pet_FetterDB._pet_star <= 0)
                {
                    condition1_lbl.text = "";
                }
                else
                {
                    condition1_lbl.text = Global.GetTip("ShenJiang_JiBan_Condition", curSelectData.pet_FetterDB._pet_star);
                }
                var costInfo = Global.SplitItemConfig(curSelectData.pet_FetterDB._levelup_cost);
                // The cost line is built only when there is exactly one cost pair. In any other
                // case condition2_lbl keeps whatever text it had before.
                if(costInfo.Count == 1)
                {
                    int itemCount = InterMsg.InterItemDef.GetItemNumInBag((int)costInfo[0].x);
                    // The text is the item name in its quality color, then the bag count in green
                    // when it is greater than the required amount and red otherwise, then "/" and
                    // the required amount.
                    condition2_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(JsonDB.Get_itemdefDB((int)costInfo[0].x)._quality, false, false), JsonDB.Get_itemdefDB((int)costInfo[0].x)._name, itemCount > (int)costInfo[0].y ? "[367B3A]" : "[CB0A05]", itemCount, "[84675D]/", (int)costInfo[0].y);
                }

            }
            else
            {
                if (JsonDB.Get_pet_fetterDB(curSelectData.pet_FetterDB._next_id)._pet_star <= 0)
                {
                    condition1_lbl.text = "";
                }
                else
                {
                    condition1_lbl.text = Global.GetTip("ShenJiang_JiBan_Condition", JsonDB.Get_pet_fetterDB(curSelectData.pet_FetterDB._next_id)._pet_star);
                }
                var costInfo = Global.SplitItemConfig(JsonDB.Get_pet_fetterDB(curSelectData.pet_FetterDB._next_id)._levelup_cost);
                if (costInfo.Count == 1)
                {
                    int itemCount = InterMsg.InterItemDef.GetItemNumInBag((int)costInfo[0].x);
                    condition2_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(JsonDB.Get_itemdefDB((int)costInfo[0].x)._quality, false, false), JsonDB.Get_itemdefDB((int)costInfo[0].x)._name, itemCount > (int)costInfo[0].y ? "[367B3A]" : "[CB0A05]", itemCount, "[84675D]/", (int)costInfo[0].y);
                }
            }
        }
    }

    private void ChangeBtnType()
    {
        if (curSelectData != null)
        {
            // The button and the skill icon object are greyed unless SatisfySlaveNum() reaches the
            // number of fetter slaves.
            if (curSelectData.SatisfySlaveNum() >= curSelectData.fetter_Slaves.Count)
            {
                Global.SetGreyRecursively(btn_go, false);
                Global.SetGreyRecursively(jiBanJiNneg_go, false);
            }
            else
            {
                Global.SetGreyRecursively(btn_go, true);
                Global.SetGreyRecursively(jiBanJiNneg_go, true);
            }
            if (curSelectData.fetterStarNode.nLevel > 0)
            {
                // _next_id of 0 or below marks the top level, where the button is replaced by the
                // Max marker.
                if (curSelectData.pet_FetterDB._next_id <= 0)
                {
                    btn_go.AFHide();
                    Max_go.AFShow();
                }
                else
                {
                    btn_go.AFShow();
                    Max_go.AFHide();
                }
                btnName_lbl.text = Global.GetTip("I_R_upgrade");
            }
            else
            {
                btn_go.AFShow();
                Max_go.AFHide();
                btnName_lbl.text = Global.GetTip("A_Activite_true");
            }
            
            // The tips are refreshed after the button state, so every path that changes the
            // selection also updates the requirement text.
            ChangeTipsInfo();
        }
    }

    /// <summary>
    /// Also runs when the ShenJiang_ClickJiBanItem message is dispatched. The order is: unhighlight
    /// the old item, highlight the new one, then set the skill icon, slave rows, attribute rows,
    /// and finally the button and tips.
    /// </summary>
    public void ClickJiBanItem(System.Object param)
    {
        if (param != null)
        {
            if (curSelectData != null)
            {
                curSelectData.ChangeItemBg(false);
            }
            curSelectData = param as ShenJiangJiBanItemView;
            curSelectData.ChangeItemBg(true);
            DynamicIconAtlasManager._instance.SetSprite(curSelectData.pet_FetterDB._skill_iconID, jiBanJiNengIcon_spr);
            CreateSalve();
            CreateAttrItem();
            ChangeBtnType();
        }
    }

    /// <summary>
    /// Sends command 109 of the "slave" module with an empty payload. InitPanelData is the handler
    /// registered for the ShenJiang_PetFetterData message.
    /// </summary>
    public void SendPetFetterCmd()
    {
        Global.SendLuaMsg<string>("slave", 109, "");
    }


    public void BtnClick(UnityEngine.GameObject go)
    {
        if (curSelectData != null)
        {
            // The request is sent only when the button sprite's material is not named UIImageGrey.
            // Otherwise a "No_Active" alert is shown and nothing is sent.
            if (btn_spr.material.name != "UIImageGrey")
            {
                // Activation and upgrade both use command 110 and carry only the fetter id. The
                // result is handled by UpgradeFetterInfo through
                // PetSystemLogic_UPDATE_PETFETTERLV.
                Slave.C_S_Fetter_Upgrade msg = new Slave.C_S_Fetter_Upgrade();
                msg.nFetterId = curSelectData.pet_FetterDB._fetterId;
                Global.SendLuaMsg<Slave.C_S_Fetter_Upgrade>("slave", 110, msg);
            }
            else
            {
                Global.Alert(Global.GetTip("No_Active"), false);
            }
        }
    }

    /// <summary>
    /// The tips view is created under this panel on the first click and then reused by showing it
    /// again. The level passed to it is 0 when the selection has no star node.
    /// </summary>
    public void SkillClickBtn()
    {
        if (ShenJiangSkillTipsView != null)
        {
            int curFetterLv = curSelectData.fetterStarNode == null ? 0 : curSelectData.fetterStarNode.nLevel;
            ShenJiangSkillTipsView.gameObject.AFShow();
            ShenJiangSkillTipsView.SetInfo(curSelectData.pet_FetterDB, curFetterLv);
        }
        else
        {
            int curFetterLv = curSelectData.fetterStarNode == null ? 0 : curSelectData.fetterStarNode.nLevel;
            ShenJiangSkillTipsView = Global.AddWidget<ShenJiangSkillTipsView>(transform, ShenJiangSkillTips_pre.gameObject);
            ShenJiangSkillTipsView.SetInfo(curSelectData.pet_FetterDB, curFetterLv);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
