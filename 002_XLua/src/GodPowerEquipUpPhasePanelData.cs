/*
 * Drives a two-tab panel for upgrading god-power equipment: a strengthen tab that raises a slot's
 * level and an up-phase tab that swaps the equipped item for the next item in its chain. Awake
 * loads the strengthen table into a string-keyed lookup and then builds the sub-system type
 * buttons. Selecting the first button fills ten slot items on the left and auto-clicks slot 1.
 * Each click or item-change message funnels into ShowItemData, which renders whichever tab
 * curSelectTag names. Red-point flags are rebuilt per slot position in GetRedPoint and pushed onto
 * the slot items. Both action buttons only send a request message when the material flag computed
 * by the last render is true.
 */
using DataLibrary;
using InterMsg;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class GodPowerEquipUpPhasePanelData : CustomBehavior
{
    /// <summary>
    /// Host for the success effect; it is loaded on the first strengthen update and only toggled on
    /// later ones.
    /// </summary>
    public UISprite eff_spr;
    public Transform type_tf;

    public GameObject close_go;

    public Transform itemSelect_tf;

    public GameObject strengthen_go;

    public UILabel strPower_lbl;

    public UILabel upPhaseConsumeItemName_lbl;

    public UILabel upPhaseConsumeItemNum_lbl;

    public GameObject upPhase_go;

    public GameObject upPhaseRightAttr_go;

    public GameObject upPhaseLeftAttr_go;

    public GameObject cannotUpTips_go;

    public UILabel strengthenLv_lbl;

    public Transform noEquipTips_tf;

    public GameObject upPhaseMaxLv_go;

    public UILabel upPhaseNeedPowerScore_lbl;

    public GameObject notEnoughPhaseTips_go;

    public GameObject maxLevel_go;

    public UIGrid strConsumeItem_grid;

    public UILabel strLvAddAttrTips_lbl;

    public UIGrid strAttrItem_grid;

    public Transform strPower_tf;

    public Transform strCenterItem_tf;

    public GameObject strengthenPanel_go;

    public GameObject upPhasePanel_go;

    public Transform bg_tf;

    public UIScrollView item_sv;

    public UIGrid item_grid;

    public UIGrid leftAttr_grid;

    public UIGrid rightAttr_grid;

    public Transform leftItemParent_tf;

    public Transform rightItemParent_tf;

    public UIGrid consumeItem_grid;

    public GameObject GodPowerEquipUpItem_pref;

    public GameObject GodPowerEquipUpPhaseAttr_pref;

    public GameObject GPTypeBtnItem_pref;

    /// <summary>
    /// Sprite and colour pairs for a selected versus unselected tab.
    /// </summary>
    public string tagBgSelectSprName;

    public string tagBgUnselectSprName;

    public Color tagLblSelectColor;

    public Color tagLblUnselectColor;

    /// <summary>
    /// Power display created in Awake under strPower_tf; ShowStrengthenData writes the selected
    /// item's server power into it, so it must exist before the first slot is shown.
    /// </summary>
    private PubPowerData powerData;

    /// <summary>
    /// Sub-system id of the current type button; it feeds the slot position formula, the strengthen
    /// table keys and both request messages.
    /// </summary>
    private int curSystemID;

    private GodPowerEquipPanelLogic godPowerEquipLogic;

    /// <summary>
    /// Slot items of the current sub-system, keyed by the equip position from
    /// InterItemDef.GetGodPowerEquipPos rather than by slot index; the red-point dictionaries use
    /// the same keys.
    /// </summary>
    private Dictionary<int, GodPowerEquipUpItemData> leftItemDic = new Dictionary<int, GodPowerEquipUpItemData>();

    /// <summary>
    /// Currently highlighted slot; null after switching type buttons until LoadLeftEquip clicks
    /// slot 1 again.
    /// </summary>
    private GodPowerEquipUpItemData lastSelectLeftItem;

    /// <summary>
    /// 1 renders the strengthen tab, 2 the up-phase tab; any other value makes ShowItemData draw
    /// nothing.
    /// </summary>
    private int curSelectTag;

    /// <summary>
    /// Strengthen rows keyed "system_dressPos_level", for example "1_3_5" for system 1, dress
    /// position 3, level 5.
    /// </summary>
    private Dictionary<string, GodPowerEquipStrengthenDB> strengthenDBDic = new Dictionary<string, GodPowerEquipStrengthenDB>();

    /// <summary>
    /// Only rows whose _addBaseAttrScale is positive, kept sorted by ascending level so the first
    /// match above the current level is the nearest milestone.
    /// </summary>
    private List<GodPowerEquipStrengthenDB> strAddBaseAttrDBList = new List<GodPowerEquipStrengthenDB>();

    /// <summary>
    /// Pooled attribute views for the strengthen tab; entries are reused and surplus ones hidden
    /// instead of destroyed, and the up-phase tab and cost lists follow the same pattern.
    /// </summary>
    private List<GodPowerEquipUpPhaseAttrView> strAttrItemList = new List<GodPowerEquipUpPhaseAttrView>();

    private PubItemView strCenterItemData;

    private List<PubItemView> strConsumeItemDataList = new List<PubItemView>();

    /// <summary>
    /// Strengthen red-point flag per equip position, rebuilt by GetRedPoint.
    /// </summary>
    private Dictionary<int, bool> strengthenRPDic = new Dictionary<int, bool>();

    /// <summary>
    /// Set only by ShowStrengthenData; StrengthenClick refuses to send a request while it is false,
    /// which includes no equipped item and max level.
    /// </summary>
    private bool strEnoughMatNum;

    private PubItemView upPhaseLeftItemData;

    private PubItemView upPhaseRightItemData;

    private List<GodPowerEquipUpPhaseAttrView> upPhaseLeftAttrItemList = new List<GodPowerEquipUpPhaseAttrView>();

    private List<GodPowerEquipUpPhaseAttrView> upPhaseRightAttrItemList = new List<GodPowerEquipUpPhaseAttrView>();

    private List<PubItemView> upPhaseConsumeItemDataList = new List<PubItemView>();

    /// <summary>
    /// Up-phase red-point flag per equip position, rebuilt by GetRedPoint.
    /// </summary>
    private Dictionary<int, bool> upPhaseRPDic = new Dictionary<int, bool>();

    /// <summary>
    /// Set only by ShowUpPhaseData; UpPhaseClick refuses to send a request while it is false.
    /// </summary>
    private bool upPhaseEnoughMatNum;

    /// <summary>
    /// Highest sub-system id that gets a type button; with 1, only sub-systems with id 1 or lower
    /// appear.
    /// </summary>
    private int showSubId = 1;

    private GPTypeBtnItemView selectType;

    /// <summary>
    /// Order matters here: the strengthen table and the power display must exist before
    /// CreateSubTypeBtn, because selecting the first type button immediately loads the slots and
    /// renders the strengthen tab.
    /// </summary>
    private void Awake()
    {
        this.godPowerEquipLogic = ModelManager.Instance.Get <GodPowerEquipPanelLogic>();
        // Numeric message id for item changes; handled by Process_Item_Change.
        MsgDispatch.AddListener(1000003, new Action <object>(this.Process_Item_Change));
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpPanelClickLeftItem", new Action <object>(this.ClickLeftItem));
        MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateStrengthenData", new Action <object>(this.UpdateStrengthenData));
        MsgDispatch.AddListener("GodPower_SelectTypeBtn", new Action <object>(this.SelctTypeBtn));
        this.curSelectTag = 1;
        this.LoadStrengthenDBJson();
        this.powerData = Global.uiMsgReceive.AddPubPower(this.strPower_tf, 0L);
        this.AddUIListeners();
        this.CreateSubTypeBtn();
    }

    private void Start()
    {
        this.CheckPhaseBtnShow();
    }

    /// <summary>
    /// Removes the four listeners added in Awake, using the same ids and handler methods.
    /// </summary>
    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(1000003, new Action <object>(this.Process_Item_Change));
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpPanelClickLeftItem", new Action <object>(this.ClickLeftItem));
        MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateStrengthenData", new Action <object>(this.UpdateStrengthenData));
        MsgDispatch.RemoveListener("GodPower_SelectTypeBtn", new Action <object>(this.SelctTypeBtn));
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
    }

    /// <summary>
    /// Receives a type button either from the dispatcher or directly from CreateSubTypeBtn.
    /// Clicking the already selected type is ignored; switching types clears the highlighted slot
    /// so ClickLeftItem does not deselect a slot from the previous listing before slots reload.
    /// </summary>
    private void SelctTypeBtn(object param)
    {
        GPTypeBtnItemView gPTypeBtnItemView = param as GPTypeBtnItemView;
        if (this.selectType != null)
        {
            if (gPTypeBtnItemView.subSystemId == this.selectType.subSystemId)
            {
                return;
            }
            this.selectType.SetUnSelectUI();
            this.lastSelectLeftItem = null;
        }
        this.selectType = gPTypeBtnItemView;
        this.selectType.SetSelectUI();
        this.curSystemID = this.selectType.subSystemId;
        // Red points are rebuilt before LoadLeftEquip so the slots it creates can be tagged
        // straight away.
        this.GetRedPoint();
        this.LoadLeftEquip();
    }

    /// <summary>
    /// Builds strengthenDBDic and strAddBaseAttrDBList from JsonDB once. Two rows with the same
    /// system, dress position and level would make Dictionary.Add throw an ArgumentException.
    /// </summary>
    private void LoadStrengthenDBJson()
    {
        using (Dictionary <int, GodPowerEquipStrengthenDB> .ValueCollection .Enumerator enumerator = JsonDB.GodPowerEquipStrengthenDBDict.Values.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                GodPowerEquipStrengthenDB current = enumerator.Current;
                string key = StringHelper.BuildString(new object[]
                {
                    current._nSystemId,
                    "_",
                    current._dressPos,
                    "_",
                    current._level
                });
                this.strengthenDBDic.Add(key, current);
                if (current._addBaseAttrScale > 0)
                {
                    this.strAddBaseAttrDBList.Add(current);
                }
            }
        }
        this.strAddBaseAttrDBList.Sort((GodPowerEquipStrengthenDB left, GodPowerEquipStrengthenDB right) => left._level.CompareTo(right._level));
    }

    /// <summary>
    /// Looks up a strengthen row with the same key format as LoadStrengthenDBJson; returns null
    /// when no row exists, which callers read as "no such level", such as past the maximum.
    /// </summary>
    private GodPowerEquipStrengthenDB GetStrengthenDB(int system_id, int dress_pos, int level)
    {
        string key = StringHelper.BuildString(new object[]
        {
            system_id,
            "_",
            dress_pos,
            "_",
            level
        });
        if (this.strengthenDBDic.ContainsKey(key))
        {
            return this.strengthenDBDic[key];
        }
        return null;
    }

    /// <summary>
    /// Reads the "GodPowerEquipPhaseOpenLv" config and converts it with a fallback of 0 when the
    /// config is present; the converted value is not stored.
    /// </summary>
    private void CheckPhaseBtnShow()
    {
        string globalConfig = Global.GetGlobalConfig("GodPowerEquipPhaseOpenLv", new object[0]);
        if (!string.IsNullOrEmpty(globalConfig))
        {
            StringExpand.AFToInt(globalConfig, 0);
        }
    }

    /// <summary>
    /// Fills ten slots for the current sub-system, reusing existing grid children and only
    /// instantiating the prefab for slots beyond childCount. Each slot's position comes from
    /// GetGodPowerEquipPos((75 + system) * 100 + slot); for example, system 1, slot 3 gives 7603.
    /// Two slots mapping to the same position would make leftItemDic.Add throw.
    /// </summary>
    private void LoadLeftEquip()
    {
        this.leftItemDic.Clear();
        for (int i = 1; i <= 10; i++)
        {
            int godPowerEquipPos = InterItemDef.GetGodPowerEquipPos((75 + this.curSystemID) * 100 + i);
            GodPowerEquipUpItemData godPowerEquipUpItemData = null;
            if (i > this.item_grid.transform.childCount)
            {
                godPowerEquipUpItemData = Global.AddWidget<GodPowerEquipUpItemData>(this.item_grid.transform, this.GodPowerEquipUpItem_pref);
            }
            else
            {
                godPowerEquipUpItemData = this.item_grid.transform.GetChild(i - 1).GetComponent <GodPowerEquipUpItemData>();
            }
            godPowerEquipUpItemData.InitData(i, godPowerEquipPos, this.curSystemID);
            this.leftItemDic.Add(godPowerEquipPos, godPowerEquipUpItemData);
            // Repositions after each slot so a newly added child is laid out before slot 1 is
            // clicked.
            this.item_grid.Reposition();
            if (i == 1)
            {
                // Slot 1 is auto-selected, which renders the active tab for it.
                this.ClickLeftItem(godPowerEquipUpItemData);
            }
        }
        this.item_sv.ResetPosition();
        // Strengthen red points are applied whichever tab is active; UpPhaseTagClick later
        // overwrites them with up-phase flags.
        this.UpdateEquipStrengthenRedPoint();
    }

    /// <summary>
    /// Creates a button for each sub-system the player level has unlocked whose id does not exceed
    /// showSubId. The first qualifying entry in dictionary enumeration order becomes the selection.
    /// </summary>
    private void CreateSubTypeBtn()
    {
        int mLevel = Global.mInterClient.mMainCharacter.mLevel;
        using (Dictionary <int, GodPowerSubSystemDB> .ValueCollection .Enumerator enumerator = JsonDB.GodPowerSubSystemDBDict.Values.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                GodPowerSubSystemDB current = enumerator.Current;
                if (mLevel >= current._openNeedPlyLevel && current._subSystemId <= this.showSubId)
                {
                    GPTypeBtnItemView gPTypeBtnItemView = Global.AddWidget <GPTypeBtnItemView>(this.type_tf, this.GPTypeBtnItem_pref);
                    gPTypeBtnItemView.SetInfo(current, 0);
                    if (this.selectType == null)
                    {
                        this.SelctTypeBtn(gPTypeBtnItemView);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Optional setup from the opener. It takes a string-keyed dictionary with an optional
    /// "systemID" and "tag" (2 selects up-phase, anything else strengthen). Both values are unboxed
    /// as int, so another boxed type throws. With a null param, the state set up in Awake stays as
    /// it is.
    /// </summary>
    public override void Init(object param)
    {
        if (param == null)
        {
            return;
        }
        Dictionary <string, object> dictionary = (Dictionary <string, object>)param;
        if (dictionary.ContainsKey("systemID"))
        {
            this.curSystemID = (int)dictionary["systemID"];
        }
        this.GetRedPoint();
        this.curSelectTag = 1;
        if (dictionary.ContainsKey("tag"))
        {
            this.curSelectTag = (int)dictionary["tag"];
        }
        // Reloads slots with the tag already set, then the tag handler re-renders and swaps the
        // slot red points to match the tab.
        this.LoadLeftEquip();
        if (this.curSelectTag == 2)
        {
            this.UpPhaseTagClick();
        }
        else
        {
            this.StrengthenTagClick();
        }
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("godpowerequipupphasepanel");
    }

    /// <summary>
    /// Sends strengthen request 101 for the highlighted slot. The material check reuses
    /// strEnoughMatNum from the last render instead of recounting the bag. The phase limit is not
    /// checked here; ShowStrengthenData hides the strengthen button when it is not met.
    /// </summary>
    public void StrengthenClick(GameObject go)
    {
        if (this.lastSelectLeftItem == null)
        {
            return;
        }
        if (!this.strEnoughMatNum)
        {
            Global.Alert(Global.GetTip("P&G_P_E_U_P_P&10", new object[0]), false, new object[0]);
            return;
        }
        GodPowerEquip.C_S_Strengthen param = new GodPowerEquip.C_S_Strengthen();
        param.nSystemId = this.curSystemID;
        param.nPos = this.lastSelectLeftItem.Position;
        Global.SendLuaMsg <GodPowerEquip.C_S_Strengthen>("GodPowerEquip", 101, param);
    }

    /// <summary>
    /// Switches to the strengthen tab: hides the up-phase panel, re-renders the selected slot, and
    /// shows strengthen red points on the slots.
    /// </summary>
    public void StrengthenTagClick()
    {
        this.curSelectTag = 1;
        this.InitStrengthenData();
        this.UpdateEquipStrengthenRedPoint();
    }

    /// <summary>
    /// Switches to the up-phase tab in the same way, with up-phase red points.
    /// </summary>
    public void UpPhaseTagClick()
    {
        this.curSelectTag = 2;
        this.InitUpPhaseData();
        this.UpdateEquipUpPhaseRedPoint();
    }

    /// <summary>
    /// Sends up-phase request 102 for the highlighted slot once upPhaseEnoughMatNum, set by the
    /// last ShowUpPhaseData, is true. The god-power score requirement is not checked here.
    /// </summary>
    public void UpPhaseClick()
    {
        if (this.lastSelectLeftItem == null)
        {
            return;
        }
        if (!this.upPhaseEnoughMatNum)
        {
            Global.Alert(Global.GetTip("P&G_P_E_U_P_P&14", new object[0]), false, new object[0]);
            return;
        }
        GodPowerEquip.C_S_EquipUpGrage param = new GodPowerEquip.C_S_EquipUpGrage();
        param.nSystemId = this.curSystemID;
        param.nPos = this.lastSelectLeftItem.Position;
        Global.SendLuaMsg <GodPowerEquip.C_S_EquipUpGrage>("GodPowerEquip", 102, param);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Only hides the other panel; the strengthen panel itself is shown by ShowStrengthenData, and
    /// only when the slot holds an item.
    /// </summary>
    private void InitStrengthenData()
    {
        GameObjectExpand.AFHide(this.upPhasePanel_go);
        if (this.lastSelectLeftItem != null)
        {
            this.ShowItemData(this.lastSelectLeftItem.Position);
        }
    }

    private void InitUpPhaseData()
    {
        GameObjectExpand.AFHide(this.strengthenPanel_go);
        if (this.lastSelectLeftItem != null)
        {
            this.ShowItemData(this.lastSelectLeftItem.Position);
        }
    }

    /// <summary>
    /// Reacts to item changes: messages with "clientmsg" equal to 1 are ignored. Otherwise, if
    /// "position" matches a slot on the current sub-system, that slot is refreshed and reselected
    /// so the open tab redraws. The "position" key is read unconditionally, so a message without it
    /// throws KeyNotFoundException.
    /// </summary>
    private void Process_Item_Change(object param)
    {
        Dictionary <string, int> dictionary = (Dictionary <string, int>)param;
        if (dictionary.ContainsKey("clientmsg") && dictionary["clientmsg"] == 1)
        {
            return;
        }
        int pos = dictionary["position"];
        foreach (GodPowerEquipUpItemData godPowerEquipUpItemData in this.leftItemDic.Values)
        {
            if (pos == godPowerEquipUpItemData.Position)
            {
                godPowerEquipUpItemData.RefreshItem();
                this.ClickLeftItem(godPowerEquipUpItemData);
                return;
            }
        }
    }

    /// <summary>
    /// Moves selection to the given slot. The shared highlight transform is re-parented under the
    /// slot and its local transform reset so it sits on the slot. It is hidden before the move and
    /// shown after.
    /// </summary>
    private void ClickLeftItem(object param)
    {
        if (this.lastSelectLeftItem != null)
        {
            this.lastSelectLeftItem.Select = false;
        }
        this.lastSelectLeftItem = (GodPowerEquipUpItemData)param;
        this.lastSelectLeftItem.Select = true;
        GameObjectExpand.AFHide(this.itemSelect_tf.gameObject);
        this.itemSelect_tf.transform.parent = this.lastSelectLeftItem.transform;
        TransformExpand.AFReset(this.itemSelect_tf);
        GameObjectExpand.AFShow(this.itemSelect_tf.gameObject);
        this.ShowItemData(this.lastSelectLeftItem.Position);
    }

    /// <summary>
    /// Handles the strengthen-result message: every slot refreshes and red points are rebuilt, but
    /// the detail view only redraws when the strengthen tab is open. The success effect is loaded
    /// the first time, while eff_spr has no children; later it is toggled with AFHideShow.
    /// </summary>
    private void UpdateStrengthenData(object param)
    {
        foreach (GodPowerEquipUpItemData godPowerEquipUpItemData in this.leftItemDic.Values)
        {
            godPowerEquipUpItemData.RefreshItem();
        }
        this.GetRedPoint();
        if (this.curSelectTag == 1)
        {
            this.ShowStrengthenData(this.lastSelectLeftItem.Position);
            this.UpdateEquipStrengthenRedPoint();
        }
        if (this.eff_spr.transform.childCount == 0)
        {
            Global.LoadEffect("zhuangbei_shengji_effect", this.eff_spr, null, true);
        }
        else
        {
            GameObjectExpand.AFHideShow(this.eff_spr.gameObject);
        }
    }

    /// <summary>
    /// Up-phase counterpart of UpdateStrengthenData: it refreshes slots and red points and redraws
    /// only when tag 2 is active, with no effect.
    /// </summary>
    private void UpdateUpPhaseData(object param)
    {
        foreach (GodPowerEquipUpItemData godPowerEquipUpItemData in this.leftItemDic.Values)
        {
            godPowerEquipUpItemData.RefreshItem();
        }
        this.GetRedPoint();
        if (this.curSelectTag == 2)
        {
            this.ShowUpPhaseData(this.lastSelectLeftItem.Position);
            this.UpdateEquipUpPhaseRedPoint();
        }
    }

    /// <summary>
    /// Single entry point for rendering a slot position on the active tab.
    /// </summary>
    private void ShowItemData(int pos)
    {
        if (this.curSelectTag == 1)
        {
            this.ShowStrengthenData(pos);
            return;
        }
        if (this.curSelectTag == 2)
        {
            this.ShowUpPhaseData(pos);
        }
    }

    /// <summary>
    /// Renders the strengthen tab for the equip at pos, or the "no equip" tip when the character
    /// has none there. The current level comes from the server Strengthenlist entry that matches
    /// both the system and the selected slot's position, defaulting to 0. The current and
    /// next-level rows are then looked up by PartPos. strEnoughMatNum is reset first, so every path
    /// that does not reach the material check leaves strengthening blocked.
    /// </summary>
    private void ShowStrengthenData(int pos)
    {
        bool phaseReached = false;
        this.strEnoughMatNum = false;
        if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
        {
            GameObjectExpand.AFHide(this.noEquipTips_tf.gameObject);
            GameObjectExpand.AFShow(this.strengthenPanel_go);
            // The center icon reuses a single pooled item view after the first creation.
            InterItem interItem = Global.mInterClient.mMainCharacter.mItems[pos] as InterItem;
            this.powerData.SetPower(interItem.serverEquipCE, false);
            UtilItemParam utilItemParam = new UtilItemParam();
            utilItemParam.mParent = this.strCenterItem_tf;
            utilItemParam.mTypeID = interItem.mTypeID;
            utilItemParam.mItem   = interItem;
            if (this.strCenterItemData == null)
            {
                this.strCenterItemData = Global.uiMsgReceive.CreatPubItem(utilItemParam);
            }
            else
            {
                this.strCenterItemData.Create(utilItemParam);
            }
            if (this.lastSelectLeftItem != null)
            {
                if (this.godPowerEquipLogic != null)
                {
                    if (this.godPowerEquipLogic.godPowerEquipData != null)
                    {
                        int level = 0;
                        for (int i = 0; i < this.godPowerEquipLogic.godPowerEquipData.Strengthenlist.Count; i++)
                        {
                            GodPowerEquip.StrengthenNode strengthenNode = this.godPowerEquipLogic.godPowerEquipData.Strengthenlist[i];
                            if (strengthenNode.nSystemId == this.curSystemID)
                            {
                                if (strengthenNode.nPos == this.lastSelectLeftItem.Position)
                                {
                                    level = strengthenNode.nLevel;
                                    break;
                                }
                            }
                        }
                        this.strengthenLv_lbl.text = Global.GetTip("P&G_P_E_U_P_P&15", new object[]
                        {
                            level
                        });
                        GodPowerEquipStrengthenDB strengthenDB = this.GetStrengthenDB(this.curSystemID, this.lastSelectLeftItem.PartPos, level);
                        GodPowerEquipStrengthenDB strengthenDB2 = this.GetStrengthenDB(this.curSystemID, this.lastSelectLeftItem.PartPos, level + 1);
                        // With no row for the current level but one for the next, each next-level
                        // attribute is shown with base 0 and its full value as the gain; the
                        // button, costs and max-level marker are not touched in this case.
                        if (strengthenDB == null)
                        {
                            if (strengthenDB2 != null)
                            {
                                TransformExpand.AFSetX(this.strAttrItem_grid.transform, -70f);
                                for (int j = 0; j < strengthenDB2._fixAttr.Length; j++)
                                {
                                    if (j >= this.strAttrItemList.Count)
                                    {
                                        GodPowerEquipUpPhaseAttrView godPowerEquipUpPhaseAttrView = Global.AddWidget <GodPowerEquipUpPhaseAttrView>(this.strAttrItem_grid.transform, this.GodPowerEquipUpPhaseAttr_pref);
                                        this.strAttrItemList.Add(godPowerEquipUpPhaseAttrView);
                                    }
                                    else
                                    {
                                        GameObjectExpand.AFShow(this.strAttrItemList[j].gameObject);
                                    }
                                    this.strAttrItem_grid.Reposition();
                                    long value = strengthenDB2._fixAttr[j]._value;
                                    this.strAttrItemList[j].SetAttr(strengthenDB2._fixAttr[j]._key, 0L, value);
                                }
                                for (int k = strengthenDB2._fixAttr.Length; k < this.strAttrItemList.Count; k++)
                                {
                                    GameObjectExpand.AFHide(this.strAttrItemList[k].gameObject);
                                }
                            }
                        }
                        else
                        {
                            // Normal case: each current attribute gets a gain found by matching
                            // its key in the next row. For example, 100 now and 130 next gives a
                            // gain of 30. A key missing from the next row, or no next row, gives a
                            // gain of 0.
                            for (int l = 0; l < strengthenDB._fixAttr.Length; l++)
                            {
                                if (l >= this.strAttrItemList.Count)
                                {
                                    GodPowerEquipUpPhaseAttrView godPowerEquipUpPhaseAttrView2 = Global.AddWidget <GodPowerEquipUpPhaseAttrView>(this.strAttrItem_grid.transform, this.GodPowerEquipUpPhaseAttr_pref);
                                    this.strAttrItemList.Add(godPowerEquipUpPhaseAttrView2);
                                }
                                else
                                {
                                    GameObjectExpand.AFShow(this.strAttrItemList[l].gameObject);
                                }
                                this.strAttrItem_grid.Reposition();
                                long gain = 0L;
                                if (strengthenDB2 != null)
                                {
                                    for (int m = 0; m < strengthenDB2._fixAttr.Length; m++)
                                    {
                                        if (strengthenDB2._fixAttr[m]._key == strengthenDB._fixAttr[l]._key)
                                        {
                                            gain = strengthenDB2._fixAttr[m]._value - strengthenDB._fixAttr[l]._value;
                                            break;
                                        }
                                    }
                                }
                                this.strAttrItemList[l].SetAttr(strengthenDB._fixAttr[l]._key, strengthenDB._fixAttr[l]._value, gain);
                            }
                            for (int n = strengthenDB._fixAttr.Length; n < this.strAttrItemList.Count; n++)
                            {
                                GameObjectExpand.AFHide(this.strAttrItemList[n].gameObject);
                            }
                            // A next level exists, so the grid sits at x -70 beside the cost area
                            // and the costs are listed.
                            if (strengthenDB2 != null)
                            {
                                TransformExpand.AFSetX(this.strAttrItem_grid.transform, -70f);
                                GameObjectExpand.AFShow(this.strengthen_go);
                                bool enoughMat = true;
                                GameObjectExpand.AFHide(this.maxLevel_go);
                                // Costs come from the current level's row. The bag check stops
                                // testing after the first shortfall, but every cost item is still
                                // rendered.
                                for (int consumeIndex = 0; consumeIndex < strengthenDB._consume.Length; consumeIndex++)
                                {
                                    UtilItemParam utilItemParam2 = new UtilItemParam();
                                    utilItemParam2.mParent     = this.strConsumeItem_grid.transform;
                                    utilItemParam2.mTypeID     = strengthenDB._consume[consumeIndex]._key;
                                    utilItemParam2.mZipNum     = strengthenDB._consume[consumeIndex]._value;
                                    utilItemParam2.ShowNumInBag = true;
                                    if (consumeIndex >= this.strConsumeItemDataList.Count)
                                    {
                                        this.strConsumeItemDataList.Add(Global.uiMsgReceive.CreatPubItem(utilItemParam2));
                                    }
                                    else
                                    {
                                        GameObjectExpand.AFShow(this.strConsumeItemDataList[consumeIndex].gameObject);
                                        this.strConsumeItemDataList[consumeIndex].Create(utilItemParam2);
                                    }
                                    this.strConsumeItem_grid.Reposition();
                                    if (enoughMat)
                                    {
                                        if (InterItemDef.GetItemNumInBag(strengthenDB._consume[consumeIndex]._key) < strengthenDB._consume[consumeIndex]._value)
                                        {
                                            enoughMat = false;
                                        }
                                    }
                                }
                                for (int hideIndex = strengthenDB._consume.Length; hideIndex < this.strConsumeItemDataList.Count; hideIndex++)
                                {
                                    GameObjectExpand.AFHide(this.strConsumeItemDataList[hideIndex].gameObject);
                                }
                                this.strConsumeItem_grid.Reposition();
                                this.strEnoughMatNum = enoughMat;
                                // The strengthen row's _phaseLimit is compared with the equipped
                                // item's phase. Below it, the button is replaced by the phase tip.
                                // At or above it, the button is greyed when materials are short.
                                itemdefDB itemdefDB = JsonDB.Get_itemdefDB(interItem.mTypeID);
                                if (itemdefDB != null)
                                {
                                    phaseReached = (itemdefDB._phase >= strengthenDB._phaseLimit);
                                }
                                if (!phaseReached)
                                {
                                    GameObjectExpand.AFHide(this.strengthen_go);
                                    GameObjectExpand.AFShow(this.notEnoughPhaseTips_go);
                                }
                                else
                                {
                                    Global.SetGreyRecursively(this.strengthen_go, !enoughMat);
                                    GameObjectExpand.AFHide(this.notEnoughPhaseTips_go);
                                }
                            }
                            else
                            {
                                TransformExpand.AFSetX(this.strAttrItem_grid.transform, 105f);
                                GameObjectExpand.AFHide(this.strengthen_go);
                                for (int hideIndex = 0; hideIndex < this.strConsumeItemDataList.Count; hideIndex++)
                                {
                                    GameObjectExpand.AFHide(this.strConsumeItemDataList[hideIndex].gameObject);
                                }
                                GameObjectExpand.AFShow(this.maxLevel_go);
                                GameObjectExpand.AFHide(this.notEnoughPhaseTips_go);
                            }
                        }
                        // Shows the nearest upcoming milestone above the current level for this
                        // system and dress position. The list is sorted by level, so the first
                        // match wins and the method returns. The scale is integer-divided by 100,
                        // so 1550 displays as 15. With no milestone the label stays empty.
                        this.strLvAddAttrTips_lbl.text = "";
                        for (int dbIndex = 0; dbIndex < this.strAddBaseAttrDBList.Count; dbIndex++)
                        {
                            GodPowerEquipStrengthenDB godPowerEquipStrengthenDB = this.strAddBaseAttrDBList[dbIndex];
                            if (godPowerEquipStrengthenDB._nSystemId == this.curSystemID)
                            {
                                if (godPowerEquipStrengthenDB._dressPos == this.lastSelectLeftItem.PartPos)
                                {
                                    if (godPowerEquipStrengthenDB._level > level)
                                    {
                                        this.strLvAddAttrTips_lbl.text = Global.GetTip("P&G_P_E_U_P_P&9", new object[]
                                        {
                                            godPowerEquipStrengthenDB._level,
                                            godPowerEquipStrengthenDB._addBaseAttrScale / 100
                                        });
                                        return;
                                    }
                                }
                            }
                        }
                        return;
                    }
                }
            }
        }
        else
        {
            GameObjectExpand.AFShow(this.noEquipTips_tf.gameObject);
            GameObjectExpand.AFHide(this.strengthenPanel_go);
        }
    }

    /// <summary>
    /// Renders the up-phase tab. The left side always shows the equipped item and its positive base
    /// attributes sorted by attribute id. The right side depends on the item's
    /// GodPowerEquipConfigDB: _getEqpId above 0 shows the target item and costs, -1 shows the max
    /// marker, and anything else, including a missing row, shows the cannot-upgrade tip. The
    /// material flag and cost labels are cleared first so non-upgradable paths leave them blank and
    /// blocked.
    /// </summary>
    private void ShowUpPhaseData(int pos)
    {
        this.upPhaseEnoughMatNum = false;
        this.upPhaseConsumeItemName_lbl.text = "";
        this.upPhaseConsumeItemNum_lbl.text = "";
        if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
        {
            GameObjectExpand.AFHide(this.noEquipTips_tf.gameObject);
            GameObjectExpand.AFShow(this.upPhasePanel_go);
            InterItem interItem = Global.mInterClient.mMainCharacter.mItems[pos] as InterItem;
            UtilItemParam utilItemParam = new UtilItemParam();
            utilItemParam.mParent = this.leftItemParent_tf;
            utilItemParam.mTypeID = interItem.mTypeID;
            utilItemParam.mItem   = interItem;
            if (this.upPhaseLeftItemData == null)
            {
                this.upPhaseLeftItemData = Global.uiMsgReceive.CreatPubItem(utilItemParam);
            }
            else
            {
                this.upPhaseLeftItemData.Create(utilItemParam);
            }
            Dictionary <int, long> basicAttribute = Global.GetBasicAttribute(interItem.mTypeID, false);
            List <int>             list           = basicAttribute.Keys.ToList <int>();
            list.Sort();
            int leftIndex = 0;
            for (int i = 0; i < list.Count; i++)
            {
                long attrValue = basicAttribute[list[i]];
                // Zero or negative attributes are skipped; leftIndex counts only the shown ones,
                // so the pool has no gaps.
                if (attrValue > 0L)
                {
                    if (leftIndex >= this.upPhaseLeftAttrItemList.Count)
                    {
                        GodPowerEquipUpPhaseAttrView godPowerEquipUpPhaseAttrView = Global.AddWidget <GodPowerEquipUpPhaseAttrView>(this.leftAttr_grid.transform, this.GodPowerEquipUpPhaseAttr_pref);
                        this.upPhaseLeftAttrItemList.Add(godPowerEquipUpPhaseAttrView);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(this.upPhaseLeftAttrItemList[leftIndex].gameObject);
                    }
                    this.upPhaseLeftAttrItemList[leftIndex].SetAttr(list[i], attrValue, 0L);
                    this.upPhaseLeftAttrItemList[leftIndex].attrType_lbl.color  = ColorFormatHelper.CreateColor(97, 68, 53, byte.MaxValue);
                    this.upPhaseLeftAttrItemList[leftIndex].attrValue_lbl.color = ColorFormatHelper.CreateColor(97, 68, 53, byte.MaxValue);
                    this.leftAttr_grid.Reposition();
                    leftIndex++;
                }
            }
            for (int j = leftIndex; j < this.upPhaseLeftAttrItemList.Count; j++)
            {
                GameObjectExpand.AFHide(this.upPhaseLeftAttrItemList[j].gameObject);
            }
            this.leftAttr_grid.Reposition();
            GodPowerEquipConfigDB godPowerEquipConfigDB = JsonDB.Get_GodPowerEquipConfigDB(interItem.mTypeID);
            if (godPowerEquipConfigDB != null && godPowerEquipConfigDB._getEqpId > 0)
            {
                GameObjectExpand.AFHide(this.upPhaseMaxLv_go);
                GameObjectExpand.AFHide(this.cannotUpTips_go);
                GameObjectExpand.AFShow(this.upPhaseRightAttr_go);
                TransformExpand.AFSetX(this.upPhaseLeftAttr_go.transform, 0f);
                // The required god-power score is displayed only when positive; it does not feed
                // enoughMat, though GetRedPoint does check it.
                if (godPowerEquipConfigDB._upGradeNeedGodPowerVal > 0)
                {
                    this.upPhaseNeedPowerScore_lbl.text = Global.GetTip("P&G_P_E_U_P_P&12", new object[]
                    {
                        godPowerEquipConfigDB._upGradeNeedGodPowerVal
                    });
                }
                else
                {
                    this.upPhaseNeedPowerScore_lbl.text = "";
                }
                UtilItemParam utilItemParam2 = new UtilItemParam();
                utilItemParam2.mParent = this.rightItemParent_tf;
                utilItemParam2.mTypeID = godPowerEquipConfigDB._getEqpId;
                if (this.upPhaseRightItemData == null)
                {
                    this.upPhaseRightItemData = Global.uiMsgReceive.CreatPubItem(utilItemParam2);
                }
                else
                {
                    GameObjectExpand.AFShow(this.upPhaseRightItemData.gameObject);
                    this.upPhaseRightItemData.Create(utilItemParam2);
                }
                Dictionary <int, long> basicAttribute2 = Global.GetBasicAttribute(godPowerEquipConfigDB._getEqpId, false);
                List <int>             list2           = basicAttribute2.Keys.ToList <int>();
                list2.Sort();
                int rightIndex = 0;
                for (int k = 0; k < list2.Count; k++)
                {
                    long attrValue = basicAttribute2[list2[k]];
                    if (attrValue > 0L)
                    {
                        if (rightIndex >= this.upPhaseRightAttrItemList.Count)
                        {
                            GodPowerEquipUpPhaseAttrView godPowerEquipUpPhaseAttrView2 = Global.AddWidget <GodPowerEquipUpPhaseAttrView>(this.rightAttr_grid.transform, this.GodPowerEquipUpPhaseAttr_pref);
                            this.upPhaseRightAttrItemList.Add(godPowerEquipUpPhaseAttrView2);
                        }
                        else
                        {
                            GameObjectExpand.AFShow(this.upPhaseRightAttrItemList[rightIndex].gameObject);
                        }
                        this.upPhaseRightAttrItemList[rightIndex].SetAttr(list2[k], attrValue, 0L);
                        this.upPhaseRightAttrItemList[rightIndex].attrType_lbl.color  = ColorFormatHelper.CreateColor(97, 68, 53, 255);
                        this.upPhaseRightAttrItemList[rightIndex].attrValue_lbl.color = ColorFormatHelper.CreateColor(14, 172, 0, 255);
                        this.rightAttr_grid.Reposition();
                        rightIndex++;
                    }
                }
                for (int l = rightIndex; l < this.upPhaseRightAttrItemList.Count; l++)
                {
                    GameObjectExpand.AFHide(this.upPhaseRightAttrItemList[l].gameObject);
                }
                this.rightAttr_grid.Reposition();
                // This loop ends in break on its first pass whatever the lookup returns, so only
                // the first cost entry is rendered, counted against the bag and written into the
                // name and count labels. Pooled views past the array length are then hidden.
                bool enoughMat = true;
                for (int m = 0; m < godPowerEquipConfigDB._upGradeConsume.Length; m++)
                {
                    int key   = godPowerEquipConfigDB._upGradeConsume[m]._key;
                    int value = godPowerEquipConfigDB._upGradeConsume[m]._value;
                    UtilItemParam utilItemParam3 = new UtilItemParam();
                    utilItemParam3.mParent     = this.consumeItem_grid.transform;
                    utilItemParam3.mTypeID     = key;
                    utilItemParam3.mZipNum     = value;
                    utilItemParam3.mLocalScale = Vector3.one * 1.1f;
                    utilItemParam3.ShowNumInBag = true;
                    if (m >= this.upPhaseConsumeItemDataList.Count)
                    {
                        this.upPhaseConsumeItemDataList.Add(Global.uiMsgReceive.CreatPubItem(utilItemParam3));
                    }
                    else
                    {
                        GameObjectExpand.AFShow(this.upPhaseConsumeItemDataList[m].gameObject);
                        this.upPhaseConsumeItemDataList[m].Create(utilItemParam3);
                    }
                    this.consumeItem_grid.Reposition();
                    int itemNumInBag = InterItemDef.GetItemNumInBag(key);
                    if (enoughMat && itemNumInBag < value)
                    {
                        enoughMat = false;
                    }
                    itemdefDB itemdefDB = JsonDB.Get_itemdefDB(key);
                    if (itemdefDB != null)
                    {
                        this.upPhaseConsumeItemName_lbl.text  = itemdefDB._name;
                        this.upPhaseConsumeItemName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemdefDB._quality, false, false);
                        // Builds NGUI colour markup "<colour>have[-][CC8D63]/need", with the
                        // colour taken from GetEnoughColorHex for the enough state; for example, 3
                        // owned of 5 needed shows "3/5" with the first part in the not-enough
                        // colour.
                        this.upPhaseConsumeItemNum_lbl.text   = StringHelper.BuildString(new object[]
                        {
                            ColorFormatHelper.GetEnoughColorHex(enoughMat, false),
                            itemNumInBag,
                            "[-][CC8D63]/",
                            value
                        });
                        break;
                    }
                    break;
                }
                for (int hideIndex = godPowerEquipConfigDB._upGradeConsume.Length; hideIndex < this.upPhaseConsumeItemDataList.Count; hideIndex++)
                {
                    GameObjectExpand.AFHide(this.upPhaseConsumeItemDataList[hideIndex].gameObject);
                }
                this.consumeItem_grid.Reposition();
                GameObjectExpand.AFShow(this.upPhase_go);
                // The button is shown and greyed, not hidden, when materials are short;
                // UpPhaseClick also blocks through the flag.
                this.upPhaseEnoughMatNum = enoughMat;
                Global.SetGreyRecursively(this.upPhase_go, !enoughMat);
                return;
            }
            if (godPowerEquipConfigDB != null && godPowerEquipConfigDB._getEqpId == -1)
            {
                GameObjectExpand.AFShow(this.upPhaseMaxLv_go);
                GameObjectExpand.AFHide(this.cannotUpTips_go);
            }
            else
            {
                GameObjectExpand.AFHide(this.upPhaseMaxLv_go);
                GameObjectExpand.AFShow(this.cannotUpTips_go);
            }
            // Non-upgradable case: the left attributes move to x 155 to fill the space, and the
            // whole right side, the button, the costs and the target item are hidden.
            GameObjectExpand.AFHide(this.upPhaseRightAttr_go);
            TransformExpand.AFSetX(this.upPhaseLeftAttr_go.transform, 155f);
            this.upPhaseNeedPowerScore_lbl.text = "";
            GameObjectExpand.AFHide(this.upPhase_go);
            for (int hideIndex = 0; hideIndex < this.upPhaseConsumeItemDataList.Count; hideIndex++)
            {
                GameObjectExpand.AFHide(this.upPhaseConsumeItemDataList[hideIndex].gameObject);
            }
            for (int hideIndex = 0; hideIndex < this.upPhaseRightAttrItemList.Count; hideIndex++)
            {
                GameObjectExpand.AFHide(this.upPhaseRightAttrItemList[hideIndex].gameObject);
            }
            if (this.upPhaseRightItemData != null)
            {
                GameObjectExpand.AFHide(this.upPhaseRightItemData.gameObject);
            }
        }
        else
        {
            GameObjectExpand.AFShow(this.noEquipTips_tf.gameObject);
            GameObjectExpand.AFHide(this.upPhasePanel_go);
        }
    }

    /// <summary>
    /// Recomputes both red-point dictionaries for the ten slots of the current system, then calls
    /// UpdateTagRedPoint. Server strengthen levels are first indexed by "system_position".
    /// Strengthen is flagged when rows exist for both the current and the next level (keyed by slot
    /// index 1-10), the item's phase meets the current row's limit, and every cost is in the bag.
    /// Up-phase is flagged when a target item exists, the player's god-power value reaches the
    /// requirement, and every cost is in the bag. Slots with no item or item definition keep their
    /// previous up-phase flag.
    /// </summary>
    private void GetRedPoint()
    {
        if (this.godPowerEquipLogic != null && this.godPowerEquipLogic.godPowerEquipData != null)
        {
            Dictionary <string, int> dictionary = new Dictionary <string, int>();
            for (int i = 0; i < this.godPowerEquipLogic.godPowerEquipData.Strengthenlist.Count; i++)
            {
                GodPowerEquip.StrengthenNode strengthenNode = this.godPowerEquipLogic.godPowerEquipData.Strengthenlist[i];
                string key = StringHelper.BuildString(new object[]
                {
                    strengthenNode.nSystemId,
                    "_",
                    strengthenNode.nPos
                });
                dictionary[key] = strengthenNode.nLevel;
            }
            for (int j = 1; j <= 10; j++)
            {
                int godPowerEquipPos = InterItemDef.GetGodPowerEquipPos((75 + this.curSystemID) * 100 + j);
                // Reset to false before the checks so a slot that fails any condition is cleared
                // rather than keeping a stale flag.
                this.strengthenRPDic[godPowerEquipPos] = false;
                if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(godPowerEquipPos))
                {
                    InterItem interItem = (InterItem)Global.mInterClient.mMainCharacter.mItems[godPowerEquipPos];
                    itemdefDB idb       = JsonDB.Get_itemdefDB(interItem.mTypeID);
                    if (idb != null)
                    {
                        int level = 0;
                        string key2 = StringHelper.BuildString(new object[]
                        {
                            this.curSystemID,
                            "_",
                            godPowerEquipPos
                        });
                        if (dictionary.ContainsKey(key2))
                        {
                            level = dictionary[key2];
                        }
                        string key3 = StringHelper.BuildString(new object[]
                        {
                            this.curSystemID,
                            "_",
                            j,
                            "_",
                            level
                        });
                        string key4 = StringHelper.BuildString(new object[]
                        {
                            this.curSystemID,
                            "_",
                            j,
                            "_",
                            level + 1
                        });
                        if (this.strengthenDBDic.ContainsKey(key3) && this.strengthenDBDic.ContainsKey(key4))
                        {
                            GodPowerEquipStrengthenDB godPowerEquipStrengthenDB = this.strengthenDBDic[key3];
                            if (idb._phase >= godPowerEquipStrengthenDB._phaseLimit)
                            {
                                bool canStrengthen = true;
                                for (int k = 0; k < godPowerEquipStrengthenDB._consume.Length; k++)
                                {
                                    if (InterItemDef.GetItemNumInBag(godPowerEquipStrengthenDB._consume[k]._key) < godPowerEquipStrengthenDB._consume[k]._value)
                                    {
                                        canStrengthen = false;
                                        break;
                                    }
                                }
                                this.strengthenRPDic[godPowerEquipPos] = canStrengthen;
                            }
                        }
                        // Unlike the strengthen tab display, this check walks every up-grade cost
                        // entry.
                        this.upPhaseRPDic[godPowerEquipPos] = false;
                        GodPowerEquipConfigDB godPowerEquipConfigDB = JsonDB.Get_GodPowerEquipConfigDB(interItem.mTypeID);
                        if (godPowerEquipConfigDB != null && godPowerEquipConfigDB._getEqpId > 0)
                        {
                            if (this.godPowerEquipLogic.godPowerEquipData.nGodPowerValue >= godPowerEquipConfigDB._upGradeNeedGodPowerVal)
                            {
                                bool canUpPhase = true;
                                for (int l = 0; l < godPowerEquipConfigDB._upGradeConsume.Length; l++)
                                {
                                    if (InterItemDef.GetItemNumInBag(godPowerEquipConfigDB._upGradeConsume[l]._key) < godPowerEquipConfigDB._upGradeConsume[l]._value)
                                    {
                                        canUpPhase = false;
                                        break;
                                    }
                                }
                                this.upPhaseRPDic[godPowerEquipPos] = canUpPhase;
                            }
                        }
                    }
                }
            }
        }
        this.UpdateTagRedPoint();
    }

    private void UpdateTagRedPoint()
    {
    }

    /// <summary>
    /// Pushes the strengthen flags onto the slot items. Positions from another sub-system that are
    /// not in leftItemDic are skipped.
    /// </summary>
    private void UpdateEquipStrengthenRedPoint()
    {
        foreach (KeyValuePair <int, bool> keyValuePair in this.strengthenRPDic)
        {
            if (this.leftItemDic.ContainsKey(keyValuePair.Key))
            {
                this.leftItemDic[keyValuePair.Key].UpdateRedPoint(keyValuePair.Value);
            }
        }
    }

    /// <summary>
    /// Same as UpdateEquipStrengthenRedPoint but with the up-phase flags; whichever of the two runs
    /// last decides what the slots show.
    /// </summary>
    private void UpdateEquipUpPhaseRedPoint()
    {
        foreach (KeyValuePair <int, bool> keyValuePair in this.upPhaseRPDic)
        {
            if (this.leftItemDic.ContainsKey(keyValuePair.Key))
            {
                this.leftItemDic[keyValuePair.Key].UpdateRedPoint(keyValuePair.Value);
            }
        }
    }
}
