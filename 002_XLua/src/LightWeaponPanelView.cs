/*
 * Drives a light-weapon panel with a weapon list on the left and three right-hand tabs keyed by
 * panel ids 133401, 133402 and 133403 (show/activate, strengthen, inscription). Awake loads
 * config, wires buttons and subscribes to MsgDispatch messages; Init picks the tab and asks
 * viewData for the panel data. The reply arrives in Update_OpenInfo, which stores openInfo, builds
 * weaponList from config merged with server entries, creates the item views and selects one.
 * Selection lands in SelectItem, which repaints the left info, model, attributes and costs through
 * SetUI. The result handlers patch openInfo or weaponList in place and redraw, and
 * Process_Item_Change recomputes per-weapon, per-tab red points into redPointDic.
 */
using DataLibrary;
using InterMsg;
using LightWeaponSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

/// <summary>
/// Awake must have run before Init, because Init relies on viewData, and the buttons it styles must
/// already have been collected into btnIconList and btnLblList by InitBtn.
/// </summary>
public class LightWeaponPanelView : CustomBehavior
{
    public Transform noTip_tf;
    public GameObject inscriptionShowUI_go;
    public GameObject intensifyShowUI_go;
    public Transform inscriptionSuitAttri_tf;
    public Transform inscriptionAttri_tf;
    public UILabel inscriptionLv_lbl;
    public GameObject skill_go;
    public UIScrollView skillItem_sv;
    public Transform skillItem_tf;
    public UILabel tongqian_lbl;
    public GameObject tongqian_go;
    public UISprite tongqianIcon_spr;
    public UILabel yinbi_lbl;
    public GameObject yinbi_go;
    public UISprite yinbiIcon_spr;
    public UILabel jintiao_lbl;
    public GameObject jintiao_go;
    public UISprite jintiaoIcon_spr;
    public UILabel yuanbao_lbl;
    public GameObject yuanbao_go;
    public UISprite yuanbaoIcon_spr;
    public GameObject goUp_go;
    public GameObject hideUI_go;
    public GameObject down_go;
    public GameObject all_go;
    public UISprite star_spr;
    public GameObject show_go;
    public UISprite eff_spr;
    public Transform none_tf;
    public GameObject maxLv_go;
    public UILabel maxTip_lbl;
    public Transform inlayPanel_tf;
    public UISprite icon_spr;
    public GameObject intensifyMax_go;
    public UILabel lv_lbl;
    public UILabel name_lbl;
    public Transform power_tf;
    public UIScrollView item_sv;
    public Transform item_tf;
    public GameObject r_go;
    public GameObject l_go;
    public Transform moneyParent_tf;
    public GameObject inscriptionPanel_go;
    public Transform inscription_tf;
    public Transform main_tf;
    public GameObject intensifyPanel_go;
    public GameObject intensify_go;
    public GameObject up_go;
    public UILabel up_lbl;
    public GameObject upRp_go;
    public Transform intensifyNeedItem_tf;
    public UILabel nextAttri_lbl;
    public UILabel intensifyLv_lbl;
    public UILabel addNum_lbl;
    public GameObject arrow_go;
    public GameObject attri_go;
    public Transform intensifyAttri_tf;
    public GameObject downBg_go;
    public GameObject upBg_go;
    public Transform select_tf;
    public Transform btnItem_tf;
    public GameObject lightWeaponShowPanel_go;
    public Transform activeItem_tf;
    public GameObject showMax_go;
    public UILabel skillDesp_lbl;
    public UISprite talentIcon_spr;
    public GameObject active_go;
    public UILabel active_lbl;
    public GameObject activeRp_go;
    public Transform showAttri_tf;
    public GameObject close_go;
    public UISprite title_spr;
    public GameObject fashion_go;
    public Transform showPanel_tf;
    public GameObject help_go;
    public GameObject PubTreasure_pref;
    public GameObject treasureItem_pref;
    public GameObject inscriptionItem_pref;
    public GameObject PubPower_pref;
    public GameObject lightWeaponAttriItem_pref;
    public GameObject MoneyInfo_pref;
    public GameObject showUI_go;

    /// <summary>
    /// Id of the active tab. SetShowUI switches on 133401 to 133403, SetBtnUI compares button names
    /// against it, and redPointDic lookups use it as the inner key, so it must be one of those
    /// three once a weapon list exists.
    /// </summary>
    int mPanelId;

    /// <summary>
    /// Attribute type to summed value over all equipped inscriptions. SetInscriptionRightUI
    /// rebuilds it, CreateInscriptAttri draws it, and SetAllAttriDic adds it into the totals.
    /// </summary>
    Dictionary<int, int> inscriptAttriDic = new Dictionary<int, int>();

    public GameObject lightWeaponSkilItem_pref;

    /// <summary>
    /// Maps a button's numeric name to a sprite-name prefix. SelectBtn appends 1 for the normal
    /// look or 2 for the selected look.
    /// </summary>
    Dictionary<int, string> typeIconDic = new Dictionary<int, string>();

    /// <summary>
    /// These three lists are filled together in InitBtn in the child order of btnItem_tf, so index
    /// i in each refers to child i of that grid.
    /// </summary>
    List<UISprite> btnIconList = new List<UISprite>();
    List<UILabel> btnLblList = new List<UILabel>();
    List<GameObject> redPointList = new List<GameObject>();
    LightWeaponSystemViewData viewData;

    /// <summary>
    /// Holds one entry per configured weapon. It is filled only once by UpdateItem and afterwards
    /// patched by Result_SetWeapon, so its length stays fixed for the panel's life.
    /// </summary>
    List<lightWeaponInfo> weaponList = new List<lightWeaponInfo>();
    lightWeaponInfo selectInfo;



    /// <summary>
    /// Latest panel snapshot from the server. The strengthen level, inscription list and skill list
    /// in it are shared by every weapon, and the result handlers edit it in place.
    /// </summary>
    S_C_LightWeapon_Panel openInfo;
    List<treasureItemView> itemList = new List<treasureItemView>();
    /// <summary>
    /// The item view that is currently highlighted. Setting it to null forces the next SelectItem
    /// call to repaint even for the same view.
    /// </summary>
    treasureItemView selectView;
    PubPowerData mPubPowerData;
    lightWeaponCfgDB selectDb;
    int helpId = 0;

    List<lightWeaponAttriItemView> attriList = new List<lightWeaponAttriItemView>();
    List<lightWeaponAttriItemView> intensifyAttriList = new List<lightWeaponAttriItemView>();
    List<lightWeaponAttriItemView> inscriptionAttriList = new List<lightWeaponAttriItemView>();
    List<lightWeaponAttriItemView> inscriptionSuitAttriList = new List<lightWeaponAttriItemView>();

    lightWeaponPublicDB pubDb;
    List<inscriptionItemView> inscriptList = new List<inscriptionItemView>();

    Dictionary<int, int> posLockDic = new Dictionary<int, int>();

    UI3DModel ui3DModel;
    lightWeaponInlayPanelView inlayView;

    int selectTypeId = 0;
    int selectPos = 0;

