/*
 * Displays one selected companion record held in CurItemData: its race label, quality frame, name
 * with awake level, combat power, 3D model, a skill list built from config and server data, and a
 * button that sends a follow or regain request. ChangeItemInfo is the entry point. It stores the
 * record and then runs the refresh methods, and each of those reads CurItemData. Message listeners
 * are added in Awake and removed in OnDestroy. Server update handlers find the matching view in
 * petInfoItemDict and call ClickItem on it, which is how a refresh reaches this panel again. Skill
 * item views are pooled in petSkillList and reused from one record to the next.
 */
using DataLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using Slave;
using UnityEngine;
using AllaNor;

public class PubShenJIangPanelView : MonoBehaviour
{
    #region 模式变量

    public UILabel shenJiangJob_lbl;

    public GameObject chuZhan_go;
    public UILabel chuZhanName_lbl;

    public UISprite model_spr;

    public UIScrollView itemSkill_sv;
    public UIGrid itemSkill_grid;
    public Transform power_tf;

    public UISprite itemType_spr;
    public UILabel pownerValue_lbl;
    public UILabel itemName_lbl;

    public ShenJiangSkillItemView ShenJiangSkillItem_pre;
    /// <summary>
    /// The record on display, null until ChangeItemInfo gets one. SetItemType, ChangeBtnType and
    /// CreateItemSkill dereference it without a null check, so they must only run after it is set.
    /// </summary>
    public ShenJiangData CurItemData = null;

    private List<ShenJiangData> petItemList;
    /// <summary>
    /// Item views keyed by companion id, which is the same value as pet_baseDB._id and the server's
    /// slave id. The update handlers and CheckRedPoint skip any id that is not in it.
    /// </summary>
    private Dictionary<int, DeityShogunItemView> petInfoItemDict = new Dictionary<int, DeityShogunItemView>();
    /// <summary>
    /// Pool of skill views shared across records. CreateItemSkill reuses and appends to it but
    /// never removes from it, so its length is the largest skill count needed so far.
    /// </summary>
    private List<ShenJiangSkillItemView> petSkillList = new List<ShenJiangSkillItemView>();

    private PubPowerData mPubPowerData;
    public GameObject PubPower_pref;

    private UI3DModel ui3DModel = null;
    /// <summary>
    /// Id of the last model sent to the loader. ShowModel compares against it so that selecting the
    /// same companion again does not reload the model.
    /// </summary>
    private int curShowModelId = 0;

    /// <summary>
    /// Skill tips view, created on the first skill click and reused after that.
    /// </summary>
    private ShenJiangSkillTipsView ShenJiangSkillTipsView;
    public ShenJiangSkillTipsView ShenJiangSkillTips_pre;
    #endregion

    #region 系统函数
    private void AddUIListeners()
    {
        UIEventListener.Get(chuZhan_go).onClick = ChuZhanClick;


    }

    /// <summary>
    /// Registrations here must match RemoveListeners one for one, or handlers stay attached to a
    /// destroyed panel.
    /// </summary>
    private void AddListeners()
    { 
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_PET_DATA", UpdateActivePetData);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_FOLLOW_STATUS", UpdateFollowStatus);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_TRAIN_DATA", UpdateSlaveFeedInfo);
        MsgDispatch.AddListener("PetSystemLogic_UPDATE_JUEXING_DATA", UpdateSlaveAwakeInfo);
        MsgDispatch.AddListener("ClickItem_ShenJiangSkill", ClickSkillItem);

