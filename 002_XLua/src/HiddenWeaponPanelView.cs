/*
 * Drives a hidden weapon panel with two views: a main view with a five-slot model carousel and
 * total attributes, and a work view where one weapon picked from a left list is strengthened,
 * recast or refined. Click handlers send requests through the shared HiddenWeaponSystemViewData,
 * and server replies come back as MsgDispatch events registered in Awake and removed in OnDestroy.
 * Each reply handler swaps in the new weapon info and redraws the open tab. The work-tab methods
 * read the selected weapon fields directly, so they assume a weapon is already chosen;
 * CreateOtherItem picks one when the first open info reply arrives. Refining runs once or in an
 * auto loop, and while the slot animation or the auto loop runs, tab, item and close clicks are
 * refused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// Init receives the opening parameter. Awake wires the buttons and the message handlers, Start
/// builds the tab buttons and makes the first selection, and OnDestroy unregisters the handlers.
/// </summary>
public class HiddenWeaponPanelView : CustomBehavior
{
    public Transform mainItemSelect_tf;
    public GameObject attrTitle_go;
    public GameObject dazaoRP_go;
    public GameObject attrPanel_go;
    public UISprite attrBg_spr;
    public GameObject closeAttrPanel_go;
    public GameObject attrShow_go;
    public UILabel dazao_lbl;
    public UILabel centerName_lbl;
    public UILabel centerPower_lbl;
    public Transform model_tf;
    public GameObject dazao_go;
    public UIScrollView mainItem_sv;
    public UIGrid mainItem_grid;
    public UIScrollView strengthHightestAttri_sv;
    public GameObject strengG_go;
    public GameObject strengGou_go;
    public GameObject strengGouSpr_go;
    public GameObject refineG_go;
    public GameObject refineGou_go;
    public GameObject refineGouSpr_go;
    public UISprite strengModel_spr;
    public UISprite nowQuaBg_spr;
    public UISprite nowIcon_spr;
    public UISprite recastQuaBg_spr;
    public UISprite recastIcon_spr;
    public UILabel noneTip_lbl;
    public UILabel addBarValue_lbl;
    public UIScrollView nowHigh_sv;
    public UIScrollView recastHigh_sv;
    public UILabel mainSuitTypeName_lbl;
    public GameObject strengthConsum_go;
    public UISprite recastArrow_spr;
    public UITable refineAttriTb_tb;
    public UILabel refineName_lbl;
    public Transform refineBaseAttri_tf;
    public GameObject mainNone_go;
    public Transform selectTypeBtn_tf;
    public Transform select_tf;
    public GameObject hiddenWeaponRefinePanel_go;
    public GameObject mainPanel_go;
    public Transform attri_tf;
    public Transform power_tf;
    public GameObject panel_go;
    public UIScrollView item_sv;
    public Transform item_tf;
    public GameObject hiddenWeaponStrengthPanel_go;
    public UILabel strengPower_lbl;
    public GameObject strengthenLv_go;
    public UILabel strengthenNum_lbl;
    public UILabel strengthNextNum_lbl;
    public Transform strengthBaseAttri_tf;
    public Transform strengthHightestAttri_tf;
    public Transform strengthEff_tf;
    public GameObject strengthFull_go;
    public Transform strengthItem_tf;
    public UILabel rate_lbl;
    public GameObject strength_go;
    public GameObject strengthRp_go;
    public GameObject strengthHelp_go;
    public UILabel strengthLv_lbl;
    public UILabel strengthName_lbl;
    public GameObject hiddenWeaponRecastPanel_go;
    public GameObject recastTip_go;
    public GameObject base_go;
    public Transform nowBaseAttri_tf;
    public Transform highestAttri_tf;
    public UILabel nowPower_lbl;
    public UILabel nowName_lbl;
    public GameObject highest_go;
    public Transform recastBaseAttri_tf;
    public Transform recastHighestAttri_tf;
    public UILabel recastPower_lbl;
    public UILabel recastName_lbl;
    public Transform recastItem_tf;
    public GameObject recastHelp_go;
    public GameObject change_go;
    public GameObject changeRp_go;
    public GameObject recast_go;
    public GameObject recastRp_go;
    public GameObject none_go;
    public UISprite tag_spr;
    public UISprite refineBar_spr;
    public UILabel refineLv_lbl;
    public UILabel barValue_lbl;
    public UILabel tip_lbl;
    public Transform tagItem_tf;
    public GameObject tag_go;
    public Transform anim_tf;
    public GameObject refineAttri_go;
    public UILabel suitName_lbl;
    public UILabel refineAttri_lbl;
    public UIScrollView refineAttri_sv;
    public Transform refineAttri_tf;
    public Transform refineItem_tf;
    public GameObject refineHelp_go;
    public GameObject cancel_go;
    public GameObject refine_go;
    public GameObject refineRp_go;
    public GameObject oneKeyRefine_go;
    public GameObject oneKeyRefineRp_go;
    public Transform itemParent_tf;
    public GameObject btnBg_go;
    public Transform moneyParent_tf;
    public GameObject close_go;
    public UISprite title_spr;
    public GameObject HiddenWeaponModel_pref;
    public Color selectBtnLblColor;
    public Color unSelectBtnLblColor;
    /// <summary>
    /// Public config row 1, loaded in Awake. Its per-level arrays (_strengthen_add_attr,
    /// _strengthen_rate, _suit_level_exp) are indexed by the selected weapon's levels, and
    /// _suit_attr seeds the suit dictionary.
    /// </summary>
    private hiddenWeapon_publicDB pubDB;
    private DataLibrary.HiddenWeaponSystemViewData viewData;
    /// <summary>
    /// Uid of the open tab. OnClickTypeItemUI sets it, SendMsg uses it to choose what to draw, and
    /// it is the second key into viewData.rpDic.
    /// </summary>
    private int selectUid;
    /// <summary>
    /// Tab uid requested through Init, or -1 for none. A request of 2226 is rewritten to 222601 so
    /// that it matches a tab button name.
    /// </summary>
    private int initSystemUid;
    /// <summary>
    /// Weapon id requested through Init, or -1. CreateOtherItem auto-selects the matching item, or
    /// the first item when the value is -1, and OnClickLeftItem overwrites it with the current
    /// selection.
    /// </summary>
    private int initNid;
    /// <summary>
    /// Strength bonus multiplier for the current level: the table value divided by 10000, so 1500
    /// gives 0.15.
    /// </summary>
    private float rateNum;
    private List<hiddenWeaponItemView> mainItemList;
    private List<hiddenWeaponRefineItemView> itemList;
    private List<attributeItemData> mainAllAttriList;
    private List<refineAttriItemView> refineSuitAttriList;
    private List<lightWeaponAttriItemView> refineBaseAttriList;
    /// <summary>
    /// Maps each suit type to its refine suit row. InitRefineSuitAttri fills it once from
    /// viewData.suitAttriDic.
    /// </summary>
    private Dictionary<int, refineSuitItemView> suitAttriGoDic;
    public GameObject hiddenWeaponAttriItem_pref;
    public GameObject hiddenWeaponItem_pref;
    public GameObject hiddenWeaponRefineItem_pref;
    public GameObject PubPower_pref;
    public GameObject baseAttributeItem_pref;
    public GameObject lightWeaponAttriItem_pref;
    public GameObject refineSuitItem_pref;
    private UI3DModel ui3DModel;
    /// <summary>
    /// These four fields describe the weapon chosen in the left list and are replaced together in
    /// OnClickLeftItem. Recast, strength and refine replies also swap in the newInfo sent by the
    /// server.
    /// </summary>
    private hiddenWeaponRefineItemView lastSelectItem;
    private UILabel lastSelectTypeLbl;
    private hiddenWeapon_baseDB lastSelectDB;
    private HiddenWeapon.HiddenWeaponInfo lastSelectInfo;
    private int lastExp;
    /// <summary>
    /// 1 when the auto-buy checkmark of the strength or refine tab is ticked, else 0. Both tabs
    /// share it, and a tab switch resets it to 0.
    /// </summary>
    private int nAutoBuy;
    /// <summary>
    /// Suit type rolled by the last refine when all slots match. CheckRefineCanChange sets it, and
    /// it is passed on to the change popup.
    /// </summary>
    private int changeSuitType;
    /// <summary>
    /// True while the slot animation coroutine runs. It blocks tab, item, refine and close clicks
    /// until SetRefineAnim clears it.
    /// </summary>
    private bool playingAnim;
    private bool autoRefine;
    /// <summary>
    /// Index into mainItemList of the weapon in the centre of the carousel.
    /// </summary>
    private int selectIndex;
    private List<HiddenWeaponModelView> modelItemList;
    private PubPowerData powerView;
    private NotEnoughTipsData noneView;
    /// <summary>
    /// Handle of the AutoRefine loop, kept so that a new start or a cancel can stop the previous
    /// one.
    /// </summary>
    private Coroutine refineCo;
    private Coroutine refineAnimCo;
    private int lastSuitType;
    /// <summary>
    /// Looping tween for the slot animation. It is created on first use and rewound on later runs.
    /// </summary>
    private TweenPosition tp;
    /// <summary>
    /// Suit level captured just before each refine request, so that Result_Refine can tell whether
    /// the reply raised the level.
    /// </summary>
    private int nSuitLv;

    /// <summary>
    /// Setting the flag also swaps the cancel and one-key buttons, so the visible button follows
    /// the auto state. Guards elsewhere treat auto as active only while cancel_go is still visible.
    /// </summary>
    private bool _AutoRefine
    {
        get
        {
            return this.autoRefine;
        }
        set
        {
            this.autoRefine = value;
            this.cancel_go.SetActive(this.autoRefine);
            this.oneKeyRefine_go.SetActive(!this.autoRefine);
        }
    }

    /// <summary>
    /// Param is "tabUid" or "tabUid|weaponId". "222602|1005" sets initSystemUid to 222602 and
    /// initNid to 1005. A missing second part keeps initNid at -1, and a non-numeric part makes
    /// int.Parse throw.
    /// </summary>
    public override void Init(object param)
    {
        string[] split = Convert.ToString(param).Split(new char[] { '|' });
        this.initSystemUid = int.Parse(split[0]);
        if (this.initSystemUid == 2226)
        {
            this.initSystemUid = 222601;
        }
        if (split.Length > 1)
        {
            this.initNid = int.Parse(split[1]);
        }
    }

    /// <summary>
    /// On an item change, recomputes red points in the shared view data, then refreshes the
    /// left-list and carousel red points from it.
    /// </summary>
    private void Process_Item_Change(object param)
    {
        this.viewData.CheckHWRedPoint();
        this.RefreshRp();
        this.RefreshMainCanActiveRp();
    }

    /// <summary>
    /// Refused with a tip while the slot animation plays or auto refine runs. Otherwise a newly
    /// chosen weapon sets the id, record and info fields, recomputes rateNum from its level, moves
    /// the selection frame under the item, and redraws the open tab through SendMsg. Clicking the
    /// item that is already selected does nothing.
    /// </summary>
    private void OnClickLeftItem(object param)
    {
        if (this.playingAnim || (this._AutoRefine && this.cancel_go.activeInHierarchy))
        {
            Global.Alert(Global.GetTip("HW_Refine_Tip"), false, new object[0]);
        }
        else
        {
            hiddenWeaponRefineItemView view = param as hiddenWeaponRefineItemView;
            if ((this.lastSelectItem == null) || (this.lastSelectItem.GetId() != view.GetId()))
            {
                this.lastSelectItem = view;
                this.initNid = this.lastSelectItem.GetId();
                this.lastSelectDB = this.lastSelectItem.GetDB();
                this.lastSelectInfo = this.lastSelectItem.GetInfo();
                // rateNum is indexed by the strength level, so the level must be within
                // _strengthen_add_attr.
                this.rateNum = ((float) this.pubDB._strengthen_add_attr[this.lastSelectInfo.nLevel]._value) / 10000f;
                this.lastSuitType = this.lastSelectInfo.nSuitType;
                // The single selection frame is moved under the clicked item and then reset with
                // AFReset.
                this.select_tf.SetParent(this.lastSelectItem.transform);
                TransformExpand.AFReset(this.select_tf);
                if (this.lastSelectInfo != null)
                {
                    this.SendMsg();
                }
            }
        }
    }

    /// <summary>
    /// Handles a jump from another panel. The tab button whose name equals goSystemId is clicked
    /// first, then the left item with id nId. Both go through the normal click handlers, so their
    /// guards still apply. For example, goSystemId 222603 opens the recast tab and then selects the
    /// item.
    /// </summary>
    private void OnClickJump(object param)
    {
        hiddenWeaponAttriPanelView view = param as hiddenWeaponAttriPanelView;
        int goSystemId = view.goSystemId;
        for (int i = 0; i < this.itemParent_tf.childCount; i++)
        {
            if (int.Parse(this.itemParent_tf.GetChild(i).name) == goSystemId)
            {
                this.OnClickTypeBtn(this.itemParent_tf.GetChild(i).gameObject);
                break;
            }
        }
        for (int j = 0; j < this.itemList.Count; j++)
        {
            if (!this.itemList[j].GetId().Equals(view.nId))
            {
                continue;
            }
            this.OnClickLeftItem(this.itemList[j]);
            return;
        }
    }

    /// <summary>
    /// Param is the carousel index. The models are rebuilt only when the index changes, so repeated
    /// clicks on the centre item cost nothing.
    /// </summary>
    private void OnClickItem(object param)
    {
        if (param != null)
        {
            int index = (int) param;
            if (this.selectIndex != index)
            {
                this.selectIndex = index;
                this.ShowModel();
            }
        }
    }

    /// <summary>
    /// Reply to Send_OpenInfo. The carousel is built only on the first reply; later replies only
    /// update infos through CreateOtherItem, which also auto-selects a weapon for the work tabs.
    /// </summary>
    private void UpdateOpenInfo(object param)
    {
        HiddenWeapon.S_C_HiddenWeaponPanel panel = param as HiddenWeapon.S_C_HiddenWeaponPanel;
        if (this.powerView == null)
        {
            this.powerView = Global.AddWidget<PubPowerData>(this.power_tf, this.PubPower_pref);
        }
        Dictionary<int, HiddenWeapon.HiddenWeaponInfo> idList = new Dictionary<int, HiddenWeapon.HiddenWeaponInfo>();
        // nId values must be unique, because Dictionary.Add throws on a duplicate key.
        for (int i = 0; i < panel.list.Count; i++)
        {
            idList.Add(panel.list[i].nId, panel.list[i]);
        }
        this.powerView.SetPower(panel.nAllCe, false);
        if (this.mainItemList.Count == 0)
        {
            this.InitMainItem(idList);
        }
        this.CreateOtherItem(panel.list);
        this.CreateMainAllAttri(panel.sAllAttr);
        // When canFree is set, the none view replaces the attribute title. The tip inside it is
        // created only once.
        this.mainNone_go.SetActive(DataLibrary.HiddenWeaponSystemViewData.canFree);
        this.attrTitle_go.SetActive(!this.mainNone_go.activeSelf);
        if (this.noneView == null)
        {
            this.noneView = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("T_P_D_11723"), this.mainNone_go.transform, "[FFFFFF]").GetComponent<NotEnoughTipsData>();
        }
        this.CheckBtnShowOrHide();
        this.RefreshMainCanActiveRp();
        // ShowModel comes last because it reads the infos that CreateOtherItem just copied onto
        // the carousel items.
        this.ShowModel();
    }

    /// <summary>
    /// Activation reply. Updates the matching carousel item, rebuilds the left list from the cached
    /// open info, requests open info again so the totals refresh, and redraws the centre labels.
    /// </summary>
    private void Result_Active(object param)
    {
        HiddenWeapon.S_C_HiddenWeapon_Active active = param as HiddenWeapon.S_C_HiddenWeapon_Active;
        for (int i = 0; i < this.mainItemList.Count; i++)
        {
            if (this.mainItemList[i].GetDb()._id == active.newInfo.nId)
            {
                this.mainItemList[i].SetInfo(active.newInfo);
            }
        }
        this.CreateOtherItem(this.viewData.openInfo.list);
        this.CheckBtnShowOrHide();
        this.viewData.Send_OpenInfo();
        this.ShowCenterData();
    }

    /// <summary>
    /// Reply to Send_Recast. Type 3 is what ChangeClick sends: the new info replaces the selected
    /// one and the current column is redrawn. Any other type that carries newInfo fills the recast
    /// column as a preview. A null newInfo leaves the preview empty and shows the tip. In every
    /// case SetRecastUI then redraws the current column from lastSelectInfo.
    /// </summary>
    private void Result_Recast(object param)
    {
        HiddenWeapon.S_C_HiddenWeapon_Recast recast = param as HiddenWeapon.S_C_HiddenWeapon_Recast;
        if (recast.nType == 3)
        {
            this.lastSelectInfo = recast.newInfo;
            this.lastSelectItem.SetInfo(this.lastSelectInfo);
            this.CreateRecastBaseAttri(this.nowBaseAttri_tf, -1);
            this.SetNowRecastPowerAndName(this.lastSelectInfo);
        }
        else if (recast.newInfo != null)
        {
            this.CreateRecastBaseAttri(this.recastBaseAttri_tf, recast.newInfo.nQuality);
            this.CreateRecastHighestAttri(this.recastHighestAttri_tf, recast.newInfo);
            this.SetRecastPowerAndName(recast.newInfo);
        }
        this.SetRecastIcon(recast.newInfo);
        // The change button and the preview-only rows show only for a real preview. After a change
        // or an empty reply, the tip shows instead.
        this.change_go.SetActive((recast.newInfo != null) && (recast.nType != 3));
        this.highest_go.SetActive((recast.newInfo != null) && (recast.nType != 3));
        this.recastTip_go.SetActive((recast.newInfo == null) || (recast.nType == 3));
        this.SetRecastUI();
        this.ShowCenterData();
    }

    /// <summary>
    /// The current icon always uses the selected record and quality. The recast slot changes only
    /// when a preview info is given; otherwise it keeps its last sprites.
    /// </summary>
    private void SetRecastIcon(HiddenWeapon.HiddenWeaponInfo info = null)
    {
        this.nowIcon_spr.spriteName = this.lastSelectDB._icon;
        this.nowQuaBg_spr.spriteName = EquipUtil.GetQualityBgSprName(this.lastSelectInfo.nQuality);
        if (info != null)
        {
            this.recastIcon_spr.spriteName = this.lastSelectDB._icon;
            this.recastQuaBg_spr.spriteName = EquipUtil.GetQualityBgSprName(info.nQuality);
        }
    }

    /// <summary>
    /// Type 2 only raises an alert and leaves the info alone. Any other type applies newInfo and
    /// redraws the strength tab, and type 3 also raises a second tip.
    /// </summary>
    private void Result_Strength(object param)
    {
        HiddenWeapon.S_C_HiddenWeapon_Strengthen strengthen = param as HiddenWeapon.S_C_HiddenWeapon_Strengthen;
        if (strengthen.nType == 2)
        {
            Global.Alert(Global.GetTip("HW_Strength_Fail"), false, new object[0]);
        }
        else
        {
            this.lastSelectInfo = strengthen.newInfo;
            this.lastSelectItem.SetInfo(this.lastSelectInfo);
            this.SetStrengthUI();
            if (strengthen.nType == 3)
            {
                Global.Alert(Global.GetTip("HW_Strength_Fail2"), false, new object[0]);
            }
            this.ShowCenterData();
        }
    }

    /// <summary>
    /// Refine reply. On success the "+exp" label floats up, the matching left item gets the new
    /// suit level and exp, and the bar is redrawn. Type 2 applies a new suit type; other types show
    /// the rolled elements and end in CheckPopUp. On failure, auto refine is turned off.
    /// </summary>
    private void Result_Refine(object param)
    {
        HiddenWeapon.S_C_HiddenWeapon_QuenChing ching2 = param as HiddenWeapon.S_C_HiddenWeapon_QuenChing;
        if (ching2.bSuccess)
        {
            this.addBarValue_lbl.text = "+" + ching2.nAddExp;
            for (int i = 0; i < this.itemList.Count; i++)
            {
                if (!this.itemList[i].GetId().Equals(ching2.nId))
                {
                    continue;
                }
                this.itemList[i].GetInfo().nSuitLv = ching2.nSuitLv;
                this.itemList[i].GetInfo().nSuitExp = ching2.nSuitExp;
                this.itemList[i].SetInfo(this.lastSelectInfo);
                if (ching2.nType == 2)
                {
                    this.itemList[i].GetInfo().nSuitType = ching2.nSuitType;
                    this.itemList[i].RefreshSuit(ching2.nSuitType);
                    // A suit row must exist for every suit type the server can return, because the
                    // dictionary indexer throws on a missing key.
                    refineSuitItemView view = this.suitAttriGoDic[ching2.nSuitType];
                    if (this.viewData.typeDic.ContainsKey(ching2.nSuitType))
                    {
                        view.RefreshActive(this.viewData.typeDic[ching2.nSuitType]);
                    }
                }
            }
            this.SetAddAnim();
            this.SetSuitBar();
            // RefineClick or AutoRefine stored nSuitLv before sending, so a different value means
            // this reply crossed a level, and only then are the base attributes rebuilt.
            if (this.nSuitLv != ching2.nSuitLv)
            {
                this.CreateRefineBaseAttri();
                this.refineAttriTb_tb.Reposition();
            }
            // The suit type changed: update the tag sprite and name, show only that suit's row,
            // and refresh the red points.
            if (ching2.nType == 2)
            {
                this.lastSuitType = ching2.nSuitType;
                this.tag_spr.spriteName = this.viewData.GetSuitTypeBig(ching2.nSuitType);
                this.mainSuitTypeName_lbl.text = Global.GetTip("HW_SuitTypeName_" + this.lastSuitType);
                print("播放飘向主类型动画----->");
                this.tag_spr.gameObject.AFShow();
                this.none_go.AFHide();
                this.CreateSuitAttri();
                this.RefreshRp();
            }
            else
            {
                // isSame is true when every rolled slot shows the same suit type.
                bool isSame = this.CheckRefineCanChange(ching2.sElement);
                // A manual refine plays the slot animation first and runs CheckPopUp when it ends.
                // Any animation coroutine still running is stopped before the new one starts.
                if (!this._AutoRefine)
                {
                    print("播放动画老虎机动画---------->");
                    this.playingAnim = true;
                    if (this.refineAnimCo != null)
                    {
                        base.StopCoroutine(this.refineAnimCo);
                    }
                    this.refineAnimCo = base.StartCoroutine(this.SetRefineAnim(isSame));
                }
                else
                {
                    // Auto refine skips the animation. It keeps going only while cancel is still
                    // visible and the roll was mixed; an all-same roll stops the loop.
                    this.CheckPopUp(isSame);
                    if (this._AutoRefine)
                    {
                        this._AutoRefine = this.cancel_go.activeInHierarchy && !isSame;
                    }
                }
            }
        }
        else if (this._AutoRefine)
        {
            this._AutoRefine = ching2.bSuccess;
        }
        // rpDic is indexed here without ContainsKey, so both the selected id and the tab uid must
        // be present.
        this.refineRp_go.SetActive(this.viewData.rpDic[this.lastSelectInfo.nId][this.selectUid]);
        this.ShowCenterData();
    }

    /// <summary>
    /// Shows exactly one area: the main panel for 2226 or 222601, otherwise the shared work panel
    /// with the sub-panel for 222602, 222603 or 222604. Auto-buy is reset and both checkmarks
    /// hidden, so each tab opens with auto-buy off.
    /// </summary>
    private void OnClickTypeItemUI(int type)
    {
        this.selectUid = type;
        this.mainPanel_go.SetActive((type == 2226) || (type == 222601));
        this.panel_go.SetActive(!((type == 2226) || (type == 222601)));
        this.hiddenWeaponStrengthPanel_go.SetActive(type == 222602);
        this.hiddenWeaponRecastPanel_go.SetActive(type == 222603);
        this.hiddenWeaponRefinePanel_go.SetActive(type == 222604);
        this.nAutoBuy = 0;
        this.strengGouSpr_go.AFHide();
        this.refineGouSpr_go.AFHide();
    }

    /// <summary>
    /// Redraws the work tab for the selected weapon and returns early until a weapon is selected.
    /// Strength and refine draw locally. Recast asks the server with type 1 and draws later in
    /// Result_Recast. The main-view uids have no case here.
    /// </summary>
    private void SendMsg()
    {
        if (this.lastSelectInfo == null)
        {
            return;
        }
        switch (this.selectUid)
        {
            case 222602:
                this.SetStrengthUI();
                if (this.viewData.rpDic[this.lastSelectInfo.nId].ContainsKey(this.selectUid))
                {
                    this.strengthRp_go.SetActive(this.viewData.rpDic[this.lastSelectInfo.nId][this.selectUid]);
                }
                // The strength tab also loads the weapon's model into the pooled 3D view.
                this.SetModel(this.lastSelectDB._model);
                break;

            case 222603:
                // The old preview rows stay hidden until the reply arrives.
                this.highest_go.AFHide();
                this.viewData.Send_Recast(1, this.lastSelectInfo.nId);
                if (this.viewData.rpDic[this.lastSelectInfo.nId].ContainsKey(this.selectUid))
                {
                    this.recastRp_go.SetActive(this.viewData.rpDic[this.lastSelectInfo.nId][this.selectUid]);
                }
                break;

            case 222604:
                this.SetRefineUI();
                if (this.viewData.rpDic[this.lastSelectInfo.nId].ContainsKey(this.selectUid))
                {
                    this.refineRp_go.SetActive(this.viewData.rpDic[this.lastSelectInfo.nId][this.selectUid]);
                }
                break;
        }
    }

    /// <summary>
    /// Each left item checks its red point against the open tab, so this runs after every tab
    /// switch.
    /// </summary>
    private void RefreshRp()
    {
        for (int i = 0; i < this.itemList.Count; i++)
        {
            this.itemList[i].CheckRp(this.selectUid);
        }
    }

    private void RefreshMainCanActiveRp()
    {
        for (int i = 0; i < this.mainItemList.Count; i++)
        {
            this.mainItemList[i].CheckRp();
        }
    }

    /// <summary>
    /// Redraws the total attribute list. Entries are sorted by the _sort of their character
    /// attribute records; if either record is missing, the pair compares as equal. Rows are pooled:
    /// existing ones are shown and reused, new ones are added, and extras are hidden. A null list
    /// only repositions the grid.
    /// </summary>
    private void CreateMainAllAttri(List<HiddenWeapon.sAttribute> attriList = null)
    {
        if (attriList != null)
        {
            attriList.Sort((left, right) =>
            {
                character_attributeDB jdb = JsonDB.Get_character_attributeDB(left.key);
                character_attributeDB jdb2 = JsonDB.Get_character_attributeDB(right.key);
                if (jdb != null && jdb2 != null)
                {
                    return jdb._sort.CompareTo(jdb2._sort);
                }
                return 0;
            });
            for (int i = 0; i < attriList.Count; i++)
            {
                attributeItemData item;
                if (i >= this.mainAllAttriList.Count)
                {
                    item = Global.AddWidget<attributeItemData>(this.attri_tf, this.baseAttributeItem_pref);
                    this.mainAllAttriList.Add(item);
                }
                else
                {
                    item = this.mainAllAttriList[i];
                    item.gameObject.AFShow();
                }
                item.SetInfo(attriList[i].key, attriList[i].value, 0x138, 0);
            }
            for (int j = attriList.Count; j < this.mainAllAttriList.Count; j++)
            {
                this.mainAllAttriList[j].gameObject.AFHide();
            }
            // Up to five rows fit the base background height of 0x146. From six rows on, the
            // background grows one cell per extra row and the panel moves up half that amount. For
            // example, 8 rows with a cellHeight of 40 give a height of 0x146 + 120 and a y of 60.
            if (attriList.Count < 6)
            {
                this.attrBg_spr.height = 0x146;
                this.attrPanel_go.transform.AFSetY(0f);
            }
            else
            {
                float cellHeight = this.attri_tf.GetComponent<UIGrid>().cellHeight;
                this.attrBg_spr.height = 0x146 + ((int) ((attriList.Count - 5) * cellHeight));
                this.attrPanel_go.transform.AFSetY((((float) (attriList.Count - 5)) * cellHeight) / 2f);
            }
        }
        this.attri_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Builds the carousel once, with one view per base record in the order the dictionary yields
    /// them. That position is passed to SetDB and later serves as selectIndex. A record with no
    /// server info gets a null info, which the rest of the panel treats as not yet active.
    /// </summary>
    private void InitMainItem(Dictionary<int, HiddenWeapon.HiddenWeaponInfo> idList)
    {
        int itemIndex = 0;
        foreach (hiddenWeapon_baseDB jdb in JsonDB.hiddenWeapon_baseDBDict.Values)
        {
            hiddenWeaponItemView view;
            if (itemIndex <= this.mainItemList.Count)
            {
                view = Global.AddWidget<hiddenWeaponItemView>(this.mainItem_grid.transform, this.hiddenWeaponItem_pref);
                this.mainItemList.Add(view);
            }
            else
            {
                view = this.mainItemList[itemIndex];
                view.gameObject.AFShow();
            }
            view.SetDB(jdb, itemIndex);
            if (idList.ContainsKey(jdb._id))
            {
                view.SetInfo(idList[jdb._id]);
            }
            else
            {
                view.SetInfo(null);
            }
            itemIndex++;
            this.mainItem_grid.Reposition();
        }
        for (int i = itemIndex; i < this.mainItemList.Count; i++)
        {
            this.mainItemList[i].gameObject.AFHide();
        }
        this.mainItem_grid.Reposition();
        this.mainItem_sv.ResetPosition();
    }

    /// <summary>
    /// Fills five model slots around selectIndex with offsets 0, +1, -1, +2 and -2, wrapping once
    /// at either end. With 10 items and selectIndex 0, the slots show 0, 1, 9, 2 and 8. Slots
    /// beyond the item count are skipped.
    /// </summary>
    private void ShowModel()
    {
        for (int i = 0; i < 5; i++)
        {
            if (i < this.mainItemList.Count)
            {
                // Integer division: odd i gives +(i+1)/2 and even i gives -(i/2).
                int index = this.selectIndex + ((i % 2) == 0 ? -(i / 2) : ((i + 1) / 2));
                if (index < 0)
                {
                    index = this.mainItemList.Count + index;
                }
                else if (index >= this.mainItemList.Count)
                {
                    index -= this.mainItemList.Count;
                }
                hiddenWeapon_baseDB db = this.mainItemList[index].GetDb();
                HiddenWeapon.HiddenWeaponInfo info = this.mainItemList[index].GetInfo();
                // Each slot's model is created only once, so position and scale are set only then.
                // Later calls only change the data through InitData.
                if (i >= this.modelItemList.Count)
                {
                    HiddenWeaponModelView item = Global.AddWidget<HiddenWeaponModelView>(this.model_tf, this.HiddenWeaponModel_pref);
                    this.modelItemList.Add(item);
                    if (i == 0)
                    {
                        item.transform.AFSetScaleAll(1.1f);
                    }
                    else
                    {
                        // Side slots shrink by 0.3 per ring: slots 1 and 2 at 0.7, slots 3 and 4
                        // at 0.4. x is ±200 for the first ring and ±400 for the second, the inner
                        // slots sit higher, and z moves back 300 per ring.
                        item.transform.AFSetScaleAll(1f - (((i + 1) / 2) * 0.3f));
                        float x = (i % 2) == 0 ? -(((float) i) / 2f) : ((float) ((i + 1) / 2));
                        float y = (i < 3) ? ((float) 0x88) : ((float) 0x34);
                        item.transform.AFSetXYZ(x * 200f, y, (float) (((i + 1) / 2) * 300));
                    }
                }
                this.modelItemList[i].InitData(db, index);
                // The carousel selection frame follows the centred item.
                if ((i == 0) && (index < this.mainItemList.Count))
                {
                    this.mainItemSelect_tf.parent = this.mainItemList[index].transform;
                    TransformExpand.AFReset(this.mainItemSelect_tf);
                    this.mainItemSelect_tf.gameObject.AFHideShow();
                }
            }
        }
        this.ShowCenterData();
    }

    /// <summary>
    /// Fills the centre labels for the carousel item at selectIndex. An active item shows its
    /// server power. An inactive item shows a preview power computed from its base record, and its
    /// red point mirrors the list item's rp_go.
    /// </summary>
    private void ShowCenterData()
    {
        if ((this.selectIndex >= 0) && (this.selectIndex < this.mainItemList.Count))
        {
            hiddenWeapon_baseDB db = this.mainItemList[this.selectIndex].GetDb();
            HiddenWeapon.HiddenWeaponInfo info = this.mainItemList[this.selectIndex].GetInfo();
            this.centerName_lbl.text = db._name;
            if (info != null)
            {
                this.centerPower_lbl.text = info.nCe.ToString();
                this.dazao_lbl.text = Global.GetTip("P&U_I&81");
                this.dazaoRP_go.AFHide();
            }
            else
            {
                this.dazao_lbl.text = Global.GetTip("R_A_P_D_11283");
                Dictionary<int, long> curDic = new Dictionary<int, long>();
                char[] separator = new char[] { '#' };
                // _base_attr rows look like "1_5;100|6;20#2_...". Only the first row with prefix
                // "1" is read, and duplicate keys add up, so "1_5;100|5;30" gives {5:130}. Rows
                // without '_' and pairs without ';' are skipped.
                foreach (string str in db._base_attr.Split(separator))
                {
                    char[] chArray2 = new char[] { '_' };
                    string[] strArray2 = str.Split(chArray2);
                    if ((strArray2.Length > 1) && strArray2[0].Equals("1"))
                    {
                        char[] chArray3 = new char[] { '|' };
                        foreach (string attrText in strArray2[1].Split(chArray3))
                        {
                            char[] chArray4 = new char[] { ';' };
                            string[] strArray3 = attrText.Split(chArray4);
                            if (strArray3.Length > 1)
                            {
                                int key = StringExpand.AFToInt(strArray3[0], 0);
                                long attrValue = StringExpand.AFToInt64(strArray3[1], 0L);
                                if (curDic.ContainsKey(key))
                                {
                                    curDic[key] += attrValue;
                                }
                                else
                                {
                                    curDic.Add(key, attrValue);
                                }
                            }
                        }
                        break;
                    }
                }
                this.centerPower_lbl.text = Global.ComputeFightByAttri(curDic).ToString();
                this.dazaoRP_go.SetActive(this.mainItemList[this.selectIndex].rp_go.activeSelf);
            }
        }
    }

    /// <summary>
    /// Sorts by nId ascending, so the left list keeps the same order across replies.
    /// </summary>
    private int SortItem(HiddenWeapon.HiddenWeaponInfo left, HiddenWeapon.HiddenWeaponInfo right)
    {
        int nId = left.nId;
        return nId.CompareTo(right.nId);
    }

    /// <summary>
    /// Fills the left list from the server infos sorted by id, reusing pooled rows. It auto-selects
    /// as well: with initNid -1 the first item is clicked, and with a requested id that item is
    /// clicked if nothing is selected yet. Each info is also copied onto the carousel item with the
    /// same id.
    /// </summary>
    private void CreateOtherItem(List<HiddenWeapon.HiddenWeaponInfo> weaponInfoList = null)
    {
        weaponInfoList.Sort(new Comparison<HiddenWeapon.HiddenWeaponInfo>(this.SortItem));
        if (weaponInfoList != null)
        {
            for (int i = 0; i < weaponInfoList.Count; i++)
            {
                hiddenWeaponRefineItemView item;
                if (i >= this.itemList.Count)
                {
                    item = Global.AddWidget<hiddenWeaponRefineItemView>(this.item_tf, this.hiddenWeaponRefineItem_pref);
                    this.itemList.Add(item);
                }
                else
                {
                    item = this.itemList[i];
                }
                item.SetInfo(weaponInfoList[i]);
                // After the first match, initNid holds that item's id, so later items with other
                // ids do not match again.
                if ((this.initNid < 0) || ((this.lastSelectItem == null) && (this.initNid == weaponInfoList[i].nId)))
                {
                    this.initNid = weaponInfoList[i].nId;
                    this.OnClickLeftItem(item);
                }
                for (int j = 0; j < this.mainItemList.Count; j++)
                {
                    if (weaponInfoList[i].nId == this.mainItemList[j].GetDb()._id)
                    {
                        this.mainItemList[j].SetInfo(weaponInfoList[i]);
                        break;
                    }
                }
            }
        }
        this.item_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Each child button is named by its tab uid. The 222601 button needs only its system to be
    /// open; the others also need canFree to be false. With no requested uid, every button is
    /// clicked in turn, so the last child ends up selected. Otherwise only the button matching
    /// initSystemUid is clicked.
    /// </summary>
    private void InitTypeBtn()
    {
        for (int i = 0; i < this.itemParent_tf.childCount; i++)
        {
            GameObject go = this.itemParent_tf.GetChild(i).gameObject;
            UIEventListener.Get(go).onClick = new UIEventListener.VoidDelegate(this.OnClickTypeBtn);
            int systemUid = int.Parse(go.name);
            bool isOpen = SystemOpenUtil.CheckUIDOpen(go.name);
            if (systemUid != 222601)
            {
                go.SetActive(!DataLibrary.HiddenWeaponSystemViewData.canFree && isOpen);
            }
            else
            {
                go.SetActive(isOpen);
            }
            if (this.initSystemUid < 0)
            {
                this.OnClickTypeBtn(go);
            }
            else if (this.initSystemUid == systemUid)
            {
                this.OnClickTypeBtn(go);
            }
        }
        this.itemParent_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Parses pubDB._suit_attr into viewData.suitAttriDic as suit type → suitNum → attribute key →
    /// value. "1;2_5;100|6;50#1;4_5;300" yields {1:{2:{5:100,6:50},4:{5:300}}}. The dictionary
    /// lives in the shared view data, so a later parse only adds missing keys, and the first value
    /// wins for a repeated attribute.
    /// </summary>
    private void InitSuitDic()
    {
        if (this.viewData.suitAttriDic == null)
        {
            this.viewData.suitAttriDic = new Dictionary<int, Dictionary<int, Dictionary<int, int>>>();
        }
        char[] separator = new char[] { '#' };
        foreach (string str in this.pubDB._suit_attr.Split(separator))
        {
            char[] chArray2 = new char[] { '_' };
            string[] strArray = str.Split(chArray2);
            char[] chArray3 = new char[] { ';' };
            string[] strArray2 = strArray[0].Split(chArray3);
            int key = int.Parse(strArray2[0]);
            int suitNum = int.Parse(strArray2[1]);
            if (!this.viewData.suitAttriDic.ContainsKey(key))
            {
                this.viewData.suitAttriDic.Add(key, new Dictionary<int, Dictionary<int, int>>());
            }
            if (!this.viewData.suitAttriDic[key].ContainsKey(suitNum))
            {
                this.viewData.suitAttriDic[key].Add(suitNum, new Dictionary<int, int>());
            }
            char[] chArray4 = new char[] { '|' };
            foreach (string attrText in strArray[1].Split(chArray4))
            {
                char[] chArray5 = new char[] { ';' };
                string[] strArray3 = attrText.Split(chArray5);
                int attrKey = int.Parse(strArray3[0]);
                int attrValue = int.Parse(strArray3[1]);
                if (!this.viewData.suitAttriDic[key][suitNum].ContainsKey(attrKey))
                {
                    this.viewData.suitAttriDic[key][suitNum].Add(attrKey, attrValue);
                }
            }
        }
    }

    /// <summary>
    /// Applies the same visibility rule as InitTypeBtn, rerun after open info or activation
    /// replies, without changing the selection.
    /// </summary>
    private void CheckBtnShowOrHide()
    {
        for (int i = 0; i < this.itemParent_tf.childCount; i++)
        {
            GameObject go = this.itemParent_tf.GetChild(i).gameObject;
            int systemUid = int.Parse(go.name);
            bool isActive = SystemOpenUtil.CheckUIDOpen(go.name);
            if (systemUid != 222601)
            {
                go.SetActive(!DataLibrary.HiddenWeaponSystemViewData.canFree && isActive);
            }
            else
            {
                go.SetActive(isActive);
            }
        }
        this.itemParent_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Each button's "redPoint" child follows RedPointTipsData for the uid in the button name.
    /// </summary>
    private void FRESH_RED_POINT(object param = null)
    {
        for (int i = 0; i < this.itemParent_tf.childCount; i++)
        {
            bool hasRedPoint = RedPointTipsData.HasRedPoint(int.Parse(this.itemParent_tf.GetChild(i).gameObject.name));
            this.itemParent_tf.GetChild(i).Find("redPoint").gameObject.SetActive(hasRedPoint);
        }
    }

    /// <summary>
    /// Strength tab for the selected weapon: the name coloured by quality, with "+level" only above
    /// level 0, then the base attributes with the gain at the next level, the super attributes, the
    /// cost, the full state and the success rate.
    /// </summary>
    private void SetStrengthUI()
    {
        int nLevel = this.lastSelectInfo.nLevel;
        this.strengthLv_lbl.text = Global.GetTip("BaoQiPanel_Tip_25", this.lastSelectInfo.nQualityLv);
        string str = "";
        if (nLevel > 0)
        {
            str = "+" + nLevel;
        }
        this.strengthName_lbl.text = ColorFormatHelper.GetHexColorByQuality(this.lastSelectInfo.nQuality, false, true) + this.lastSelectDB._name + str;
        this.strengPower_lbl.text = Global.GetTip("P_S_A_P_8", this.lastSelectInfo.nCe);
        this.strengthenNum_lbl.text = nLevel.ToString();
        int nextLevel = nLevel + 1;
        this.strengthNextNum_lbl.text = nextLevel.ToString();
        this.CreateStengthBaseAttri(this.strengthBaseAttri_tf, nextLevel);
        this.CreateRecastHighestAttri(this.strengthHightestAttri_tf, this.lastSelectInfo);
        this.CreateStrengthConsume();
        this.CheckStrengthFull();
        this.SetRate();
        this.strengthRp_go.SetActive(this.viewData.rpDic[this.lastSelectInfo.nId][this.selectUid]);
    }

    /// <summary>
    /// avata is the record's _model id. Nothing happens if Awake did not get a pooled model.
    /// Rotation is turned on once a model loads.
    /// </summary>
    private void SetModel(int avata)
    {
        if (this.ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = avata;
            param.systemUId = 2226;
            param.centerSprite = this.strengModel_spr;
            this.ui3DModel.SetRotateStatus(true);
            this.ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// Integer division drops the remainder: a table value of 755 shows as 75.
    /// </summary>
    private void SetRate()
    {
        int rate = this.pubDB._strengthen_rate[this.lastSelectInfo.nLevel]._value / 10;
        this.rate_lbl.text = Global.GetTip("G_E_P_D_1", rate);
    }

    /// <summary>
    /// Full once the next level reaches the number of '#' rows in _strengthen_consume. With 10
    /// rows, level 9 gives a next level of 10, so the next-level number and the cost hide and the
    /// full mark shows.
    /// </summary>
    private void CheckStrengthFull()
    {
        int nextLevel = this.lastSelectInfo.nLevel + 1;
        int length = this.lastSelectDB._strengthen_consume.Split(new char[] { '#' }).Length;
        bool isFull = nextLevel >= length;
        this.strengthNextNum_lbl.gameObject.SetActive(!isFull);
        this.strengthFull_go.SetActive(isFull);
        this.strengthConsum_go.SetActive(!isFull);
    }

    /// <summary>
    /// Cost row for the current level, each entry "type;count". Pooled item slots beyond the
    /// entries are hidden.
    /// </summary>
    private void CreateStrengthConsume()
    {
        string[] consumeInfo = this.GetConsumeInfo(this.lastSelectInfo.nLevel, this.lastSelectDB._strengthen_consume);
        for (int i = 0; i < consumeInfo.Length; i++)
        {
            char[] separator = new char[] { ';' };
            string[] strArray2 = consumeInfo[i].Split(separator);
            int type = int.Parse(strArray2[0]);
            int count = int.Parse(strArray2[1]);
            this.CreateConsumeItem(type, count, this.strengthItem_tf, i);
        }
        for (int j = consumeInfo.Length; j < this.strengthItem_tf.childCount; j++)
        {
            this.strengthItem_tf.GetChild(j).gameObject.AFHide();
        }
        this.strengthItem_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Rows come from the _base_attr row for the current quality (nQuality - 1), scaled by the
    /// current level bonus, so a base of 1000 at rate 0.15 shows 1150. Keys of 0 or below are
    /// skipped, and nothing is redrawn if the quality has no row. rateNum is also refreshed here.
    /// </summary>
    private void CreateStengthBaseAttri(Transform parent, int nextLv = -1)
    {
        Dictionary<int, int[]> dictionary = new Dictionary<int, int[]>();
        int index = this.lastSelectInfo.nLevel;
        int nQuality = this.lastSelectInfo.nQuality;
        string[] consumeInfo = this.GetConsumeInfo(nQuality - 1, this.lastSelectDB._base_attr);
        if (consumeInfo != null)
        {
            this.rateNum = ((float) this.pubDB._strengthen_add_attr[index]._value) / 10000f;
            float nextRateNum = 0f;
            int curValue = 0;
            if ((nextLv > 0) && (nextLv < this.pubDB._strengthen_add_attr.Length))
            {
                nextRateNum = ((float) this.pubDB._strengthen_add_attr[nextLv]._value) / 10000f;
            }
            for (int i = 0; i < consumeInfo.Length; i++)
            {
                char[] separator = new char[] { ';' };
                string[] strArray2 = consumeInfo[i].Split(separator);
                if (strArray2.Length > 1)
                {
                    int key = int.Parse(strArray2[0]);
                    if (key > 0)
                    {
                        int baseValue = int.Parse(strArray2[1]);
                        int levelValue = (int) (baseValue * (1f + this.rateNum));
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, new int[2]);
                        }
                        if (nextLv > 0)
                        {
                            // Gain at the next level is the next-level value minus the current
                            // value. Base 1000 at next rate 0.20 gives 1200 − 1150 = 50. It stays
                            // 0 when nextLv is past the bonus table, because nextRateNum is then 0 and
                            // the result is not positive. curValue is not reset per attribute, so
                            // it only means something when nextLv > 0.
                            curValue = ((int) (baseValue * (1f + nextRateNum))) - levelValue;
                        }
                        dictionary[key][0] = levelValue;
                        dictionary[key][1] = curValue;
                    }
                }
            }
            int childIndex = 0;
            foreach (KeyValuePair<int, int[]> pair in dictionary)
            {
                hiddenWeaponAttriItemView item;
                if (childIndex < parent.childCount)
                {
                    item = parent.GetChild(childIndex).GetComponent<hiddenWeaponAttriItemView>();
                    item.gameObject.AFShow();
                }
                else
                {
                    item = Global.AddWidget<hiddenWeaponAttriItemView>(parent, this.hiddenWeaponAttriItem_pref);
                }
                item.SetUI(pair.Key, pair.Value[0], pair.Value[1]);
                childIndex++;
            }
            for (int j = childIndex; j < parent.childCount; j++)
            {
                parent.GetChild(j).gameObject.AFHide();
            }
            parent.GetComponent<UIGrid>().Reposition();
        }
    }

    /// <summary>
    /// Shows the row for the current quality, or, when nextQuality is given, the row for that
    /// quality. In that case each entry also gets a gain of preview minus current: a current 1000
    /// and a preview 1300 give +300. A key found only in the current row gets 0 minus its value.
    /// With -1, every gain is 0.
    /// </summary>
    private void CreateRecastBaseAttri(Transform parent, int nextQuality = -1)
    {
        Dictionary<int, int[]> dictionary = new Dictionary<int, int[]>();
        int index = this.lastSelectInfo.nQuality - 1;
        string[] consumeInfo = this.GetConsumeInfo(index, this.lastSelectDB._base_attr);
        if (nextQuality > 0)
        {
            consumeInfo = this.GetConsumeInfo(nextQuality - 1, this.lastSelectDB._base_attr);
        }
        string[] strArray2 = null;
        if (consumeInfo != null)
        {
            for (int i = 0; i < consumeInfo.Length; i++)
            {
                char[] separator = new char[] { ';' };
                string[] strArray3 = consumeInfo[i].Split(separator);
                if (strArray3.Length > 1)
                {
                    int key = int.Parse(strArray3[0]);
                    int baseValue = int.Parse(strArray3[1]);
                    if (key > 0)
                    {
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, new int[2]);
                        }
                        dictionary[key][0] = baseValue;
                        dictionary[key][1] = 0;
                    }
                }
            }
            if (nextQuality > 0)
            {
                strArray2 = this.GetConsumeInfo(index, this.lastSelectDB._base_attr);
                if (strArray2 != null)
                {
                    for (int j = 0; j < strArray2.Length; j++)
                    {
                        char[] chArray2 = new char[] { ';' };
                        string[] strArray4 = strArray2[j].Split(chArray2);
                        if (strArray4.Length > 1)
                        {
                            int attrKey = int.Parse(strArray4[0]);
                            if (!dictionary.ContainsKey(attrKey))
                            {
                                dictionary.Add(attrKey, new int[2]);
                                dictionary[attrKey][0] = 0;
                            }
                            int currentValue = int.Parse(strArray4[1]);
                            int gain = dictionary[attrKey][0] - currentValue;
                            dictionary[attrKey][1] = gain;
                        }
                    }
                }
            }
            int childIndex = 0;
            foreach (KeyValuePair<int, int[]> pair in dictionary)
            {
                hiddenWeaponAttriItemView item;
                if (childIndex < parent.childCount)
                {
                    item = parent.GetChild(childIndex).GetComponent<hiddenWeaponAttriItemView>();
                    item.gameObject.AFShow();
                }
                else
                {
                    item = Global.AddWidget<hiddenWeaponAttriItemView>(parent, this.hiddenWeaponAttriItem_pref);
                }
                item.SetUI(pair.Key, pair.Value[0], pair.Value[1]);
                childIndex++;
            }
            for (int k = childIndex; k < parent.childCount; k++)
            {
                parent.GetChild(k).gameObject.AFHide();
            }
            parent.GetComponent<UIGrid>().Reposition();
        }
    }

    /// <summary>
    /// Draws one row per attribute inside every super attribute node. The node's record is looked
    /// up by nId*100 + nPos, so weapon 12 at position 3 uses record 1203. Nodes below their
    /// _active_level show in grey with the lock tip appended. Both scroll views are reset whichever
    /// parent is drawn.
    /// </summary>
    private void CreateRecastHighestAttri(Transform parent, HiddenWeapon.HiddenWeaponInfo Info)
    {
        int index = 0;
        for (int i = 0; i < Info.superAttrNode.Count; i++)
        {
            HiddenWeapon.superAttr attr = Info.superAttrNode[i];
            hiddenWeapon_superAttrDB jdb = JsonDB.Get_hiddenWeapon_superAttrDB((Info.nId * 100) + attr.nPos);
            string baseColor = "[87898F]";
            string nameColor = baseColor;
            string valueColor = baseColor;
            string lockTip = Global.GetTip("HWlimit_Tip1", jdb._active_level);
            if (Info.nLevel >= jdb._active_level)
            {
                baseColor = "[FFFFFF]";
                nameColor = "[705446]";
                valueColor = "[367B3A]";
                lockTip = "";
            }
            for (int j = 0; j < Info.superAttrNode[i].attrNode.Count; j++)
            {
                int key = Info.superAttrNode[i].attrNode[j].key;
                long value = Info.superAttrNode[i].attrNode[j].value;
                string dBAttriTypeName = Global.GetDBAttriTypeName(key, false);
                string attributeNum = Global.GetAttributeNum(key, value, false, 2);
                string attrText = baseColor + nameColor + dBAttriTypeName + "[-]" + valueColor + " +" + attributeNum + "[-]" + lockTip;
                hiddenWeaponAttriItemView item;
                if (index < parent.childCount)
                {
                    item = parent.GetChild(index).GetComponent<hiddenWeaponAttriItemView>();
                    item.gameObject.AFShow();
                }
                else
                {
                    item = Global.AddWidget<hiddenWeaponAttriItemView>(parent, this.hiddenWeaponAttriItem_pref);
                }
                item.SetUI(attrText);
                index++;
            }
        }
        for (int k = index; k < parent.childCount; k++)
        {
            parent.GetChild(k).gameObject.AFHide();
        }
        parent.GetComponent<UIGrid>().Reposition();
        this.nowHigh_sv.ResetPosition();
        this.recastHigh_sv.ResetPosition();
    }

    /// <summary>
    /// The name colour comes from the selected info's quality; the power comes from the given info.
    /// </summary>
    private void SetNowRecastPowerAndName(HiddenWeapon.HiddenWeaponInfo info)
    {
        this.nowPower_lbl.text = Global.GetTip("P_S_A_P_8", info.nCe);
        this.nowName_lbl.text = ColorFormatHelper.GetHexColorByQuality(this.lastSelectInfo.nQuality, false, true) + Global.GetTip("BaoQiPanel_Tip_25", info.nQualityLv) + this.lastSelectDB._name;
    }

    /// <summary>
    /// Compares the preview power with the selected weapon's power. A rise uses the first arrow
    /// sprite and lights changeRp_go, a fall uses the second sprite, and equal power hides the
    /// arrow. ChangeClick reads changeRp_go to decide whether to ask for confirmation.
    /// </summary>
    private void SetRecastPowerAndName(HiddenWeapon.HiddenWeaponInfo info)
    {
        this.recastPower_lbl.text = Global.GetTip("P_S_A_P_8", info.nCe);
        this.recastName_lbl.text = ColorFormatHelper.GetHexColorByQuality(info.nQuality, false, true) + Global.GetTip("BaoQiPanel_Tip_25", info.nQualityLv) + this.lastSelectDB._name;
        long ceChange = info.nCe - this.lastSelectInfo.nCe;
        if (ceChange > 0L)
        {
            this.recastArrow_spr.spriteName = "img_jiantou3";
        }
        else
        {
            this.recastArrow_spr.spriteName = "img_jiantou4";
        }
        this.recastArrow_spr.gameObject.SetActive(ceChange != 0L);
        this.changeRp_go.SetActive(ceChange > 0L);
    }

    /// <summary>
    /// The recast cost comes from the record's key/value array rather than from a '#' string. Extra
    /// pooled slots are hidden.
    /// </summary>
    private void CreateRecastConsume()
    {
        for (int i = 0; i < this.lastSelectDB._recast_consume.Length; i++)
        {
            int key = this.lastSelectDB._recast_consume[i]._key;
            int count = this.lastSelectDB._recast_consume[i]._value;
            this.CreateConsumeItem(key, count, this.recastItem_tf, i);
        }
        for (int j = this.lastSelectDB._recast_consume.Length; j < this.recastItem_tf.childCount; j++)
        {
            this.recastItem_tf.GetChild(j).gameObject.AFHide();
        }
        this.recastItem_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Redraws the current column, super attributes, name, cost and red point from lastSelectInfo.
    /// The preview column is left to Result_Recast.
    /// </summary>
    private void SetRecastUI()
    {
        this.CreateRecastBaseAttri(this.nowBaseAttri_tf, -1);
        this.CreateRecastHighestAttri(this.highestAttri_tf, this.lastSelectInfo);
        this.SetNowRecastPowerAndName(this.lastSelectInfo);
        this.CreateRecastConsume();
        this.recastRp_go.SetActive(this.viewData.rpDic[this.lastSelectInfo.nId][this.selectUid]);
    }

    /// <summary>
    /// Order matters here: InitRefineSuitAttri must fill suitAttriGoDic before CreateSuitAttri
    /// shows or hides its rows.
    /// </summary>
    private void SetRefineUI()
    {
        this.SetRefineSuitType();
        this.InitRefineSuitAttri();
        this.CreateRefineBaseAttri();
        this.SetSuitBar();
        this.SetRefineConsume();
        this.CreateSuitAttri();
        this.InitTagItem();
    }

    /// <summary>
    /// Suit type 0 means none yet, so the none view and the default name show instead of the tag.
    /// </summary>
    private void SetRefineSuitType()
    {
        if (this.lastSelectInfo.nSuitType == 0)
        {
            this.none_go.AFShow();
            this.tag_spr.gameObject.AFHide();
            this.mainSuitTypeName_lbl.text = Global.GetTip("R_P_10");
        }
        else
        {
            this.tag_spr.spriteName = this.viewData.GetSuitTypeBig(this.lastSelectInfo.nSuitType);
            this.mainSuitTypeName_lbl.text = Global.GetTip("HW_SuitTypeName_" + this.lastSelectInfo.nSuitType);
            this.none_go.AFHide();
            this.tag_spr.gameObject.AFShow();
        }
    }

    /// <summary>
    /// Creates one suit row per suit type, only on the first call. Later calls just reposition the
    /// table.
    /// </summary>
    private void InitRefineSuitAttri()
    {
        int count = 0;
        if (this.suitAttriGoDic.Count == 0)
        {
            foreach (KeyValuePair<int, Dictionary<int, Dictionary<int, int>>> pair in this.viewData.suitAttriDic)
            {
                refineSuitItemView item = Global.AddWidget<refineSuitItemView>(this.refineAttriTb_tb.transform, this.refineSuitItem_pref);
                this.suitAttriGoDic.Add(pair.Key, item);
                item.SetInfo(pair.Key, pair.Value);
                count++;
            }
        }
        this.refineAttriTb_tb.Reposition();
    }

    /// <summary>
    /// While the flag holds, sends one refine request per tick, storing nSuitLv first for the
    /// level-up check. The loop ends when Result_Refine clears the flag or when a click stops the
    /// coroutine.
    /// </summary>
    private IEnumerator AutoRefine()
    {
        while (this._AutoRefine)
        {
            this.nSuitLv = this.lastSelectInfo.nSuitLv;
            this.viewData.Send_Refine(1, this.lastSelectInfo.nId, this.nAutoBuy);
            yield return WaitForSecondsCache.WaitForSeconds_05;
        }
    }

    /// <summary>
    /// With a suit type, every slot shows that type. With none, slot i shows type i+1, so three
    /// slots show 1, 2 and 3.
    /// </summary>
    private void InitTagItem()
    {
        for (int i = 0; i < this.tagItem_tf.childCount; i++)
        {
            int index = this.lastSelectInfo.nSuitType;
            if (index == 0)
            {
                index = i + 1;
            }
            if (i < this.tagItem_tf.childCount)
            {
                this.tagItem_tf.GetChild(i).GetComponent<UISprite>().spriteName = this.viewData.GetSuitTypeBig(index);
            }
        }
    }

    /// <summary>
    /// str is the '|' list of rolled suit types from the reply, and each value is drawn into its
    /// slot. allSame compares the raw strings with the first one: "2|2|2" returns true and sets
    /// changeSuitType to 2, while "2|3|2" returns false. Every part must parse as an int.
    /// </summary>
    private bool CheckRefineCanChange(string str)
    {
        char[] separator = new char[] { '|' };
        string[] strArray = str.Split(separator);
        bool allSame = true;
        string a = strArray[0];
        for (int i = 0; i < strArray.Length; i++)
        {
            int index = int.Parse(strArray[i]);
            if (allSame)
            {
                allSame = string.Equals(a, strArray[i]);
            }
            if (i < this.tagItem_tf.childCount)
            {
                this.tagItem_tf.GetChild(i).GetComponent<UISprite>().spriteName = this.viewData.GetSuitTypeBig(index);
            }
        }
        if (allSame)
        {
            this.changeSuitType = int.Parse(a);
        }
        return allSame;
    }

    private void StopAnim(GameObject obj)
    {
        obj.AFHide();
    }

    /// <summary>
    /// Tween callback from SetAddAnim that hides the "+exp" label.
    /// </summary>
    private void Finish()
    {
        this.StopAnim(this.addBarValue_lbl.gameObject);
    }

    /// <summary>
    /// Acts only on an all-same roll. If the weapon already has a different suit type, the change
    /// popup opens with the id, the rolled type and the current type; the same type does nothing. A
    /// weapon without a suit type sends refine type 2 at once, and its reply sets the type in
    /// Result_Refine.
    /// </summary>
    private void CheckPopUp(bool isSame)
    {
        if (isSame)
        {
            if (this.lastSelectInfo.nSuitType > 0)
            {
                if (this.changeSuitType != this.lastSelectInfo.nSuitType)
                {
                    UIManager.GetInstance().Open("changesuitpopuppanel", null, 0, null, delegate (GameObject go, object parame) {
                        if (go != null)
                        {
                            go.GetComponent<changeSuitPopUpPanelView>().SetTagInfo(this.lastSelectInfo.nId, this.changeSuitType, this.lastSelectInfo.nSuitType);
                        }
                    }, false, UIManager.UILayerType.Default);
                }
            }
            else
            {
                ModelManager.Instance.Get<DataLibrary.HiddenWeaponSystemViewData>().Send_Refine(2, this.lastSelectInfo.nId, 0);
            }
        }
    }

    /// <summary>
    /// Quenching attribute rows for the current suit level and, below the last row, for the next
    /// level. Each key shows its current value and the change, next minus current, so 200 now and
    /// 260 next show +60. With no attributes, the name gets the none tip. Rows are pooled in
    /// refineBaseAttriList.
    /// </summary>
    private void CreateRefineBaseAttri()
    {
        int nSuitLv = this.lastSelectInfo.nSuitLv;
        string str = "";
        if (nSuitLv > 0)
        {
            str = "Lv." + nSuitLv;
        }
        this.refineName_lbl.text = Global.GetTip("P&H_W_A_P&2") + str;
        string[] consumeInfo = this.GetConsumeInfo(this.lastSelectInfo.nSuitLv, this.lastSelectDB._quenching_attr);
        char[] separator = new char[] { '#' };
        string[] strArray2 = this.lastSelectDB._quenching_attr.Split(separator);
        string[] strArray3 = null;
        // A next row exists only while nSuitLv is below the last row index; with 5 rows, levels 0
        // to 3 read a next row.
        if (this.lastSelectInfo.nSuitLv < (strArray2.Length - 1))
        {
            int nextLevel = this.lastSelectInfo.nSuitLv + 1;
            strArray3 = this.GetConsumeInfo(nextLevel, this.lastSelectDB._quenching_attr);
        }
        Dictionary<int, int[]> dictionary = new Dictionary<int, int[]>();
        for (int i = 0; i < consumeInfo.Length; i++)
        {
            char[] chArray3 = new char[] { ';' };
            string[] strArray4 = consumeInfo[i].Split(chArray3);
            if (strArray4.Length > 1)
            {
                int key = int.Parse(strArray4[0]);
                if (key > 0)
                {
                    int baseValue = int.Parse(strArray4[1]);
                    if (!dictionary.ContainsKey(key))
                    {
                        dictionary.Add(key, new int[2]);
                    }
                    dictionary[key][0] = baseValue;
                    dictionary[key][1] = 0;
                }
            }
        }
        if (strArray3 != null)
        {
            for (int j = 0; j < strArray3.Length; j++)
            {
                char[] chArray4 = new char[] { ';' };
                string[] strArray5 = strArray3[j].Split(chArray4);
                if (strArray5.Length > 1)
                {
                    int attrKey = int.Parse(strArray5[0]);
                    int nextValue = int.Parse(strArray5[1]);
                    if (!dictionary.ContainsKey(attrKey))
                    {
                        dictionary.Add(attrKey, new int[2]);
                        dictionary[attrKey][0] = 0;
                    }
                    dictionary[attrKey][1] = nextValue;
                }
            }
        }
        int itemIndex = 0;
        foreach (KeyValuePair<int, int[]> pair in dictionary)
        {
            lightWeaponAttriItemView item;
            if (itemIndex < this.refineBaseAttriList.Count)
            {
                item = this.refineBaseAttriList[itemIndex];
                item.gameObject.AFShow();
            }
            else
            {
                item = Global.AddWidget<lightWeaponAttriItemView>(this.refineBaseAttri_tf, this.lightWeaponAttriItem_pref);
                this.refineBaseAttriList.Add(item);
            }
            int change = pair.Value[1] - pair.Value[0];
            item.SetUI(pair.Key, pair.Value[0], change, 0L, false);
            itemIndex++;
        }
        for (int k = itemIndex; k < this.refineBaseAttri_tf.childCount; k++)
        {
            this.refineBaseAttri_tf.GetChild(k).gameObject.AFHide();
        }
        if (dictionary.Count == 0)
        {
            this.refineName_lbl.text = Global.GetTip("P&H_W_A_P&2") + "  " + Global.GetTip("T_P_D_11723");
        }
        this.refineBaseAttri_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Slot animation for a manual refine. It hides the tag slots, loops anim_tf between y 33 and
    /// -160 at x -130 with a 0.4 s tween, and waits the cached delay. It then restores the slots,
    /// clears playingAnim and runs CheckPopUp.
    /// </summary>
    private IEnumerator SetRefineAnim(bool isSame)
    {
        this.tagItem_tf.gameObject.AFHide();
        this.tag_go.AFShow();
        if (this.tp == null)
        {
            this.tp = UITweener.Begin<TweenPosition>(this.anim_tf.gameObject, 0.4f, 0f);
            this.tp.from = new Vector3(-130f, 33f, 0f);
            this.tp.to = new Vector3(-130f, -160f, 0f);
            this.tp.style = UITweener.Style.Loop;
        }
        else
        {
            this.tp.ResetToBeginning();
        }
        yield return WaitForSecondsCache.WaitForSeconds_2;
        this.playingAnim = false;
        print("endAinm---------------->");
        this.tagItem_tf.gameObject.AFShow();
        this.tag_go.AFHide();
        this.CheckPopUp(isSame);
    }

    /// <summary>
    /// With a suit type, only that type's row shows, and its active state is refreshed from typeDic
    /// when the type is known. With none, all rows show.
    /// </summary>
    private void CreateSuitAttri()
    {
        if (this.lastSelectInfo.nSuitType > 0)
        {
            foreach (KeyValuePair<int, refineSuitItemView> pair in this.suitAttriGoDic)
            {
                if (pair.Key == this.lastSelectInfo.nSuitType)
                {
                    pair.Value.gameObject.AFShow();
                    if (this.viewData.typeDic.ContainsKey(this.lastSelectInfo.nSuitType))
                    {
                        pair.Value.RefreshActive(this.viewData.typeDic[this.lastSelectInfo.nSuitType]);
                    }
                }
                else
                {
                    pair.Value.gameObject.AFHide();
                }
            }
        }
        else
        {
            foreach (KeyValuePair<int, refineSuitItemView> pair2 in this.suitAttriGoDic)
            {
                pair2.Value.gameObject.AFShow();
            }
        }
        this.refineAttriTb_tb.Reposition();
        this.refineAttri_sv.ResetPosition();
    }

    /// <summary>
    /// The bar fill is exp over the level's requirement: 30 of 120 gives 0.25 and the text
    /// "30/120". Past the last table entry, the last requirement is used and the bar shows full.
    /// </summary>
    private void SetSuitBar()
    {
        int exp = this.lastSelectInfo.nSuitExp;
        this.lastExp = exp;
        int suitLevel = this.lastSelectInfo.nSuitLv;
        int levelExp = 0;
        if (suitLevel < this.pubDB._suit_level_exp.Length)
        {
            levelExp = this.pubDB._suit_level_exp[suitLevel]._value;
        }
        else
        {
            levelExp = this.pubDB._suit_level_exp[this.pubDB._suit_level_exp.Length - 1]._value;
            exp = levelExp;
        }
        float progress = exp / ((float) levelExp);
        this.refineBar_spr.fillAmount = progress;
        this.refineLv_lbl.text = "Lv." + suitLevel;
        this.barValue_lbl.text = exp + "/" + levelExp;
    }

    /// <summary>
    /// Floats the "+exp" label from y 16 to y 27 over 0.5 s, keeping its x; Finish hides it at the
    /// end.
    /// </summary>
    private void SetAddAnim()
    {
        this.addBarValue_lbl.gameObject.AFShow();
        TweenPosition position = UITweener.Begin<TweenPosition>(this.addBarValue_lbl.gameObject, 0.5f, 0f);
        float x = this.addBarValue_lbl.transform.localPosition.x;
        position.from = new Vector3(x, 16f, 0f);
        position.to = new Vector3(x, 27f, 0f);
        position.AddOnFinished(new EventDelegate.Callback(this.Finish));
        position.ResetToBeginning();
        position.PlayForward();
    }

    /// <summary>
    /// Level rows are separated by '#' and look like "prefix_a|b|c". The prefix before '_' is
    /// dropped and the '|' parts are returned, so "1_5;100|6;20#2_5;150" at lv 1 gives ["5;150"]. A
    /// level past the last row returns null.
    /// </summary>
    private string[] GetConsumeInfo(int lv, string str)
    {
        char[] separator = new char[] { '#' };
        string[] strArray = str.Split(separator);
        if (lv >= strArray.Length)
        {
            return null;
        }
        char[] chArray2 = new char[] { '_' };
        string[] strArray2 = strArray[lv].Split(chArray2);
        char[] chArray3 = new char[] { '|' };
        return strArray2[1].Split(chArray3);
    }

    /// <summary>
    /// Refine cost for the current suit level, in the same "type;count" layout as the strength
    /// cost.
    /// </summary>
    private void SetRefineConsume()
    {
        string[] consumeInfo = this.GetConsumeInfo(this.lastSelectInfo.nSuitLv, this.lastSelectDB._quenching_consume);
        for (int i = 0; i < consumeInfo.Length; i++)
        {
            char[] separator = new char[] { ';' };
            string[] strArray2 = consumeInfo[i].Split(separator);
            int type = int.Parse(strArray2[0]);
            int count = int.Parse(strArray2[1]);
            this.CreateConsumeItem(type, count, this.refineItem_tf, i);
        }
        for (int j = consumeInfo.Length; j < this.refineItem_tf.childCount; j++)
        {
            this.refineItem_tf.GetChild(j).gameObject.AFHide();
        }
        this.refineItem_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Reuses the slot at index when the parent already has one; otherwise creates a new item under
    /// the parent. Callers fill indexes in order, so the new item lands at that index.
    /// </summary>
    private void CreateConsumeItem(int type, int num, Transform parent, int index)
    {
        UtilItemParam param = new UtilItemParam();
        param.mParent = parent;
        param.mTypeID = type;
        param.mZipNum = num;
        param.ShowNumInBag = true;
        param.freshNum = true;
        if (parent.childCount <= index)
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }
        else
        {
            parent.GetChild(index).GetComponent<PubItemView>().Create(param);
            parent.GetChild(index).gameObject.AFShow();
        }
    }

    /// <summary>
    /// The single selection sprite moves under the clicked button, and only the previous and the
    /// new labels change colour.
    /// </summary>
    private void SetClickBtnUI(GameObject go)
    {
        this.selectTypeBtn_tf.SetParent(go.transform);
        TransformExpand.AFSetXY(this.selectTypeBtn_tf, 0f, -3f);
        this.selectTypeBtn_tf.GetComponent<UISprite>().MakePixelPerfect();
        if (this.lastSelectTypeLbl != null)
        {
            this.lastSelectTypeLbl.color = this.unSelectBtnLblColor;
        }
        UILabel component = go.transform.Find("btnLbl").GetComponent<UILabel>();
        this.lastSelectTypeLbl = component;
        this.lastSelectTypeLbl.color = this.selectBtnLblColor;
    }

    /// <summary>
    /// Wires each button to its click handler, once, in Awake.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(this.strength_go).onClick = new UIEventListener.VoidDelegate(this.StrengthClick);
        UIEventListener.Get(this.strengthHelp_go).onClick = new UIEventListener.VoidDelegate(this.StrengthHelpClick);
        UIEventListener.Get(this.recastHelp_go).onClick = new UIEventListener.VoidDelegate(this.RecastHelpClick);
        UIEventListener.Get(this.change_go).onClick = new UIEventListener.VoidDelegate(this.ChangeClick);
        UIEventListener.Get(this.recast_go).onClick = new UIEventListener.VoidDelegate(this.RecastClick);
        UIEventListener.Get(this.refineHelp_go).onClick = new UIEventListener.VoidDelegate(this.RefineHelpClick);
        UIEventListener.Get(this.cancel_go).onClick = new UIEventListener.VoidDelegate(this.CancelClick);
        UIEventListener.Get(this.refine_go).onClick = new UIEventListener.VoidDelegate(this.RefineClick);
        UIEventListener.Get(this.oneKeyRefine_go).onClick = new UIEventListener.VoidDelegate(this.OneKeyRefineClick);
        UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
        UIEventListener.Get(this.strengGou_go).onClick = new UIEventListener.VoidDelegate(this.StrengGouClick);
        UIEventListener.Get(this.refineGou_go).onClick = new UIEventListener.VoidDelegate(this.RefineGouClick);
        UIEventListener.Get(this.dazao_go).onClick = new UIEventListener.VoidDelegate(this.DazaoClick);
        UIEventListener.Get(this.attrShow_go).onClick = new UIEventListener.VoidDelegate(this.AttrShowClick);
        UIEventListener.Get(this.closeAttrPanel_go).onClick = new UIEventListener.VoidDelegate(this.CloseAttrPanelClick);
    }

    /// <summary>
    /// Server replies and panel events arrive by name through MsgDispatch. RemoveListeners
    /// unregisters the same ten handlers.
    /// </summary>
    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("HiddenWeapon_OpenInfo", new Action<object>(this.UpdateOpenInfo));
        AllaNor.MsgDispatch.AddListener("HiddenWeapon_Active", new Action<object>(this.Result_Active));
        AllaNor.MsgDispatch.AddListener("HiddenWeapon_Recast", new Action<object>(this.Result_Recast));
        AllaNor.MsgDispatch.AddListener("HiddenWeapon_Strengthen", new Action<object>(this.Result_Strength));
        AllaNor.MsgDispatch.AddListener("HiddenWeapon_Refine", new Action<object>(this.Result_Refine));
        AllaNor.MsgDispatch.AddListener("HiddenWeapon_ClickLeftItem", new Action<object>(this.OnClickLeftItem));
        AllaNor.MsgDispatch.AddListener("HiddenWeapon_ClickJump", new Action<object>(this.OnClickJump));
        AllaNor.MsgDispatch.AddListener("HiddenWeapon_ClickItem", new Action<object>(this.OnClickItem));
        AllaNor.MsgDispatch.AddListener(1000003, new Action<object>(this.Process_Item_Change));
        AllaNor.MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.FRESH_RED_POINT));
    }

    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(1000003, new Action<object>(this.Process_Item_Change));
        AllaNor.MsgDispatch.RemoveListener("HiddenWeapon_OpenInfo", new Action<object>(this.UpdateOpenInfo));
        AllaNor.MsgDispatch.RemoveListener("HiddenWeapon_Active", new Action<object>(this.Result_Active));
        AllaNor.MsgDispatch.RemoveListener("HiddenWeapon_Recast", new Action<object>(this.Result_Recast));
        AllaNor.MsgDispatch.RemoveListener("HiddenWeapon_Strengthen", new Action<object>(this.Result_Strength));
        AllaNor.MsgDispatch.RemoveListener("HiddenWeapon_Refine", new Action<object>(this.Result_Refine));
        AllaNor.MsgDispatch.RemoveListener("HiddenWeapon_ClickLeftItem", new Action<object>(this.OnClickLeftItem));
        AllaNor.MsgDispatch.RemoveListener("HiddenWeapon_ClickJump", new Action<object>(this.OnClickJump));
        AllaNor.MsgDispatch.RemoveListener("HiddenWeapon_ClickItem", new Action<object>(this.OnClickItem));
        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.FRESH_RED_POINT));
    }

    /// <summary>
    /// Sets up the model, the config and the shared view data before any handler can run.
    /// InitSuitDic has to run here because the refine tab reads suitAttriDic.
    /// </summary>
    private void Awake()
    {
        this.ui3DModel = UI3DModelMgr.Pool(this.strengModel_spr.gameObject);
        this.ui3DModel.SetRotateStatus(false);
        this.pubDB = JsonDB.Get_hiddenWeapon_publicDB(1);
        this.viewData = ModelManager.Instance.Get<DataLibrary.HiddenWeaponSystemViewData>();
        this.InitSuitDic();
        this.AddUIListeners();
        this.AddListeners();
    }

    /// <summary>
    /// Tab selection happens here, after Awake has registered the handlers that answer the
    /// resulting open info request.
    /// </summary>
    private void Start()
    {
        this.InitTypeBtn();
        this.FRESH_RED_POINT(null);
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public void CloseAttrPanelClick(GameObject go)
    {
        this.attrPanel_go.AFHide();
    }

    public void AttrShowClick(GameObject go)
    {
        this.attrPanel_go.AFShow();
    }

    /// <summary>
    /// Opens the detail panel with the info for an active centre item, or the inactive panel with
    /// the record otherwise.
    /// </summary>
    public void DazaoClick(GameObject go)
    {
        if ((this.selectIndex >= 0) && (this.selectIndex < this.mainItemList.Count))
        {
            hiddenWeaponItemView view = this.mainItemList[this.selectIndex];
            if (view.GetInfo() != null)
            {
                UIManager.GetInstance().Open("hiddenweaponattripanel", view.GetInfo(), 0, null, null, false, UIManager.UILayerType.Default);
            }
            else
            {
                UIManager.GetInstance().Open("unactivehiddenweaponpanel", view.GetDb(), 0, null, null, false, UIManager.UILayerType.Default);
            }
        }
    }

    /// <summary>
    /// Toggles the checkmark and mirrors it into nAutoBuy, which the next strength request sends.
    /// </summary>
    public void StrengGouClick(GameObject go)
    {
        this.strengGouSpr_go.SetActive(!this.strengGouSpr_go.activeSelf);
        if (this.strengGouSpr_go.activeSelf)
        {
            this.nAutoBuy = 1;
        }
        else
        {
            this.nAutoBuy = 0;
        }
    }

    /// <summary>
    /// Same toggle for refine. The shared nAutoBuy goes out with every refine request, auto ones
    /// included.
    /// </summary>
    public void RefineGouClick(GameObject go)
    {
        this.refineGouSpr_go.SetActive(!this.refineGouSpr_go.activeSelf);
        if (this.refineGouSpr_go.activeSelf)
        {
            this.nAutoBuy = 1;
        }
        else
        {
            this.nAutoBuy = 0;
        }
    }

    /// <summary>
    /// Uses the same guard as item clicks. The selection look updates on every click, but the panel
    /// switch, the redraw and the open info request (main uids only) run only when the uid changes.
    /// </summary>
    private void OnClickTypeBtn(GameObject go)
    {
        if (this.playingAnim || (this._AutoRefine && this.cancel_go.activeInHierarchy))
        {
            Global.Alert(Global.GetTip("HW_Refine_Tip"), false, new object[0]);
        }
        else
        {
            this.PlaySound();
            this.SetClickBtnUI(go);
            int systemUid = int.Parse(go.name);
            if (this.selectUid != systemUid)
            {
                this.OnClickTypeItemUI(systemUid);
                this.SendMsg();
                if ((this.selectUid == 2226) || (this.selectUid == 222601))
                {
                    this.viewData.Send_OpenInfo();
                }
                this.RefreshRp();
            }
        }
    }

    /// <summary>
    /// The reply arrives in Result_Strength.
    /// </summary>
    public void StrengthClick(GameObject go)
    {
        this.PlaySound();
        this.viewData.Send_Strengthen(this.lastSelectInfo.nId, this.nAutoBuy);
    }

    public void StrengthHelpClick(GameObject go)
    {
        this.PlaySound();
        Global.ShowHelp(290);
    }

    public void RecastHelpClick(GameObject go)
    {
        this.PlaySound();
        Global.ShowHelp(0x123);
    }

    /// <summary>
    /// Applies the preview with recast type 3. If the preview raises power it is sent at once;
    /// otherwise a confirm window sends it from its right button.
    /// </summary>
    public void ChangeClick(GameObject go)
    {
        this.PlaySound();
        if (this.changeRp_go.activeSelf)
        {
            this.viewData.Send_Recast(3, this.lastSelectInfo.nId);
        }
        else
        {
            TipParam param = new TipParam();
            param.LButtonFont = Global.GetTip("C_cancel2");
            param.Text = Global.GetTip("HWRecast_Change_Tip");
            param.RButtonFont = Global.GetTip("Sure_tip2");
            param.RCallBack = delegate {
                this.viewData.Send_Recast(3, this.lastSelectInfo.nId);
            };
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, true);
        }
    }

    /// <summary>
    /// Type 2 asks for a new preview, which Result_Recast draws.
    /// </summary>
    public void RecastClick(GameObject go)
    {
        this.PlaySound();
        this.viewData.Send_Recast(2, this.lastSelectInfo.nId);
    }

    public void RefineHelpClick(GameObject go)
    {
        Global.ShowHelp(0x124);
    }

    /// <summary>
    /// Stops the loop and swaps the buttons back but leaves the flag set. The guards also need
    /// cancel_go to be visible, so they let clicks through at once, and Result_Refine clears the
    /// flag on its next failure or non-suit reply.
    /// </summary>
    public void CancelClick(GameObject go)
    {
        this.PlaySound();
        this.cancel_go.AFHide();
        this.oneKeyRefine_go.AFShow();
        if (this.refineCo != null)
        {
            base.StopCoroutine(this.refineCo);
        }
    }

    /// <summary>
    /// Single refine: stores nSuitLv, sends one request and turns auto off, which also restores the
    /// buttons.
    /// </summary>
    public void RefineClick(GameObject go)
    {
        this.PlaySound();
        this.cancel_go.AFHide();
        this.oneKeyRefine_go.AFShow();
        if (this.playingAnim)
        {
            Global.Alert(Global.GetTip("HW_Refine_Tip"), false, new object[0]);
        }
        else
        {
            if (this.refineCo != null)
            {
                base.StopCoroutine(this.refineCo);
            }
            this.nSuitLv = this.lastSelectInfo.nSuitLv;
            this.viewData.Send_Refine(1, this.lastSelectInfo.nId, this.nAutoBuy);
            this._AutoRefine = false;
        }
    }

    /// <summary>
    /// Starts the auto loop; StartCoroutine runs it up to its first yield, so the first request
    /// goes out immediately.
    /// </summary>
    public void OneKeyRefineClick(GameObject go)
    {
        if (this.playingAnim)
        {
            Global.Alert(Global.GetTip("HW_Refine_Tip"), false, new object[0]);
        }
        else
        {
            if (this.refineCo != null)
            {
                base.StopCoroutine(this.refineCo);
            }
            this._AutoRefine = true;
            this.refineCo = base.StartCoroutine(this.AutoRefine());
            this.PlaySound();
            this.cancel_go.AFShow();
            this.oneKeyRefine_go.AFHide();
        }
    }

    /// <summary>
    /// Closing is refused during the animation or auto refine.
    /// </summary>
    public void CloseClick(GameObject go)
    {
        if (this.playingAnim || (this._AutoRefine && this.cancel_go.activeInHierarchy))
        {
            Global.Alert(Global.GetTip("HW_Refine_Tip"), false, new object[0]);
        }
        else
        {
            UIManager.GetInstance().Close("hiddenweaponpanel");
            this.PlaySound();
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// -1 marks that no tab or weapon was requested. The lists start empty and are filled as pools.
    /// </summary>
    public HiddenWeaponPanelView()
    {
        this.selectBtnLblColor = Color.white;
        this.unSelectBtnLblColor = Color.white;
        this.initSystemUid = -1;
        this.initNid = -1;
        this.mainItemList = new List<hiddenWeaponItemView>();
        this.itemList = new List<hiddenWeaponRefineItemView>();
        this.mainAllAttriList = new List<attributeItemData>();
        this.refineSuitAttriList = new List<refineAttriItemView>();
        this.refineBaseAttriList = new List<lightWeaponAttriItemView>();
        this.suitAttriGoDic = new Dictionary<int, refineSuitItemView>();
        this.modelItemList = new List<HiddenWeaponModelView>();
    }
}