    /// <summary>
    /// Step that the left/right arrows are previewing. SetShowRightUI resets it to the real step
    /// each time it runs.
    /// </summary>
    lightWeaponStepDB showStepDb;
    lightWeaponLevelDB lvDb;
    lightWeaponStepDB nowStepDb;
    int showStep;
    int nowModelId = 0;
    int nextModelId = 0;
    int showModelID = 0;
    /// <summary>
    /// True when the shared strengthen level has no next level. SetShowRightUI sets it, and
    /// SetIntensifyRightUI reads it afterwards.
    /// </summary>
    bool isMaxLv = false;

    /// <summary>
    /// Weapon id, then tab id, then whether that weapon needs a red point on that tab.
    /// Process_Item_Change fills all three tab keys for each listed weapon.
    /// </summary>
    Dictionary<int, Dictionary<int, bool>> redPointDic = new Dictionary<int, Dictionary<int, bool>>();
    public Color effSelectCol;
    public Color effUnSelectCol;
    public Color selectCol;
    public Color unSelectCol;

    /// <summary>
    /// Per-attribute totals passed to the all-attributes panel. It is rebuilt from scratch by
    /// SetAllAttriDic each time that panel is opened.
    /// </summary>
    Dictionary<int, int> AllAttriDic = new Dictionary<int, int>();
    /// <summary>
    /// Latches to true once any weapon is seen with nStep above 0. Nothing in this class sets it
    /// back to false, and it controls the empty-state tip and the skill items.
    /// </summary>
    bool haveActiveWeapon = false;
    /// <summary>
    /// Weapon id to pre-select when the list is built. Zero means no preference, and CreateItem
    /// turns a match into the select view.
    /// </summary>
    int selectWeaponId = 0;
    /// <summary>
    /// View whose weapon id equals selectWeaponId, found during CreateItem. It is separate from
    /// selectView, which is whatever is highlighted right now.
    /// </summary>
    treasureItemView select;

    /// <summary>
    /// Values below 1000 are treated as a weapon id. For example, Init(5) opens tab 133401 and
    /// remembers weapon 5 for selection once the list arrives. Larger values are tab ids, and
    /// reopening the tab that is already current, such as Init(133402) while on 133402, returns
    /// without sending another request.
    /// </summary>
    public override void Init(object param)
    {
        int panelId = Convert.ToInt32(param);
        if (panelId < 1000)
        {
            mPanelId = 133401;
            selectWeaponId = panelId;
        }
        else
        {
            if (mPanelId == panelId)
            {
                return;
            }
            mPanelId = panelId;
        }
        viewData.Send_OpenInfo();
        SetBtnUI();
        SetShowUI();
    }

    /// <summary>
    /// Each child of btnItem_tf is named by its tab id, and OnClickItemBtn and SetBtnUI parse that
    /// name. Children whose system is not open are hidden but stay in the three lists, so the
    /// indexes still line up with the children.
    /// </summary>
    void InitBtn()
    {
        for (int i = 0; i < btnItem_tf.childCount; i++)
        {
            GameObject item = btnItem_tf.GetChild(i).gameObject;
            UIEventListener.Get(item).onClick = OnClickItemBtn;

            UISprite icon = Global.FindChild(item.transform, "BtnIcon").GetComponent<UISprite>();
            UILabel lbl = Global.FindChild(item.transform, "btnName").GetComponent<UILabel>();
            GameObject rp = Global.FindChild(item.transform, "btnRp").gameObject;
            btnIconList.Add(icon);
            btnLblList.Add(lbl);
            redPointList.Add(rp);
            item.SetActive(SystemOpenUtil.CheckUIDOpen(item.name));
            btnItem_tf.GetComponent<UIGrid>().Reposition();
        }

        mPubPowerData = Global.AddWidget<PubPowerData>(power_tf, PubPower_pref);
        // At this point openInfo and itemList are still empty, so this only lights the tab-button
        // red points. The per-weapon pass has nothing to process yet, and CheckInscriptRp returns
        // early.
        FRESH_RED_POINT();
    }

    /// <summary>
    /// Creates the "none" tip under none_tf on the first call and only rewrites its text after
    /// that. Showing the tip hides both the inscription and the strengthen content.
    /// </summary>
    void ShowNone(bool show, string name)
    {
        if (none_tf.childCount == 0)
        {
            UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("LW_NONE_TIP", name), none_tf);
        }
        else
        {
            NotEnoughTipsData tips = none_tf.GetChild(0).GetComponent<NotEnoughTipsData>();
            if (tips != null)
            {
                tips.SetTips(Global.GetTip("LW_NONE_TIP", name));
            }
        }