        UIManager.GetInstance().AddOtherPanelLayer(this.gameObject, false, 1000);
    }

    private void RemoveListeners() {
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_PET_DATA", UpdateActivePetData);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_FOLLOW_STATUS", UpdateFollowStatus);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_TRAIN_DATA", UpdateSlaveFeedInfo);
        MsgDispatch.RemoveListener("PetSystemLogic_UPDATE_JUEXING_DATA", UpdateSlaveAwakeInfo);
        MsgDispatch.RemoveListener("ClickItem_ShenJiangSkill", ClickSkillItem);

        UIManager.GetInstance().RemoveOtherPanelLayer(this.gameObject);
    }

    /// <summary>
    /// Listeners are added here and removed only in OnDestroy, so they stay active while the object
    /// is disabled.
    /// </summary>
    void Awake()
    {
        AddUIListeners();
        AddListeners();

        // Takes a pooled 3D model slot tied to the model sprite, with user rotation turned off.
        ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
        ui3DModel.SetRotateStatus(false);
    }
    void Start()
    {
        CreatePower();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// An id of 0 means there is nothing to show and leaves the current model as it is.
    /// </summary>
    private void ShowModel(int avata = 0)
    {
        if (avata == 0)
        {
            return;
        }
        if (ui3DModel != null && curShowModelId != avata)
        {
            curShowModelId = avata;
            PlayerSculptParam _param = new PlayerSculptParam();
            _param.instanceID = avata;
            _param.modelRotate = new UnityEngine.Vector3(90, 0, 0);
            _param.systemUId = 1175;
            _param.centerSprite = model_spr.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(_param);
        }
    }

    private void CreatePower()
    {
        
    }

    private void SetPower(long _ce) {
        mPubPowerData.SetPower(_ce, false);
    }

    /// <summary>
    /// Race types 1 to 3 each pick a tip text. Any other value leaves the label showing whatever
    /// the previous record set.
    /// </summary>
    public void SetItemType()
    {
        switch (CurItemData.pet_baseDB._race_type)
        {
            case 1:
                shenJiangJob_lbl.text = Global.GetTip("P&S_J_M_P&2");
                break;
            case 2:
                shenJiangJob_lbl.text = Global.GetTip("P&S_J_M_P&3");
                break;
            case 3:
                shenJiangJob_lbl.text = Global.GetTip("P&S_J_M_P&4");
                break;
        }
    }

    /// <summary>
    /// A record with no server info counts as state 0 and hides the button. States 1 and 2 show it
    /// with different captions, and any other state leaves the button unchanged.
    /// </summary>
    public void ChangeBtnType()
    {
        int nState = 0;

        if (CurItemData.sSlaveInfo == null)
        {
            nState = 0;
        }
        else
        {
            nState = CurItemData.sSlaveInfo.slaveExtraDataList.nState;
        }

        switch (nState)
        {
            case 0:
                chuZhan_go.AFHide();
                break;
            case 1:
                chuZhan_go.AFShow();
                chuZhanName_lbl.text = Global.GetTip("P_E_P_D_11778");
                break;
            case 2:
                chuZhan_go.AFShow();
                chuZhanName_lbl.text = Global.GetTip("P_E_P_D_11777");
                break;
        }
    }

    /// <summary>
    /// For each configured skill of this companion it picks one level entry. With no server info it
    /// takes level 1. If the server has the skill, it takes the entry matching the server level. If
    /// not, it takes level 1. The picked entries fill pooled views in order.
    /// </summary>
    public void CreateItemSkill()
    {
        ShenJiangSystemViewData data = ModelManager.Instance.Get<ShenJiangSystemViewData>();
        if (data.itemSkill_dic.ContainsKey(CurItemData.pet_baseDB._id))
        {
            // If the pool already holds at least as many views as the count configured for this
            // id, no new views are needed and only reuse and hiding happen.
            if (petSkillList.Count >= data.itemSkillNum_dic[CurItemData.pet_baseDB._id].Count)
            {
                int nIndex = 0;
                Slave.sSlaveSkillInfo skillinfo = null;

                foreach (var each in data.itemSkill_dic[CurItemData.pet_baseDB._id].Values)
                {
                    if (CurItemData.sSlaveInfo == null)
                    {
                        if (each._level == 1)
                        {
                            petSkillList[nIndex++].SetInfo(each);
                            petSkillList[nIndex - 1].gameObject.AFShow();
                        }
                    }
                    else
                    {
                        // Find returns null when the server list lacks this skill id. The else
                        // branch then shows the level 1 entry with a null server record.
                        skillinfo = CurItemData.sSlaveInfo.slaveSkillList.Find(p => p.nSkillID == each._real_skill_id);
                        if (skillinfo != null)
                        {
                            if (each._level == skillinfo.nSkillLevel)
                            {
                                petSkillList[nIndex++].SetInfo(each, skillinfo);
                                petSkillList[nIndex - 1].gameObject.AFShow();
                            }
                        }
                        else
                        {
                            if (each._level == 1)
                            {
                                petSkillList[nIndex++].SetInfo(each, skillinfo);
                                petSkillList[nIndex - 1].gameObject.AFShow();
                            }
                        }
                    }
                }

                // Hides pooled views left over from a previous record that had more skills. For
                // example, with 5 pooled views and 3 picked skills, indices 3 and 4 are hidden.
                for (int i = nIndex; i < petSkillList.Count; i++)
                {
                    petSkillList[i].gameObject.AFHide();
                }
            }
            else
            {
                int nInex = 0;
                sSlaveSkillInfo skillinfo = null;
                // The pool size is captured before anything is added. Indices below it reuse
                // existing views, and later picks instantiate new ones. For example, with 2 pooled
                // views and 3 picks, views 0 and 1 are reused, one view is added, and the pool
                // becomes 3.
                int nCurCount = petSkillList.Count;
                foreach (var each in data.itemSkill_dic[CurItemData.pet_baseDB._id].Values)
                {
                    if (CurItemData.sSlaveInfo == null)
                    {
                        if (nInex < nCurCount)
                        {
                            if (each._level == 1)
                            {
                                petSkillList[nInex].SetInfo(each);
                                petSkillList[nInex].gameObject.AFShow();
                                nInex++;
                            }
                        }
                        else
                        {
                            if (each._level == 1)
                            {
                                ShenJiangSkillItemView skillItemView = Global.AddWidget<ShenJiangSkillItemView>(itemSkill_grid.transform, ShenJiangSkillItem_pre.gameObject);
                                skillItemView.SetInfo(each);
                                petSkillList.Add(skillItemView);
                            }
                        }
                    }
                    else
                    {
                        skillinfo = CurItemData.sSlaveInfo.slaveSkillList.Find(p => p.nSkillID == each._real_skill_id);

                        if (skillinfo != null)
                        {
                            if (skillinfo.nSkillLevel == each._level)
                            {
                                if (nInex < nCurCount)
                                {
                                    petSkillList[nInex].SetInfo(each, skillinfo);
                                    petSkillList[nInex].gameObject.AFShow();
                                    nInex++;
                                }
                                else
                                {
                                    ShenJiangSkillItemView skillItemView = Global.AddWidget<ShenJiangSkillItemView>(itemSkill_grid.transform, ShenJiangSkillItem_pre.gameObject);
                                    skillItemView.SetInfo(each, skillinfo);
                                    petSkillList.Add(skillItemView);
                                }
                            }
                        }
                        else
                        {
                            if (each._level == 1)
                            {
                                if (nInex < nCurCount)
                                {
                                    petSkillList[nInex].SetInfo(each, skillinfo);
                                    petSkillList[nInex].gameObject.AFShow();
                                    nInex++;
                                }
                                else
                                {
                                    ShenJiangSkillItemView skillItemView = Global.AddWidget<ShenJiangSkillItemView>(itemSkill_grid.transform, ShenJiangSkillItem_pre.gameObject);
                                    skillItemView.SetInfo(each, skillinfo);
                                    petSkillList.Add(skillItemView);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Repositions after showing, hiding or adding views so the grid lays out only what is
        // active.
        itemSkill_grid.Reposition();
    }

    /// <summary>
    /// Reads only the first slave in the message and calls ClickItem on its item view so the
    /// display refreshes from the new data.
    /// </summary>
    public void UpdateActivePetData(object param)
    {
        if (param != null)
        {
            Slave.S_C_SendSingleSlaveInfo info = param as Slave.S_C_SendSingleSlaveInfo;

            if (info != null)
            {

                if (petInfoItemDict.TryGetValue(info.slaveList[0].nSlaveID, out DeityShogunItemView itemview))
                {
                    itemview.ClickItem();
                }
            }
        }
    }

    /// <summary>
    /// Refreshes after a feed result the same way, keyed by the message's slave id.
    /// </summary>
    public void UpdateSlaveFeedInfo(object param)
    {
        if (param != null)
        {
            Slave.S_C_ResSlaveFeedResult info = param as Slave.S_C_ResSlaveFeedResult;

            if (info != null)
            {

                if (petInfoItemDict.TryGetValue(info.nSlaveID, out DeityShogunItemView itemview))
                {
                    itemview.ClickItem();
                }
            }
        }
    }

    /// <summary>
    /// Refreshes after an awake result the same way, keyed by slaveId.
    /// </summary>
    public void UpdateSlaveAwakeInfo(object param)
    {
        if (param != null)
        {
            Slave.s_c_slave_awake_data info = param as Slave.s_c_slave_awake_data;

            if (info != null)
            {
                if (petInfoItemDict.TryGetValue(info.slaveId, out DeityShogunItemView itemview))
                {
                    itemview.ClickItem();
                }
            }
        }
    }

    private void UpdateFollowStatus(object param)
    {
        // The as-cast gives null for any other payload type, and the method then only refreshes
        // the button.
        S_C_ResSlaveStateChange msg = param as S_C_ResSlaveStateChange;

        if (CurItemData == null)
        {
            return;
        }

        if (msg != null)
        {
            // Replaces CurItemData only when the state change is for the companion on display. The
            // button is refreshed whenever a companion is on display, even when msg is null.
            if(CurItemData.pet_baseDB._id == msg.nSlaveID)
            {
                // If the model no longer holds the id, the old CurItemData stays in place.
                if (ModelManager.Instance.Get<ShenJiangSystemViewData>().ShenJiangDataDict.ContainsKey(msg.nSlaveID))
                {
                    CurItemData = ModelManager.Instance.Get<ShenJiangSystemViewData>().ShenJiangDataDict[msg.nSlaveID];
                }
            }
        }

        ChangeBtnType();
    }

    /// <summary>
    /// Works out the badge flag with up to four checks. Each later check runs only while the flag
    /// is still false. First, an unowned companion with act way 2 can be obtained with the egg
    /// cost. Second, when star experience is below the feed threshold, any feed item is in the bag.
    /// Third, any level-up experience item is in the bag. Fourth, the awake level requirement is
    /// met, a next level exists, and every cost item is available.
    /// </summary>
    private void CheckRedPoint(ShenJiangData jiangData)
    {
        bool isRed = false;

        if (jiangData.pet_baseDB._act_way == 2 && jiangData.sSlaveInfo == null)
        {
            isRed = CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(jiangData.pet_baseDB._egg_id, jiangData.pet_baseDB._cost_egg_num, false, false);
        }

        if (!isRed && jiangData.sSlaveInfo != null)
        {
            int curLevelNeedExp = jiangData.sSlaveInfo.slaveExtraDataList.nStarExp;
            // The feed config key combines slave id and current star. For example, slave 12 at
            // star 3 gives 12 * 1000 + 3 = 12003.
            pet_feedDB feedb = JsonDB.Get_pet_feedDB((jiangData.sSlaveInfo.nSlaveID * 1000 + jiangData.sSlaveInfo.slaveExtraDataList.nStar));
            if (curLevelNeedExp < feedb._exp)
            {
                var itemList = Global.SplitItemConfig(feedb._condition);
                for (int i = 0; i < itemList.Count; i++)
                {
                    if (InterMsg.InterItemDef.GetItemNumInBag((int)itemList[i].x) > 0)
                    {
                        isRed = true;
                        break;
                    }
                }
            }
        }

        if (!isRed && jiangData.sSlaveInfo != null)
        {
            // Uses the shared config row 1 for level-up items. Owning even one of any listed item
            // lights the badge.
            var itemList = Global.SplitItemConfig(JsonDB.Get_slave_publicDB(1)._up_level_item_exp);
            for (int i = 0; i < itemList.Count; i++)
            {
                if (InterMsg.InterItemDef.GetItemNumInBag((int)itemList[i].x) > 0)
                {
                    isRed = true;
                    break;
                }
            }
        }

        if (!isRed && jiangData.sSlaveInfo != null)
        {
            // Uses the same id * 1000 + level key scheme as the feed lookup, here with the awake
            // level.
            var awakeDb = JsonDB.Get_slave_awakeDB((jiangData.sSlaveInfo.nSlaveID * 1000 + jiangData.sSlaveInfo.slaveExtraDataList.nAwakeLevel));
            if (jiangData.sSlaveInfo.slaveExtraDataList.nLevel >= awakeDb._slave_level)
            {
                // A _next_level of 0 marks the top awake level, so no badge comes from awakening.
                if (awakeDb._next_level != 0)
                {
                    var itemList = Global.SplitItemConfig(awakeDb._cost);

                    isRed = true;
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        // Each cost item needs strictly more than the listed amount. For example,
                        // a cost of 5 with exactly 5 in the bag clears the flag.
                        if (InterMsg.InterItemDef.GetItemNumInBag((int)itemList[i].x) <= (int)itemList[i].y)
                        {
                            isRed = false;
                            break;
                        }
                    }
                }
            }
        }

        // The result only reaches the screen if the companion has an item view in the dictionary.
        if (petInfoItemDict.TryGetValue(jiangData.pet_baseDB._id, out DeityShogunItemView itemview))
        {
            itemview.ChangeRedPoint(isRed);
        }
    }

    /// <summary>
    /// Clicks whichever entry the dictionary enumerates first. LINQ First throws on an empty
    /// dictionary, so at least one item view must be registered.
    /// </summary>
    public void ClickFistItem()
    {
        petInfoItemDict.Values.First().ClickItem();
    }

    /// <summary>
    /// The order matters: CurItemData has to be assigned before CreateItemSkill, SetItemType and
    /// ChangeBtnType read it. The payload must be a ShenJiangData, because later lines dereference
    /// the cast result.
    /// </summary>
    public void ChangeItemInfo(object param)
    {
        if (param != null)
        {
            CurItemData = param as ShenJiangData;
            CreateItemSkill();
            SetItemType();
           
            itemType_spr.spriteName = GetItemQuality(CurItemData.pet_baseDB._quality);

            if (CurItemData == null || CurItemData.sSlaveInfo == null || CurItemData.sSlaveInfo.slaveExtraDataList.nAwakeLevel == 0)
            {
                // The plain name is used when there is no server info or the awake level is 0.
                itemName_lbl.text = StringHelper.BuildString(CurItemData.pet_baseDB._name);
            }
            else
            {
                // When awakened, the name is followed by color tag pieces and "+N". For example,
                // awake level 3 ends with "+3".
                itemName_lbl.text = StringHelper.BuildString(CurItemData.pet_baseDB._name, "[-][FFF34C]", "+", CurItemData.sSlaveInfo.slaveExtraDataList.nAwakeLevel);
            }

            if (CurItemData.sSlaveInfo == null)
            {
                // Unowned companions show power "0".
                pownerValue_lbl.text = "0";
            }
            else
            {
                pownerValue_lbl.text = CurItemData.sSlaveInfo.slaveExtraDataList.nCE.ToString();
            }

            ShowModel(CurItemData.pet_baseDB._modelID);

            ChangeBtnType();
        }
    }

    /// <summary>
    /// Quality values 1 to 5 each map to a sprite name. Any other value returns an empty string.
    /// </summary>
    public string GetItemQuality(int _type)
    {
        string quality_str = "";

        switch (_type)
        {
            case 1:
                quality_str = "img_1C_1";
                break;
            case 2:
                quality_str = "img_2A_1";
                break;
            case 3:
                quality_str = "img_3B_1";
                break;
            case 4:
                quality_str = "img_4s_1";
                break;
            case 5:
                quality_str = "img_5S_1";
                break;
        }

        return quality_str;
    }

    /// <summary>
    /// The request is refused while the displayed target is swimming.
    /// </summary>
    public void ChuZhanClick(GameObject go)
    {
        if(DisplayMap.mTarget != null && DisplayMap.mTarget.isSwim)
        {
            Global.Alert(Global.GetTip("游泳中不能出战神将！"));

            return;
        }

        if (CurItemData != null)
        {
            // sSlaveInfo is dereferenced without a check. The button is only visible in states 1
            // and 2, which ChangeBtnType reaches only when server info exists.
            if (CurItemData.sSlaveInfo.slaveExtraDataList.nState == 1)
            {
                C_S_ReqSlaveFollow c = new C_S_ReqSlaveFollow();
                c.nSlaveID = CurItemData.pet_baseDB._id;

                // State 1 sends a follow request for the displayed id through the Lua message
                // path.
                Global.SendLuaMsg<C_S_ReqSlaveFollow>("slave", (int)Slave.CSSlave.ID_C_S_ReqSlaveFollow, c);
            }
            else if (CurItemData.sSlaveInfo.slaveExtraDataList.nState == 2)
            {
                C_S_ReqSlaveRegain c = new C_S_ReqSlaveRegain();
                c.nSlaveID = CurItemData.pet_baseDB._id;

                // State 2 sends a regain request instead.
                Global.SendLuaMsg<C_S_ReqSlaveRegain>("slave", (int)Slave.CSSlave.ID_C_S_ReqSlaveRegain, c);
            }
        }
    }

    /// <summary>
    /// The first click creates the tips view under this panel, and later clicks re-show that same
    /// instance with the clicked skill.
    /// </summary>
    public void ClickSkillItem(object param)
    {
        var petSkillItem = param as ShenJiangSkillItemView;

        if (ShenJiangSkillTipsView != null)
        {
            ShenJiangSkillTipsView.gameObject.AFShow();
            ShenJiangSkillTipsView.SetInfo(petSkillItem);
        }
        else
        {
            ShenJiangSkillTipsView = Global.AddWidget<ShenJiangSkillTipsView>(transform, ShenJiangSkillTips_pre.gameObject);
            ShenJiangSkillTipsView.SetInfo(petSkillItem);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void ClickRightBtn()
    {
        // Broadcasts 1 as the payload for the right button, and ClickLeftBtn sends 0 for the left.
        MsgDispatch.SendMsg("PubShenJiangPanel_ClickRight", 1);
    }

    public void ClickLeftBtn()
    {
        MsgDispatch.SendMsg("PubShenJiangPanel_ClickLeft", 0);
    }
    #endregion
}