        none_tf.gameObject.SetActive(show);
        inscriptionShowUI_go.SetActive(!show);
        intensifyShowUI_go.SetActive(!show);
    }

    /// <summary>
    /// Repaints only when the tab actually changes. SetRp reuses the stored redPointDic values for
    /// the new tab without recomputing them.
    /// </summary>
    void OnClickItemBtn(GameObject go)
    {
        int panelId = int.Parse(go.name);
        if (panelId != mPanelId)
        {
            mPanelId = panelId;
            SetBtnUI();
            SetShowUI();
            SetRp();
        }    
    }

    /// <summary>
    /// The order here matters. UpdateItem builds weaponList, CreateItem turns it into itemList and
    /// finds select, and Process_Item_Change reads itemList. A requested weapon is selected first,
    /// and if nothing is selected afterwards the first list item is used.
    /// </summary>
    void Update_OpenInfo(object param)
    {
        openInfo = param as S_C_LightWeapon_Panel;
        UpdateItem();
        CreateItem();
        Process_Item_Change();
        if (select != null)
        {
            select.SelectItem();
        }
        if (selectView == null)
        {
            itemList[0].SelectItem();
        }
        SetInscriptionRightUI();
    }

    /// <summary>
    /// Only the shared strengthen level changes. SetShowRightUI must run before SetIntensifyRightUI
    /// because it reloads lvDb and isMaxLv from the new level, and the inscription slots are
    /// redrawn because their unlock state depends on that level.
    /// </summary>
    void Result_UpLightWeapon(object param)
    {
        S_C_StrengthenSucc info = param as S_C_StrengthenSucc;
        openInfo.nStrengthenLv = info.nStrengthenLv;
        SetShowRightUI();
        SetIntensifyRightUI();
        SetInscriptionRightUI();
    }

    /// <summary>
    /// Replaces every skill entry whose id matches the upgraded skill, then rebuilds the skill rows
    /// from openInfo.skillList.
    /// </summary>
    void Result_UpSkill(object param)
    {
        S_C_UpSkillSucc suc = param as S_C_UpSkillSucc;
        for (int i = 0; i < openInfo.skillList.Count; i++)
        {
            if (openInfo.skillList[i].nSkillId == suc.skilInfo.nSkillId)
            {
                openInfo.skillList[i] = suc.skilInfo;
            }
        }
        CreatSkillItem();
    }

    /// <summary>
    /// Applies the server's reply to an activate or wear action to the cached list, then re-sorts
    /// and rebuilds the views.
    /// </summary>
    void Result_SetWeapon(object param)
    {
        S_C_LightWeaponHandleSuccess suc = param as S_C_LightWeaponHandleSuccess;
        
        if(!haveActiveWeapon)
        {
            haveActiveWeapon = suc.newInfo.nStep > 0;
        }
        ShowNone(!haveActiveWeapon && mPanelId != 133401, Global.GetTip("P&L_W_P&4"));
        // Remembering the selected weapon's id lets CreateItem find its view again after sorting,
        // which may move that weapon to a different index, because views are reused by position.
        selectWeaponId = selectInfo.nId;
        for (int i = 0; i < weaponList.Count; i++)
        {
            lightWeaponInfo info = weaponList[i];
            if (suc.newInfo.nId == info.nId)
            {
                weaponList[i] = suc.newInfo;
            }
            else if (suc.nType == 3)
            {
                weaponList[i].nWear = 0;
            }
        }
        weaponList.Sort(CompareItem);
        CreateItem();

        if (select != null)
        {
            // Clearing selectView stops SelectItem from taking its same-view early return, so the
            // panel repaints with the new weapon data.
            selectView = null;
            select.SelectItem();
        }
    }
    /// <summary>
    /// Adds the current step's base attributes, the shared level's added attributes and the
    /// inscription totals by attribute type. For example, base {1:100}, level {1:20} and
    /// inscriptions {1:5, 3:7} give {1:125, 3:7}. It needs nowStepDb and lvDb from an earlier
    /// SetShowRightUI.
    /// </summary>
    void SetAllAttriDic()
    {
        AllAttriDic.Clear();
        for (int i = 0; i < nowStepDb._base_attributes.Length; i++)
        {
            int key = nowStepDb._base_attributes[i]._key;
            int value = nowStepDb._base_attributes[i]._value;
            if (!AllAttriDic.ContainsKey(key))
            {
                AllAttriDic.Add(key, 0);
            }
            AllAttriDic[key] += value;
        }

        for (int i = 0; i < lvDb._addAttr.Length; i++)
        {
            int key = lvDb._addAttr[i]._key;
            int value = lvDb._addAttr[i]._value;
            if (!AllAttriDic.ContainsKey(key))
            {
                AllAttriDic.Add(key, 0);
            }
            AllAttriDic[key] += value;
        }


        foreach (KeyValuePair<int, int> kv in inscriptAttriDic)
        {
            int key = kv.Key;
            int value = kv.Value;
            if (!AllAttriDic.ContainsKey(key))
            {
                AllAttriDic.Add(key, 0);
            }
            AllAttriDic[key] += value;
        }
    }

    /// <summary>
    /// Copies the new entries into the existing list object instead of replacing it, so other code
    /// holding openInfo.inspriptionList sees the update.
    /// </summary>
    void Result_SetInscription(object param)
    {
        S_C_InscriptionHandleSuccess suc = param as S_C_InscriptionHandleSuccess;
        openInfo.inspriptionList.Clear();
        for (int i = 0; i < suc.inspriptionList.Count; i++)
        {
            openInfo.inspriptionList.Add(suc.inspriptionList[i]);
        }
        SetInscriptionRightUI();
    }

    /// <summary>
    /// Builds the list only on the first call. Every configured weapon gets a zeroed entry unless
    /// the server sent one with the same id, in which case the server entry is used and can set
    /// haveActiveWeapon.
    /// </summary>
    void UpdateItem()
    {
        if (weaponList.Count <= 0)
        {
            foreach (KeyValuePair<int, lightWeaponCfgDB> item in JsonDB.lightWeaponCfgDBDict)
            {
                lightWeaponCfgDB cfg = item.Value;
                lightWeaponInfo info = new lightWeaponInfo();
                info.nId = cfg._id;
                info.nStep = 0;
                info.nCe = 0;
                info.nWear = 0;
                if (openInfo != null)
                {
                    for (int i = 0; i < openInfo.lightWeaponlist.Count; i++)
                    {
                        lightWeaponInfo item2 = openInfo.lightWeaponlist[i];
                        if (item2.nId == cfg._id)
                        {
                            if(!haveActiveWeapon)
                            {
                                haveActiveWeapon = item2.nStep > 0;
                            }
                            info = item2;
                            break;
                        }
                    }
                }
                weaponList.Add(info);
            }
        }
        weaponList.Sort(CompareItem);
    }

    /// <summary>
    /// Sort order is: active weapons (nCe above 0) first, then higher nWear first, then weapons
    /// whose next step is affordable, then ascending id. For example, an inactive id 2 with red
    /// point 1 sorts after an active id 9, and two otherwise equal weapons with ids 4 and 7 sort as
    /// 4, 7.
    /// </summary>
    int CompareItem(lightWeaponInfo left, lightWeaponInfo right)
    {
        int compareNum = GetActive(left.nCe).CompareTo(GetActive(right.nCe));
        if (compareNum == 0)
        {
            compareNum = right.nWear.CompareTo(left.nWear);
            if (compareNum == 0)
            {
                compareNum = GetRpState(right).CompareTo(GetRpState(left));
                if (compareNum == 0)
                {
                    compareNum = left.nId.CompareTo(right.nId);
                }
            }
        }
        return compareNum;
    }

    /// <summary>
    /// Returns 1 when the first consume item of the weapon's current step is held in the needed
    /// amount and a next step exists, otherwise 0. The step key is nId * 1000 + nStep, so weapon 3
    /// at step 2 looks up 3002.
    /// </summary>
    int GetRpState(lightWeaponInfo info)
    {
        int state = 0;
        lightWeaponStepDB stepDb = JsonDB.Get_lightWeaponStepDB(info.nId * 1000 + info.nStep);
        bool canActive = false;
        if (stepDb != null)
        {
            int itemId = stepDb._consume[0]._key;
            int itemNum = stepDb._consume[0]._value;
            canActive = (InterItemDef.GetItemNumInBag(itemId) >= itemNum) && stepDb._next_step > 0;
        }
        if (canActive)
        {
            state = 1;
        }
        return state;
    }

    /// <summary>
    /// Inverts activity for ascending sort: 0 for an active weapon (nCe above 0), 1 for an inactive
    /// one.
    /// </summary>
    int GetActive(int ce)
    {
        if (ce > 0)
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Reuses existing views by index and creates more only when the list is longer. Because
    /// weaponList has a fixed length, extra views never build up. select is reassigned only when a
    /// weapon matches selectWeaponId.
    /// </summary>
    void CreateItem()
    {
        for (int i = 0; i < weaponList.Count; i++)
        {
            treasureItemView item;
            if (i < itemList.Count)
            {
                item = itemList[i];
            }
            else
            {
                item = Global.AddWidget<treasureItemView>(item_tf, treasureItem_pref);
                itemList.Add(item);
            }
            item.SetInfo(weaponList[i]);

            if (selectWeaponId > 0 && selectWeaponId == weaponList[i].nId)
            {
                select = itemList[i];
            }
        }
        item_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// The parameter is the view that was clicked. Clicking the view that is already selected does
    /// nothing. Otherwise the old view is unhighlighted, and selectInfo and selectDb are taken from
    /// the new view before the repaint.
    /// </summary>
    void SelectItem(object param)
    {
        treasureItemView select = param as treasureItemView;
        if (selectView != null)
        {
            if (selectView == select)
            {
                return;
            }
            selectView.UnSelctItem();
        }
        selectView = select;
        selectInfo = selectView.GetInfo();
        selectDb = selectView.GetDB();
        SetUI();
        SetBtnRp();
    }

    /// <summary>
    /// Stores the slot both here and in the static LightWeaponSystemViewData.selectPos for the
    /// inlay panel. The open callback caches the panel's view the first time, and
    /// SelectInscriptItem later writes into that view.
    /// </summary>
    void OnClickPos(object param)
    {
        inscriptionItemView view = param as inscriptionItemView;
        selectPos = view.GetPos();
        LightWeaponSystemViewData.selectPos = selectPos;
        UIManager.GetInstance().Open("lightweaponinlaypanel", view, 0, inlayPanel_tf, (GameObject GO, object PA) =>
        {
            if (inlayView == null)
            {
                inlayView = GO.GetComponent<lightWeaponInlayPanelView>();
            }
        }, false, UIManager.UILayerType.Default);
    }

    /// <summary>
    /// SetShowRightUI must run before SetIntensifyRightUI, because it loads nowStepDb, lvDb and
    /// isMaxLv, which the strengthen side reads.
    /// </summary>
    void SetUI()
    {
        SetLefUI();
        SetShowRightUI();
        SetIntensifyRightUI();
        ShowNone(!haveActiveWeapon && mPanelId != 133401, Global.GetTip("P&L_W_P&4"));
    }

    /// <summary>
    /// Adds one row per base attribute of the current step, showing the current value and the gain
    /// to the next step. At the top step nextDB is null, so the gain is 0. It assumes the next step
    /// lists its attributes in the same index order. For example, current 100 and next 150 give a
    /// gain of 50.
    /// </summary>
    void CreateAttriItem(lightWeaponStepDB nowDB, lightWeaponStepDB nextDB = null)
    {
        DBVector2[] infoArr = nowDB._base_attributes;
        for (int i = 0; i < infoArr.Length; i++)
        {
            int value = 0;
            lightWeaponAttriItemView item;
            if (i < attriList.Count)
            {
                item = attriList[i];
            }
            else
            {
                item = Global.AddWidget<lightWeaponAttriItemView>(showAttri_tf, lightWeaponAttriItem_pref);
                attriList.Add(item);
            }
            int nowValue = infoArr[i]._value;
            int typeId = infoArr[i]._key;

            int nextValue = nowValue;
            if (nextDB != null)
            {
                nextValue = nextDB._base_attributes[i]._value;
            }
            item.SetUI(typeId, nowValue, nextValue - nowValue, value);
        }
        showAttri_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// The row count and attribute types come from the current step's base attributes, while the
    /// values come from the level tables' _addAttr at the same index. Each level table therefore
    /// needs at least as many entries as the step has base attributes.
    /// </summary>
    void CreateAttriItem(lightWeaponLevelDB nowDB, lightWeaponLevelDB nextDB = null)
    {
        DBVector2[] infoArr = nowStepDb._base_attributes;
        for (int i = 0; i < infoArr.Length; i++)
        {
            int value = 0;
            lightWeaponAttriItemView item;
            if (i < intensifyAttriList.Count)
            {
                item = intensifyAttriList[i];
            }
            else
            {
                item = Global.AddWidget<lightWeaponAttriItemView>(intensifyAttri_tf, lightWeaponAttriItem_pref);
                intensifyAttriList.Add(item);
            }
            DBVector2 info = infoArr[i];
            int typeId = infoArr[i]._key;
            int nextValue = 0;
            if (nextDB != null)
            {
                nextValue = nextDB._addAttr[i]._value;
            }
            int nowValue = nowDB._addAttr[i]._value;
            item.SetUI(typeId, nowValue, nextValue - nowValue, 0);
        }
        intensifyAttri_tf.GetComponent<UIGrid>().Reposition();
    }



    /// <summary>
    /// Shows one cost item per entry at scale 1.21, with the amount held in the bag. Existing
    /// children are reused and refreshed, new ones are created under the parent, and any children
    /// past the array length are hidden. For example, an array of 2 under a parent with 3 children
    /// refreshes two of them and hides the third.
    /// </summary>
    void CreateNeedItem(DBVector2[] infoArr, Transform parent)
    {
        for (int i = 0; i < infoArr.Length; i++)
        {
            UtilItemParam param = new UtilItemParam();
            DBVector2 info = infoArr[i];
            param.mParent = parent;
            param.mTypeID = info._key;
            param.mZipNum = info._value;
            param.mLocalScale = new Vector3(1.21f, 1.21f, 1.21f);
            param.ShowNumInBag = true;
            param.freshNum = true;
            if (parent.childCount > i)
            {
                PubItemView item = parent.GetChild(i).GetComponent<PubItemView>();
                item.Create(param);
                item.gameObject.AFShow();
            }
            else
            {
                Global.uiMsgReceive.CreatPubItem(param);
            }
        }
        for (int i = infoArr.Length; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.AFHide();
        }
        parent.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// The fashion button shows one of two sprites depending on nWear, and only appears for an
    /// active weapon (nCe above 0), since FashionClick can only toggle wear on one.
    /// </summary>
    void SetLefUI()
    {
        if (selectInfo != null)
        {
            mPubPowerData.SetPower(selectInfo.nCe, false);
            name_lbl.text = selectDb._lightWeapon_name;
            lv_lbl.text = "" + selectInfo.nStep;
            if (selectInfo.nWear == 0)
            {
                fashion_go.GetComponent<UISprite>().spriteName = "img_gw_hhan1";
            }
            else
            {
                fashion_go.GetComponent<UISprite>().spriteName = "img_gw_hhan2";
            }
            fashion_go.SetActive(selectInfo.nCe > 0);
        }
    }

    void SetShowRightUI()
    {
        {
            // Step key is nId * 1000 + nStep. The strengthen level comes from openInfo and is
            // shared by every weapon, so switching weapons keeps the same lvDb.
            int id = selectInfo.nId * 1000 + selectInfo.nStep;
            nowStepDb = JsonDB.Get_lightWeaponStepDB(id);
            int nowLv = openInfo.nStrengthenLv;
            lvDb = JsonDB.Get_lightWeaponLevelDB(nowLv);
            showStepDb = nowStepDb;

            nextModelId = 0;
            if (nowStepDb != null)
            {
                ShowModel(nowStepDb._lightWeapon_model);
                nowModelId = nowStepDb._lightWeapon_model;

                lightWeaponStepDB nextDB = null;
                if (nowStepDb._next_step > 0)
                {
                    nextDB = JsonDB.Get_lightWeaponStepDB(nowStepDb._next_step);
                    nextModelId = nextDB._lightWeapon_model;
                }

                // Both attribute lists are built here. The activate cost and the activate button
                // appear only while a next step exists, and showMax_go replaces them at the top
                // step.
                isMaxLv = lvDb._nextLevel == 0;
                CreateAttriItem(nowStepDb, nextDB);
                lightWeaponLevelDB nextLvDB = JsonDB.Get_lightWeaponLevelDB(lvDb._nextLevel);
                CreateAttriItem(lvDb, nextLvDB);
                CreateNeedItem(nowStepDb._consume, activeItem_tf);
                showMax_go.SetActive(nowStepDb._next_step <= 0);
                activeItem_tf.gameObject.SetActive(nowStepDb._next_step > 0);
                active_go.SetActive(nowStepDb._next_step > 0);
                maxLv_go.SetActive(isMaxLv);
                // An active weapon shows the upgrade label, and an inactive one shows the activate
                // label. ActiveClick makes the same nCe test to pick the request type.
                if (selectInfo.nCe > 0)
                {
                    active_lbl.text = Global.GetTip("Upgrade_lv");
                }
                else
                {
                    active_lbl.text = Global.GetTip("F_S_P_2");
                }
            }
        }
    }

    void LoadEff()
    {
        Global.LoadEffect("guangwu_effect", eff_spr, null, true);
    }

    /// <summary>
    /// addNum_lbl shows the level after the next upgrade, so level 7 displays 8. When a next level
    /// exists, the arrow, button and costs follow isMaxLv. At the last level, only intensifyMax_go
    /// is shown. The skill rows are rebuilt in either case.
    /// </summary>
    void SetIntensifyRightUI()
    {
        if (lvDb != null)
        {
            CreateNeedItem(lvDb._consume, intensifyNeedItem_tf);
            intensifyLv_lbl.text = Global.GetTip("P&S_B_L_P&8") + lvDb._level;
            addNum_lbl.text = "" + (lvDb._level + 1);
            nextAttri_lbl.text = lvDb._desc;
            intensifyNeedItem_tf.GetComponent<UIGrid>().Reposition();
            if (lvDb._nextLevel > 0)
            {
                arrow_go.SetActive(!isMaxLv);
                intensifyMax_go.SetActive(false);
                up_go.SetActive(!isMaxLv);
                maxLv_go.SetActive(isMaxLv);
                intensifyNeedItem_tf.gameObject.SetActive(!isMaxLv);
            }
            else
            {
                maxLv_go.SetActive(false);
                intensifyMax_go.SetActive(true);
                arrow_go.SetActive(false);
                up_go.SetActive(false);
                intensifyNeedItem_tf.gameObject.SetActive(false);
            }

        }
        CreatSkillItem();
    }

    /// <summary>
    /// There is one slot per child of inscription_tf. Server positions start at 1, so slot i
    /// matches the entry whose nPos - 1 equals i. For every equipped entry that has an inscription
    /// config, the item's _phase adds to the total inscription level and its attributes add into
    /// inscriptAttriDic.
    /// </summary>
    void SetInscriptionRightUI()
    {
        int inscriptLev = 0;
        inscriptAttriDic.Clear();
        for (int i = 0; i < inscription_tf.childCount; i++)
        {
            inscriptionItemView item;
            if (i < inscriptList.Count)
            {
                item = inscriptList[i];
            }
            else
            {
                item = Global.AddWidget<inscriptionItemView>(inscription_tf.GetChild(i), inscriptionItem_pref);
                inscriptList.Add(item);
            }
            inspriptionInfo info = null;
            if (openInfo.inspriptionList != null)
            {
                int inscriptId;
                for (int j = 0; j < openInfo.inspriptionList.Count; j++)
                {
                    inspriptionInfo temp = openInfo.inspriptionList[j];
                    if (temp.nPos - 1 == i)
                    {
                        info = temp;
                        inscriptId = info.nItemId;
                        lightWeaponInscriptionDB inscriptionDB = JsonDB.Get_lightWeaponInscriptionDB(inscriptId);
                        if (inscriptionDB == null)
                        {
                            // An entry with no inscription config still shows in its slot, but it
                            // adds nothing to the total level or the attributes.
                            break;
                        }
                        itemdefDB db = JsonDB.Get_itemdefDB(inscriptId);
                        if (db != null)
                        {
                            inscriptLev += db._phase;
                        }                    

                        for (int n = 0; n <inscriptionDB._attr.Length; n++)
                        {


                            if (!inscriptAttriDic.ContainsKey(inscriptionDB._attr[n]._key))
                            {
                                inscriptAttriDic.Add(inscriptionDB._attr[n]._key, 0);
                            }
                            inscriptAttriDic[inscriptionDB._attr[n]._key] += inscriptionDB._attr[n]._value;


                        }

                        break;
                    }
                }
            }
            // Slot i receives the unlock entry at the same index of
            // pubDb._inscription_unLock_level, so that array needs at least as many entries as
            // there are slots.
            item.SetInfo(openInfo.nStrengthenLv, pubDb._inscription_unLock_level[i], info);

        }

        SetlightWeaponInscriptionSuit(inscriptLev);
        CreateInscriptAttri();
    }
    /// <summary>
    /// Draws one row per inscription attribute total in dictionary enumeration order with no gain
    /// value. It reuses rows, hides surplus rows and shows the "no attributes" tip when the
    /// dictionary is empty.
    /// </summary>
    void CreateInscriptAttri()
    {
        
            int i = 0;
            foreach (KeyValuePair<int, int> kv in inscriptAttriDic)
            {
                lightWeaponAttriItemView item;
                if (i < inscriptionAttriList.Count)
                {
                    item = inscriptionAttriList[i];
                    item.gameObject.AFShow();
                }
                else
                {
                    item = Global.AddWidget<lightWeaponAttriItemView>(inscriptionAttri_tf, lightWeaponAttriItem_pref);
                    inscriptionAttriList.Add(item);   

                }
                item.SetUI(kv.Key, kv.Value, 0, 0);

                i++;
        }
       
            for (int j = inscriptAttriDic.Count; j < inscriptionAttriList.Count; j++)
            {
                inscriptionAttriList[j].gameObject.AFHide();
            }
        {
            inscriptionAttri_tf.GetComponent<UIGrid>().Reposition();

            SettingNoneTipShowState(inscriptAttriDic.Count <= 0);

           
        }
    }
    /// <summary>
    /// Creates the tip under noTip_tf on the first call and then only toggles it.
    /// </summary>
    void SettingNoneTipShowState(bool showState = false)
    {

        if (None_go == null)
        {
         None_go=   UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("LightWeaponPanel_NoTip_1"), noTip_tf);
        }
        None_go.SetActive(showState);
    }
    private GameObject None_go;

    /// <summary>
    /// Minlv becomes the first suit threshold, in enumeration order, that is above Alllv, and Maxlv
    /// becomes the last threshold already reached. With thresholds 10, 20, 30 and Alllv 15, the
    /// result is Minlv 20 and Maxlv 10, so rows show the level-10 value and the difference to the
    /// level-20 suit, and the label reads 15/20. With Alllv 35, Minlv stays 0, so the level-30 suit
    /// is shown and Minlv is set to 30 for the label.
    /// </summary>
    void SetlightWeaponInscriptionSuit(int Alllv)
    {
        int Maxlv = 0,
        Minlv = 0;
        int i = 0;

        foreach (lightWeaponInscriptionSuitDB item in JsonDB.lightWeaponInscriptionSuitDBDict.Values)
        {
            if (Minlv == 0 && Alllv < item._needTotalLevel)
                Minlv = item._needTotalLevel;
            else if (Alllv >= item._needTotalLevel)
                Maxlv = item._needTotalLevel;
        }
        if (Minlv > 0)
        {
            lightWeaponInscriptionSuitDB db = JsonDB.Get_lightWeaponInscriptionSuitDB(Minlv);
            for (int m = 0; m < db._attr.Length; m++)
            {
                lightWeaponAttriItemView item;
                if (m < inscriptionSuitAttriList.Count)
                {
                    item = inscriptionSuitAttriList[m];
                }
                else
                {
                    item = Global.AddWidget<lightWeaponAttriItemView>(inscriptionSuitAttri_tf, lightWeaponAttriItem_pref);
                    inscriptionSuitAttriList.Add(item);
                }
                item.gameObject.AFShow();
                i++;
                if (Maxlv > 0)
                {
                    lightWeaponInscriptionSuitDB temp = JsonDB.Get_lightWeaponInscriptionSuitDB(Maxlv);
                    if (temp._attr.Length > m)
                        item.SetUI(db._attr[m]._key, temp._attr[m]._value, db._attr[m]._value - temp._attr[m]._value, 0);
                    else
                        item.SetUI(db._attr[m]._key, 0, db._attr[m]._value, 0);
                }
                else
                {
                    item.SetUI(db._attr[m]._key, 0, db._attr[m]._value, 0);
                }

            }
        }
        else if (Maxlv > 0)
        {
            Minlv = Maxlv;
            lightWeaponInscriptionSuitDB db = JsonDB.Get_lightWeaponInscriptionSuitDB(Maxlv);
            for (int m = 0; m < db._attr.Length; m++)
            {
                lightWeaponAttriItemView item;
                if (m < inscriptionSuitAttriList.Count)
                {
                    item = inscriptionSuitAttriList[m];
                }
                else
                {
                    item = Global.AddWidget<lightWeaponAttriItemView>(inscriptionSuitAttri_tf, lightWeaponAttriItem_pref);
                    inscriptionSuitAttriList.Add(item);
                }
                item.gameObject.AFShow();
                item.SetUI(db._attr[m]._key, 0, db._attr[m]._value, 0);
                i++;
            }
        }
        // i counts the rows filled above, and rows left over from an earlier, larger suit are
        // hidden.
        for (int m = i; m < inscriptionSuitAttriList.Count; m++)
        {

            inscriptionSuitAttriList[m].gameObject.AFHide();
        }
        inscriptionSuitAttri_tf.GetComponent<UIGrid>().Reposition();

        inscriptionLv_lbl.text = Global.GetTip("InscriptionAllLv_TIP",
                 StringHelper.BuildString("[0eac00]", Alllv, "/", Minlv));


    }


    void SetInsciptionLock()
    {
    }

    /// <summary>
    /// Sorts the shared skill list in place by skill id and fills one row per skill, reusing
    /// children of skillItem_tf by index. Each row also receives the strengthen level and whether
    /// any weapon is active.
    /// </summary>
    void CreatSkillItem()
    {
        openInfo.skillList.Sort(SkillCompared);
        for (int i = 0; i < openInfo.skillList.Count; i++)
        {
            lightWeaponSkilItemView item = null;
            if (i < skillItem_tf.childCount)
            {
                item = skillItem_tf.GetChild(i).GetComponent<lightWeaponSkilItemView>();
            }
            else
            {
                item = Global.AddWidget<lightWeaponSkilItemView>(skillItem_tf, lightWeaponSkilItem_pref);
            }
            item.SetInfo(openInfo.skillList[i], openInfo.nStrengthenLv, haveActiveWeapon);         
        }
        skillItem_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Orders skills by ascending nSkillId.
    /// </summary>
    int SkillCompared(lightWeaponSkill left, lightWeaponSkill right)
    {
        if (left.nSkillId > right.nSkillId)
        {
            return 1;
        }
        else if (left.nSkillId < right.nSkillId)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Each tab shows its own content panel, sets the help entry used by HelpClick and places
    /// showAttri_tf. The inscription tab moves it to y 6000 instead of deactivating it. The
    /// empty-state tip is updated only after a weapon has been selected.
    /// </summary>
    void SetShowUI()
    {
        switch (mPanelId)
        {
            case 133401:
                {
                    lightWeaponShowPanel_go.SetActive(true);
                    inscriptionPanel_go.SetActive(false);
                    intensifyPanel_go.SetActive(false);

                    upBg_go.SetActive(true);
                    downBg_go.SetActive(false);
                    helpId = 262;
                    showAttri_tf.AFSetY(152f);
                    break;
                }
            case 133402:
                {
                    lightWeaponShowPanel_go.SetActive(false);
                    inscriptionPanel_go.SetActive(false);
                    intensifyPanel_go.SetActive(true);

                    upBg_go.SetActive(true);
                    downBg_go.SetActive(true);
                    helpId = 263;
                    showAttri_tf.AFSetY(152f);
                    break;

                }
            case 133403:
                {
                    lightWeaponShowPanel_go.SetActive(false);
                    inscriptionPanel_go.SetActive(true);
                    intensifyPanel_go.SetActive(false);

                    upBg_go.SetActive(true);
                    downBg_go.SetActive(true);
                    helpId = 264;
                    showAttri_tf.AFSetY(6000f);
                    break;
                }
        }
        if (selectView != null)
        {
            ShowNone(!haveActiveWeapon && mPanelId != 133401, Global.GetTip("P&L_W_P&4"));
        }
    }

    /// <summary>
    /// Button names must parse as integers, and the button whose name equals mPanelId gets the
    /// selected styling.
    /// </summary>
    void SetBtnUI()
    {
        for (int i = 0; i < btnItem_tf.childCount; i++)
        {
            Transform cell = btnItem_tf.GetChild(i);
            int id = Convert.ToInt32(cell.name);
            SelectBtn(cell, i, id == mPanelId);
        }
    }

    /// <summary>
    /// Red points per weapon: tab 133401 lights when the system is open and the first step cost is
    /// covered. Tab 133402 lights only for an active weapon when a next strengthen level exists and
    /// every cost of the shared level is covered, and the loop stops at the first shortfall. Tab
    /// 133403 lights whenever its system is open. Each item then shows the value for the current
    /// tab.
    /// </summary>
    void Process_Item_Change(object param = null)
    {
        CheckInscriptRp();
        for (int i = 0; i < itemList.Count; i++)
        {
            lightWeaponInfo info = itemList[i].GetInfo();
            if (!redPointDic.ContainsKey(info.nId))
            {
                redPointDic.Add(info.nId, new Dictionary<int, bool>());
            }
            lightWeaponStepDB stepDb = JsonDB.Get_lightWeaponStepDB(info.nId * 1000 + info.nStep);
            bool canStep = false;
            bool canMoney = false;
            if (stepDb != null)
            {
                int itemId = stepDb._consume[0]._key;
                int itemNum = stepDb._consume[0]._value;
                canStep = InterItemDef.GetItemNumInBag(itemId) >= itemNum && stepDb._next_step > 0;
            }
            if (info.nCe > 0)
            {
                // The strengthen level is read from openInfo, so all active weapons get the same
                // strengthen red point. Weapons only reach this point once openInfo has filled the
                // list.
                lightWeaponLevelDB levelDb = JsonDB.Get_lightWeaponLevelDB(openInfo.nStrengthenLv);
                if (levelDb != null && levelDb._nextLevel != 0)
                {
                    for (int j = 0; j < levelDb._consume.Length; j++)
                    {
                        int itemId = levelDb._consume[j]._key;
                        int itemNum = levelDb._consume[j]._value;
                        canMoney = InterItemDef.GetItemNumInBag(itemId) >= itemNum && levelDb._nextLevel > 0;
                        if (!canMoney)
                        {
                            break;
                        }
                    }
                }
            }
            redPointDic[info.nId][133402] = SystemOpenUtil.CheckUIDOpen("133402") & canMoney;
            redPointDic[info.nId][133401] = SystemOpenUtil.CheckUIDOpen("133401") & canStep;
            redPointDic[info.nId][133403] = SystemOpenUtil.CheckUIDOpen("133403");
            itemList[i].SetRedPoint(redPointDic[info.nId][mPanelId]);
        }
        SetBtnRp();
    }

    /// <summary>
    /// Only the activate and strengthen buttons on the right have red points. A weapon missing from
    /// redPointDic is logged and its red points are left unchanged.
    /// </summary>
    void SetBtnRp()
    {
        if (selectInfo != null)
        {
            if (redPointDic.ContainsKey(selectInfo.nId))
            {
                bool showActiveRp = redPointDic[selectInfo.nId][133401];
                bool showUpRp = redPointDic[selectInfo.nId][133402];
                activeRp_go.SetActive(showActiveRp);
                upRp_go.SetActive(showUpRp);
            }
            else
            {
                LoggerHelper.Debug(string.Concat(new object[]
                {
                    "红点字典不存在ID -->   ",
                    selectInfo.nId
                }), null, false);
            }
        }

    }

    void CheckInscriptRp()
    {
        bool isShow = false;
        List<int> tempList = new List<int>();

        // This is reached from InitBtn before any panel data has arrived, so it returns early
        // while openInfo is null.
        if (openInfo == null)
            return;

        for (int i = 0; i < pubDb._inscription_unLock_level.Length; i++)
        {
            int pos = pubDb._inscription_unLock_level[i]._key;
            int unlockLv = pubDb._inscription_unLock_level[i]._value;
            // Positions whose unlock level is above the shared strengthen level are skipped.
            if (openInfo.nStrengthenLv < unlockLv)
            {
                continue;
            }
            int id = 0;
            if (openInfo.inspriptionList != null)
            {
                for (int j = 0; j < openInfo.inspriptionList.Count; j++)
                {
                    var temp = openInfo.inspriptionList[j];
                    if (temp.nPos == pos)
                    {
                        id = temp.nItemId;
                        break;
                    }
                }
            }


            // Candidate inscription item ids for this position, checked below against the bag and
            // against the item already equipped at that position.
            tempList = LightWeaponSystemViewData.GetPosInscript(pos);

            if (id > 0)
            {
                int bagNum = InterItemDef.GetItemNumInBag(id);

                lightWeaponInscriptionDB db = JsonDB.Get_lightWeaponInscriptionDB(id);
                int needNum = 0;
                if (db != null)
                {
                    needNum = db._need_num;
                }

                for (int j = 0; j < tempList.Count; j++)
                {
                    int itemId = tempList[j];
                    if (InterItemDef.GetItemNumInBag(itemId) > 0)
                    {
                        if (isShow)
                        {
                            break;
                        }
                        isShow = (itemId > id);
                    }
                }
            }
            else
            {
                for (int j = 0; j < tempList.Count; j++)
                {
                    int itemId = tempList[j];
                    if (InterItemDef.GetItemNumInBag(itemId) > 0)
                    {
                        if (!isShow)
                        {
                            isShow = true;
                            break;
                        }

                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs when the item depot changes and at startup. Tab buttons take their red points from
    /// RedPointTipsData by button name, with list index i matched to child i of btnItem_tf, and
    /// then the per-weapon red points are recomputed.
    /// </summary>
    void FRESH_RED_POINT(object param = null)
    {
        for (int i = 0; i < redPointList.Count; i++)
        {
            redPointList[i].SetActive(RedPointTipsData.HasRedPoint(int.Parse(btnItem_tf.GetChild(i).name)));
        }
        Process_Item_Change();
    }

    /// <summary>
    /// Repaints item red points for the current tab from the stored values without recomputing
    /// them. Weapons not yet in redPointDic keep their current state.
    /// </summary>
    void SetRp()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            lightWeaponInfo info = itemList[i].GetInfo();
            if (redPointDic.ContainsKey(info.nId))
            {
                itemList[i].SetRedPoint(redPointDic[info.nId][mPanelId]);
            }
        }
    }

    /// <summary>
    /// The button name is used to look up typeIconDic, so the lightWeaponType values used in Awake
    /// must equal the button names, or the lookup throws. A selected button gets the shared
    /// select_tf frame moved under it, the "2" icon, the selected colours and font size 26. For
    /// example, prefix "img_qianghuaicon" becomes "img_qianghuaicon2".
    /// </summary>
    void SelectBtn(Transform btn, int index, bool isSelect)
    {
        Color LblColor = unSelectCol;
        Color effCol = effUnSelectCol;
        int lblSize = 24;
        string iconName = typeIconDic[Convert.ToInt32(btnItem_tf.GetChild(index).name)];
        int imgIndex = 1;
        if (isSelect)
        {
            imgIndex = 2;
            effCol = effSelectCol;
            LblColor = selectCol;

            select_tf.SetParent(btn);
            select_tf.AFSetXY(6f, 0f);
            select_tf.AFSetScaleAll(1f);
            lblSize = 26;
        }
        iconName += imgIndex;
        btnIconList[index].spriteName = iconName;
        btnLblList[index].color = LblColor;
        btnLblList[index].fontSize = lblSize;
        btnLblList[index].effectColor = effCol;
    }

    /// <summary>
    /// Builds the preview from the main character's job, gender, clothes and wing appearance, with
    /// the light-weapon model replaced by avata. showModelID records what is displayed so the arrow
    /// buttons can skip reloading the same model.
    /// </summary>
    void ShowModel(int avata)
    {
        if (ui3DModel != null)
        {
            showModelID = avata;
            InterCharacter character = Global.mInterClient.mMainCharacter;
            PlayerSculptParam param = new PlayerSculptParam();
            param.job = character.mJob;
            param.gender = character.mGender;
            param.clothID = character.mCloth;
            param.wingID = character.GetAppearanceID(100);
            param.lWeaponID = avata;
            LoggerHelper.Debug("character.mWing---> " + character.mWing, null, false);
            param.systemUId = (int)UI3DModelDotting.GuaWu;
            param.centerSprite = icon_spr.GetComponent<UISprite>();

            ui3DModel.LoadClothModel(param);
            int m_job = Global.mInterClient.mMainCharacter.mJob;
        }
    }

    /// <summary>
    /// Needs inlayView, which is cached when OnClickPos opens the inlay panel. The request sends 1
    /// together with the selected weapon, the slot stored by OnClickPos and the chosen item.
    /// </summary>
    void SelectInscriptItem(object param)
    {
        selectTypeId = Convert.ToInt32(param);
        inlayView.selectTypeId = selectTypeId;
        ModelManager.Instance.Get<LightWeaponSystemViewData>().Send_SetInscription(1, selectInfo.nId, selectPos, selectTypeId);
    }

    /// <summary>
    /// Each handler is assigned to onClick rather than added to it, so calling this again replaces
    /// the handlers instead of stacking them.
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(up_go).onClick = UpClick;
        UIEventListener.Get(active_go).onClick = ActiveClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(fashion_go).onClick = FashionClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(r_go).onClick = RClick;
        UIEventListener.Get(l_go).onClick = LClick;
        UIEventListener.Get(goUp_go).onClick = GoUpClick;
        UIEventListener.Get(down_go).onClick = DownClick;
        UIEventListener.Get(show_go).onClick = ShowClick;
        UIEventListener.Get(all_go).onClick = AllClick;
    }

    /// <summary>
    /// Every subscription here has a matching removal in RemoveListeners, which OnDestroy calls so
    /// that messages never reach a destroyed panel.
    /// </summary>
    void AddListeners()
    {
        MsgDispatch.AddListener(ServerMsgID.C_S_Msg_ItemDepotChanged_Gac, FRESH_RED_POINT);
        MsgDispatch.AddListener("LightW_UpdateOpenInfo", Update_OpenInfo);
        MsgDispatch.AddListener("LightW_SetResult", Result_SetWeapon);
        MsgDispatch.AddListener("LightW_InscriptionSetResult", Result_SetInscription);
        MsgDispatch.AddListener("LightW_SelectItem", SelectItem);
        MsgDispatch.AddListener("LightW_SelectPos", OnClickPos);
        MsgDispatch.AddListener("LightW_SelectInscriptItem", SelectInscriptItem);
        MsgDispatch.AddListener("LightW_StrengthenResult", Result_UpLightWeapon);
        MsgDispatch.AddListener("LightW_UpSkillResult", Result_UpSkill);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(ServerMsgID.C_S_Msg_ItemDepotChanged_Gac, FRESH_RED_POINT);
        MsgDispatch.RemoveListener("LightW_UpdateOpenInfo", Update_OpenInfo);
        MsgDispatch.RemoveListener("LightW_SetResult", Result_SetWeapon);
        MsgDispatch.RemoveListener("LightW_InscriptionSetResult", Result_SetInscription);
        MsgDispatch.RemoveListener("LightW_SelectInscriptItem", SelectInscriptItem);
        MsgDispatch.RemoveListener("LightW_SelectItem", SelectItem);
        MsgDispatch.RemoveListener("LightW_SelectPos", OnClickPos);
        MsgDispatch.RemoveListener("LightW_StrengthenResult", Result_UpLightWeapon);
        MsgDispatch.RemoveListener("LightW_UpSkillResult", Result_UpSkill);
    }

    /// <summary>
    /// pubDb and viewData are loaded before InitBtn and the listeners, because the red-point and
    /// message code reads them. The model is pooled on icon_spr with rotation turned off.
    /// </summary>
    void Awake()
    {
        pubDb = JsonDB.Get_lightWeaponPublicDB(1);
        LoadEff();
        viewData = ModelManager.Instance.Get<LightWeaponSystemViewData>();

        typeIconDic.Add((int)lightWeaponType.Active, "img_guagnwuicon");
        typeIconDic.Add((int)lightWeaponType.Intensify, "img_qianghuaicon");
        typeIconDic.Add((int)lightWeaponType.Inscription, "img_mingwenicon");
        ui3DModel = UI3DModelMgr.Pool(icon_spr.gameObject);
        ui3DModel.SetRotateStatus(false);
        InitBtn();
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void TongqianClick(GameObject go)
    {

    }

    public void YinbiClick(GameObject go)
    {
    }

    public void JintiaoClick(GameObject go)
    {

    }

    public void YuanbaoClick(GameObject go)
    {

    }

    public void GoUpClick(GameObject go)
    {
        Global.SetScroll(item_sv, UtilScrollDic.Up, 500f);
    }

    public void DownClick(GameObject go)
    {
        Global.SetScroll(item_sv, UtilScrollDic.Down, 500f);
    }

    /// <summary>
    /// SetAllAttriDic reads nowStepDb and lvDb, which are set only after a weapon has been shown
    /// through SetShowRightUI.
    /// </summary>
    public void AllClick(GameObject go)
    {
        SetAllAttriDic();
        UIManager.GetInstance().Open("lightweaponalltypepanel", AllAttriDic, 2000, null, null, false);
        PlaySound();
    }

    public void ShowClick(GameObject go)
    {
        UIManager.GetInstance().Open("lightweaponuppanel", selectInfo, 0, null);
        PlaySound();
    }

    public void UpClick(GameObject go)
    {
        viewData.Send_UpWeapon();
        PlaySound();
    }

    /// <summary>
    /// Sends type 1 to activate an inactive weapon (nCe 0) and type 2 otherwise, matching the label
    /// chosen in SetShowRightUI.
    /// </summary>
    public void ActiveClick(GameObject go)
    {
        int type = 1;
        if (selectInfo.nCe > 0)
        {
            type = 2;
        }
        viewData.Send_SetLightWeapon(type, selectInfo.nId);
        PlaySound();
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("lightweaponpanel");
        PlaySound();
    }

    /// <summary>
    /// Sends type 3 to wear the weapon when nWear is not 1, and type 4 when it is. A type 3 reply
    /// makes Result_SetWeapon clear the wear flag on every other weapon.
    /// </summary>
    public void FashionClick(GameObject go)
    {
        int type = 3;
        if (selectInfo.nWear == 1)
        {
            type = 4;
        }
        viewData.Send_SetLightWeapon(type, selectInfo.nId);
        PlaySound();
    }

    /// <summary>
    /// Steps the preview forward through _next_step and stops when it is 0. The model is reloaded
    /// only when the next step uses a different model id.
    /// </summary>
    public void RClick(GameObject go)
    {
        PlaySound();
        if (showStepDb._next_step == 0)
        {
            return;
        }
        showStepDb = JsonDB.Get_lightWeaponStepDB(showStepDb._next_step);
        name_lbl.text = selectDb._lightWeapon_name;
        if (showStepDb._lightWeapon_model == showModelID)
        {
            return;
        }
        ShowModel(showStepDb._lightWeapon_model);


    }

    /// <summary>
    /// The previous step key is _id * 1000 + _step - 1, so _id 3 at step 4 looks up 3003. If that
    /// key is missing, the preview stays where it is, and the model is reloaded only when the model
    /// id changes.
    /// </summary>
    public void LClick(GameObject go)
    {
        PlaySound();
        int trueStep = showStepDb._id * 1000 + showStepDb._step - 1;
        if (JsonDB.lightWeaponStepDBDict.ContainsKey(trueStep))
        {
            showStepDb = JsonDB.Get_lightWeaponStepDB(trueStep);
            name_lbl.text = selectDb._lightWeapon_name;
        }
        if (showStepDb._lightWeapon_model == showModelID)
        {
            return;
        }
        ShowModel(showStepDb._lightWeapon_model);
    }

    /// <summary>
    /// helpId is set by SetShowUI for the active tab and stays 0 until a tab has been shown.
    /// </summary>
    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(helpId);
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
