/*
 * Drives one equipment slot in a character panel, either for the local main character (no
 * InterGhost) or for a viewed character passed in as an InterGhost. InitPos must run first to set
 * the slot position. It then calls CheckPos, which finds the item worn there, fills the icon,
 * quality frame, level label, bind marker, stars and effect, and ends with CheckCE, which offers a
 * higher-CE bag item through the up icon. Clicks go through On_Click, which waits for a possible
 * Double_Click before sending an item-tips message with action buttons; a double click takes the
 * item off instead. Each action button closes all windows and opens a panel keyed by an id,
 * passing this slot's position.
 */
using DataLibrary;
using InterMsg;
using static GarteRel.StaticData;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RoleEquipData : MonoBehaviour
{
    public GameObject redPoint_go;
    public GameObject upIcon_go;
    public UIButton upIcon_btn;
    public UISprite quaBg_spr;
    public UITexture icon_tex;
    public UISprite defaultIcon_spr;
    public GameObject bind_go;
    public UILabel level_lbl;
    public UIGrid star_grid;
    public Transform effect_tf;
    /// <summary>
    /// Slot position. It stays int.MaxValue until InitPos sets it, and it is the key used to find
    /// the worn item, the placeholder sprite and the bag candidates in CheckCE.
    /// </summary>
    private int mPostion = int.MaxValue;
    /// <summary>
    /// Item shown in the slot, or null when the slot is empty. InitDefault clears it and CheckPos
    /// fills it; for a talisman on an InterGhost, CheckPos builds a new InterItem that carries only
    /// mTypeID.
    /// </summary>
    private InterItem mInterItem;
    /// <summary>
    /// Set by Double_Click and read by the WaitCheckIsDoubleClick coroutine to cancel the
    /// single-click action. On_Click resets it before each wait.
    /// </summary>
    private bool IsDoubleClicked;
    private bool effectSpawned;
    /// <summary>
    /// Character being viewed. Null means the local main character, and several checks compare its
    /// roleID with the main character's to tell own data from another player's.
    /// </summary>
    private InterGhost mIg;
    /// <summary>
    /// Star sprites gathered from star_grid in Awake, in child order, and filled by SetHardenLevel.
    /// </summary>
    private List<UISprite> starList = new List<UISprite>();
    /// <summary>
    /// Bag item that CheckCE found to beat the equipped CE, or null; UpIconClick equips it.
    /// </summary>
    private InterItem betterEquipIt;

    /// <summary>
    /// Uses the found bag item by its bag position and type id with a count of 1. Nothing happens
    /// when CheckCE found no better item.
    /// </summary>
    public void UpIconClick()
    {
        if (this.betterEquipIt != null)
        {
            Global.mInterClient.BagUseItem(this.betterEquipIt.mPosition, this.betterEquipIt.mTypeID, 1, 0, 0);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// InitDefault runs before InitStar, so the slot looks empty until InitPos and CheckPos fill
    /// it.
    /// </summary>
    private void Awake()
    {
        this.InitDefault();
        this.InitStar();
    }

    private void InitStar()
    {
        foreach (Transform transform2 in this.star_grid.transform)
        {
            this.starList.Add(transform2.GetComponent<UISprite>());
        }
    }

    /// <summary>
    /// Stores the position and the viewed character, then names the GameObject after the position
    /// (position 3 gives "Pos3"). It shows the greyed placeholder sprite for that position and
    /// refreshes everything through CheckPos.
    /// </summary>
    public void InitPos(int pos, InterGhost ig = null)
    {
        this.mPostion = pos;
        this.mIg = ig;
        base.name = "Pos" + this.mPostion;
        this.defaultIcon_spr.spriteName = Global.GetEquipPosDefaultSpriteName(this.mPostion);
        this.defaultIcon_spr.MakePixelPerfect();
        Global.SetGrey(this.defaultIcon_spr, true);
        this.CheckPos();
    }

    /// <summary>
    /// With a viewed character, the red point changes only when that character is the main
    /// character; for another player it is left as it was. With no viewed character, the flag is
    /// applied directly.
    /// </summary>
    public void SetRp(bool isShow)
    {
        if (this.mIg != null)
        {
            if (this.mIg.roleID == Global.mInterClient.mMainCharacter.roleID)
            {
                this.redPoint_go.SetActive(isShow);
            }
        }
        else
        {
            this.redPoint_go.SetActive(isShow);
        }
    }

    /// <summary>
    /// Clears the double-click flag and starts the wait. The coroutine is only started while the
    /// GameObject is active in the hierarchy, because Unity cannot start coroutines on inactive
    /// objects.
    /// </summary>
    public void On_Click()
    {
        this.IsDoubleClicked = false;
        if (this.gameObject.activeInHierarchy)
        {
            base.StartCoroutine(this.WaitCheckIsDoubleClick());
        }
    }

    /// <summary>
    /// Looks for a bag item that could replace the slot's item and shows the up icon if one is
    /// found. The icon is hidden and betterEquipIt cleared first, so a slot with no candidate ends
    /// with no icon. The baseline is the equipped item's serverEquipCE, or 0 for an empty slot, so
    /// any fitting item with a positive CE qualifies for an empty slot.
    /// </summary>
    private void CheckCE()
    {
        long currentCE = 0L;
        this.betterEquipIt = null;
        GameObjectExpand.AFHide(this.upIcon_btn.gameObject);
        if (this.mInterItem != null)
        {
            currentCE = this.mInterItem.serverEquipCE;
        }
        using (Dictionary<int, InterItem>.Enumerator enumerator = Global.mInterClient.BagItemDic.GetEnumerator())
        {
            KeyValuePair<int, InterItem> _enum;
            // A candidate must be equipment, have need_job 0 or the main character's job, pass the
            // level check and belong to this slot's position. Each candidate with CE above the
            // equipped CE overwrites betterEquipIt, so the last one met in enumeration order is
            // kept. With CE 100 equipped and bag items of 150 then 120, the 120 item ends up
            // chosen.
            while (enumerator.MoveNext())
            {
                _enum = enumerator.Current;
                if (_enum.Value._DB == null)
                {
                    return;
                }
                if (InterItemDef.IsEquip(_enum.Value._DB._item_id))
                {
                    if ((_enum.Value._DB._need_job == 0) || (_enum.Value._DB._need_job == Global.mInterClient.mMainCharacter.mJob))
                    {
                        if (EquipUtil.IsEnoughLevelToEquip(InterClient.mItemDesp2[_enum.Value._DB._item_id]) && (InterItemDef.GetEquipPosition(_enum.Value._DB._item_id) == this.mPostion))
                        {
                            InterItem mItem = _enum.Value;
                            long serverEquipCE = mItem.serverEquipCE;
                            // For a viewed character, the icon is offered only when it is the main
                            // character, because the bag read here belongs to Global.mInterClient.
                            if (this.mIg != null)
                            {
                                if ((serverEquipCE > currentCE) && (this.mIg.roleID == Global.mInterClient.mMainCharacter.roleID))
                                {
                                    GameObjectExpand.AFShow(this.upIcon_btn.gameObject);
                                    this.betterEquipIt = mItem;
                                }
                            }
                            else if (serverEquipCE > currentCE)
                            {
                                GameObjectExpand.AFShow(this.upIcon_btn.gameObject);
                                this.betterEquipIt = mItem;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Waits frame by frame until more than 0.2 seconds of deltaTime have passed. If Double_Click
    /// sets IsDoubleClicked within that window, the coroutine ends with no single-click action.
    /// Otherwise it plays the sound and picks a tips display by slot kind and owner: talisman,
    /// another character's equipment, the main character's own equipment with action buttons, or an
    /// empty slot.
    /// </summary>
    private IEnumerator WaitCheckIsDoubleClick()
    {
        float waitTime = 0f;
        while (true)
        {
            yield return 1;
            waitTime += Time.deltaTime;
            // The time test comes before the flag test, so a double click registered in the same
            // frame the window runs out still lets the single-click action go ahead.
            if (waitTime > 0.2f)
            {
                break;
            }
            if (this.IsDoubleClicked)
            {
                yield break;
            }
        }
        this.ButtonSound();
        if (EquipUtil.IsTalisman(this.mPostion))
        {
            if (this.mIg == null)
            {
                InterCharacter mMainCharacter = Global.mInterClient.mMainCharacter;
                // Tips appear only when the talisman level is above 0. The upgrade button is added
                // only when UID "1168" is open.
                if (mMainCharacter.mTalismanLevel > 0)
                {
                    int talismanItemID = mMainCharacter.GetTalismanItemID();
                    List<UtilButtonParam> infos = new List<UtilButtonParam>();
                    if (SystemOpenUtil.CheckUIDOpen("1168"))
                    {
                        UtilButtonParam param = new UtilButtonParam {
                            ButtonFont = Global.GetTip("E_update_lv", new object[0]),
                            CallBack = new UtilButtonParam.ButtonCallBack(this.ShengJie2_Click)
                        };
                        infos.Add(param);
                    }
                    Dictionary<string, object> dictionary2 = new Dictionary<string, object> {
                        { 
                            "typeid",
                            talismanItemID
                        },
                        { 
                            "buttons",
                            infos
                        }
                    };
                    AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary2, false);
                }
            }
            else if (this.mIg.mTalismanLevel > 0)
            {
                int itemID = this.mIg.GetTalismanItemID();
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // "IsMain" is added as true only when the viewed character is not the main
                // character; for the main character's own ghost the key is absent.
                if (this.mIg.roleID != Global.mInterClient.mMainCharacter.roleID)
                {
                    dictionary.Add("IsMain", true);
                }
                dictionary.Add("typeid", itemID);
                dictionary.Add("InterGhost", this.mIg);
                AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary, false);
            }
        }
        else if (this.mIg != null)
        {
            // Another character's worn item is shown together with the InterGhost and no action
            // buttons; an empty slot shows nothing.
            if (this.mInterItem != null)
            {
                Dictionary<string, object> dictionary3 = new Dictionary<string, object> {
                    { 
                        "interitem",
                        this.mInterItem
                    },
                    { 
                        "InterGhost",
                        this.mIg
                    }
                };
                AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary3, true);
            }
        }
        else if (this.mInterItem != null)
        {
            Dictionary<string, object> tipsData = new Dictionary<string, object> {
                { 
                    "interitem",
                    this.mInterItem
                }
            };
            List<UtilButtonParam> buttons = new List<UtilButtonParam>();
            // The take-off button appears only for items whose _can_remove is 1, the same check
            // Double_Click uses.
            if (this.mInterItem._DB._can_remove == 1)
            {
                UtilButtonParam item = new UtilButtonParam {
                    ButtonFont = Global.GetTip("F_I_P_2", new object[0]),
                    CallBack = new UtilButtonParam.ButtonCallBack(this.Resurrection)
                };
                buttons.Add(item);
            }
            // Cape items get train, wash and a show/hide toggle. The toggle's label depends on
            // whether GetCapeState is 0, but both labels call the same RequestHideOrShowCape.
            if (InterItemDef.IsCapeEquip(this.mInterItem.mTypeID))
            {
                UtilButtonParam item = new UtilButtonParam {
                    ButtonFont = Global.GetTip("Common_Train", new object[0]),
                    CallBack = new UtilButtonParam.ButtonCallBack(this.EquipCapeTrain_Click)
                };
                buttons.Add(item);
                item = new UtilButtonParam {
                    ButtonFont = Global.GetTip("Common_Wash", new object[0]),
                    CallBack = new UtilButtonParam.ButtonCallBack(this.EquipCapeWash_Click)
                };
                buttons.Add(item);
                if (ModelManager.Instance.Get<EquipUpgradeViewData>().GetCapeState == 0)
                {
                    item = new UtilButtonParam {
                        ButtonFont = Global.GetTip("CapeEquip_Tip_2", new object[0]),
                        CallBack = delegate {
                            ModelManager.Instance.Get<EquipUpgradeViewData>().RequestHideOrShowCape();
                        }
                    };
                    buttons.Add(item);
                }
                else
                {
                    item = new UtilButtonParam {
                        ButtonFont = Global.GetTip("CapeEquip_Tip_1", new object[0]),
                        CallBack = delegate {
                            ModelManager.Instance.Get<EquipUpgradeViewData>().RequestHideOrShowCape();
                        }
                    };
                    buttons.Add(item);
                }
            }
            else
            {
                // Each further button needs both its system id and its UID open. Level up also
                // needs an EquipUpLevelDB row with a non-zero _replaceEqpId, and compose needs an
                // EquipFusionDB row for the type id.
                if (SystemOpenUtil.CheckSystemOpen(104801) && SystemOpenUtil.CheckUIDOpen("104801"))
                {
                    EquipUpLevelDB _equipUpLv = JsonDB.Get_EquipUpLevelDB(this.mInterItem.mTypeID);
                    if ((_equipUpLv != null) && (_equipUpLv._replaceEqpId != 0))
                    {
                        UtilButtonParam item = new UtilButtonParam {
                            ButtonFont = Global.GetTip("Common_LevelUp", new object[0]),
                            CallBack = new UtilButtonParam.ButtonCallBack(this.EquipLevelUp_Click),
                            btnSystemId = 104801
                        };
                        buttons.Add(item);
                    }
                }
                if (SystemOpenUtil.CheckSystemOpen(104802) && (SystemOpenUtil.CheckUIDOpen("104802") && (JsonDB.Get_EquipFusionDB(this.mInterItem.mTypeID) != null)))
                {
                    UtilButtonParam item = new UtilButtonParam {
                        ButtonFont = Global.GetTip("Common_Compose", new object[0]),
                        CallBack = new UtilButtonParam.ButtonCallBack(this.EquipCompose_Click),
                        btnSystemId = 104802
                    };
                    buttons.Add(item);
                }
                // Row 1 of EquipPublicDB holds the ';'-separated position lists for hardening, gem
                // inlay and signature. Each loop compares the entries with the item's mPosition
                // and adds its button at the first match. With _canHardenPos "1;2;5", an item at
                // position 5 gets the harden button once.
                EquipPublicDB _equipPublicDB = JsonDB.Get_EquipPublicDB(1);
                if (SystemOpenUtil.CheckSystemOpen(104803) && SystemOpenUtil.CheckUIDOpen("104803"))
                {
                    string[] hardenPos = _equipPublicDB._canHardenPos.Split(new char[] { ';' });
                    for (int i = 0; i < hardenPos.Length; i++)
                    {
                        if (this.mInterItem.mPosition == StringExpand.AFToInt(hardenPos[i], 0))
                        {
                            UtilButtonParam item = new UtilButtonParam {
                                ButtonFont = Global.GetTip("Common_Harden", new object[0]),
                                CallBack = new UtilButtonParam.ButtonCallBack(this.EquipHarden_Click),
                                btnSystemId = 104803
                            };
                            buttons.Add(item);
                            break;
                        }
                    }
                }
                if (SystemOpenUtil.CheckSystemOpen(0x41e) && SystemOpenUtil.CheckUIDOpen("1054"))
                {
                    string[] gemPos = _equipPublicDB._canInlayGemPos.Split(new char[] { ';' });
                    for (int j = 0; j < gemPos.Length; j++)
                    {
                        if (this.mInterItem.mPosition == StringExpand.AFToInt(gemPos[j], 0))
                        {
                            UtilButtonParam item = new UtilButtonParam {
                                ButtonFont = Global.GetTip("Common_GemHole", new object[0]),
                                CallBack = new UtilButtonParam.ButtonCallBack(this.EquipGemHole_Click),
                                btnSystemId = 0x41e
                            };
                            buttons.Add(item);
                            break;
                        }
                    }
                }
                if (SystemOpenUtil.CheckSystemOpen(104804) && SystemOpenUtil.CheckUIDOpen("104804"))
                {
                    string[] signaturePos = _equipPublicDB._canSignatureDressPos.Split(new char[] { ';' });
                    for (int k = 0; k < signaturePos.Length; k++)
                    {
                        if (this.mInterItem.mPosition == StringExpand.AFToInt(signaturePos[k], 0))
                        {
                            UtilButtonParam item = new UtilButtonParam {
                                ButtonFont = Global.GetTip("Common_Signature", new object[0]),
                                CallBack = new UtilButtonParam.ButtonCallBack(this.EquipSignature_Click),
                                btnSystemId = 104804
                            };
                            buttons.Add(item);
                            break;
                        }
                    }
                }
            }
            tipsData.Add("buttons", buttons);
            AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", tipsData, true);
        }
        else
        {
            // Empty slot: only shirt positions get a confirm dialog, whose confirm callback opens
            // panel 1145. Every other empty position does nothing, because uid stays 0.
            int uid = 0;
            string tipKey = "";
            if (EquipUtil.IsShirt(this.mPostion))
            {
                uid = 1145;
                tipKey = "TIP_CHARACTER_EMPTY_SHIRT";
            }
            if (uid != 0)
            {
                TipParam tipParam = new TipParam {
                    Text = Global.GetTip(tipKey, new object[0]),
                    RCallBack = delegate {
                        SystemOpenUtil.OpenPanel(uid, null, false, null, 0);
                    }
                };
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
            }
        }
    }

    /// <summary>
    /// Each of these handlers closes all open windows and then opens its panel, passing this slot's
    /// position as the argument.
    /// </summary>
    private void EquipCapeTrain_Click()
    {
        UIManager.GetInstance().CloseAllAfwindow();
        SystemOpenUtil.OpenPanel(104811, this.mPostion, false, null, 0);
    }

    private void EquipCapeWash_Click()
    {
        UIManager.GetInstance().CloseAllAfwindow();
        SystemOpenUtil.OpenPanel(104812, this.mPostion, false, null, 0);
    }

    private void EquipUpgrade_Click()
    {
        UIManager.GetInstance().CloseAllAfwindow();
        SystemOpenUtil.OpenPanel(104800, this.mPostion, false, null, 0);
    }

    private void EquipLevelUp_Click()
    {
        UIManager.GetInstance().CloseAllAfwindow();
        SystemOpenUtil.OpenPanel(104801, this.mPostion, false, null, 0);
    }

    private void EquipCompose_Click()
    {
        UIManager.GetInstance().CloseAllAfwindow();
        SystemOpenUtil.OpenPanel(104802, this.mPostion, false, null, 0);
    }

    private void EquipHarden_Click()
    {
        UIManager.GetInstance().CloseAllAfwindow();
        SystemOpenUtil.OpenPanel(104803, this.mPostion, false, null, 0);
    }

    private void EquipGemHole_Click()
    {
        UIManager.GetInstance().CloseAllAfwindow();
        SystemOpenUtil.OpenPanel(0x41e, this.mPostion, false, null, 0);
    }

    private void EquipSignature_Click()
    {
        UIManager.GetInstance().CloseAllAfwindow();
        SystemOpenUtil.OpenPanel(104804, this.mPostion, false, null, 0);
    }

    /// <summary>
    /// Sets the flag that stops a pending single-click coroutine, then takes the item off by its
    /// own mPosition if _DB exists and _can_remove is 1. For a viewed character this happens only
    /// when it is the main character, so another player's items are not undressed. The role id is
    /// logged first.
    /// </summary>
    public void Double_Click()
    {
        this.IsDoubleClicked = true;
        this.ButtonSound();
        if ((this.mInterItem != null) && ((this.mInterItem._DB != null) && (this.mInterItem._DB._can_remove == 1)))
        {
            if (this.mIg != null)
            {
                LoggerHelper.Debug("玩家Id==" + this.mIg.roleID, null, false);
                if (this.mIg.roleID == Global.mInterClient.mMainCharacter.roleID)
                {
                    Global.mInterClient.UndressItem(this.mInterItem.mPosition);
                }
            }
            else
            {
                Global.mInterClient.UndressItem(this.mInterItem.mPosition);
            }
        }
    }

    /// <summary>
    /// Rebuilds the whole slot view. The bind marker and any effect children are cleared first, so
    /// leftovers from an earlier item do not remain. heroGrade ends as the type id to display (0
    /// when nothing is found), and index ends as the harden level used for the stars and the
    /// effect.
    /// </summary>
    public void CheckPos()
    {
        int heroGrade = 0;
        int index = 0;
        UIEffectParam param;
        GameObjectExpand.AFHide(this.bind_go);
        NGUITools.DestroyChildren(this.effect_tf);
        if (this.mIg != null)
        {
            // Talisman on a viewed character: builds a new InterItem whose mTypeID comes from the
            // amulet row for the talisman level. It falls back to GetTalismanItemID when no row
            // exists.
            if (EquipUtil.IsTalisman(this.mPostion))
            {
                if (this.mIg.mTalismanLevel > 0)
                {
                    heroGrade = this.mIg.GetTalismanItemID();
                    this.mInterItem = new InterItem();
                    achieve_amuletDB _amuletDB = JsonDB.Get_achieve_amuletDB(this.mIg.mTalismanLevel);
                    if (_amuletDB != null)
                    {
                        heroGrade = _amuletDB._itemID;
                    }
                    this.mInterItem.mTypeID = heroGrade;
                }
            }
            else
            {
                // mInfoItems is keyed by position, and the loop stops at this slot's entry. For
                // the main character's own ghost it stops right after taking the type id, so that
                // path sets no harden effect and no bind marker.
                foreach (KeyValuePair<object, object> pair in this.mIg.mInfoItems)
                {
                    if (((int) pair.Key) == this.mPostion)
                    {
                        this.mInterItem = pair.Value as InterItem;
                        heroGrade = this.mInterItem.mTypeID;
                        if (this.mIg.roleID == Global.mInterClient.mMainCharacter.roleID)
                        {
                            break;
                        }
                        index = EquipUtil.GetOtherPlayerEquipHardenLvAndProgress(this.mPostion)[0];
                        if (EquipUtil.IsCloak(this.mPostion))
                        {
                            index = this.GetCloakEffLv(this.mInterItem);
                        }
                        // The effect level is rounded down to a multiple of 3: index 7 builds the
                        // name with 6, and index 3 builds it with 3. Below 3, no effect is loaded.
                        if (index >= 3)
                        {
                            param = new UIEffectParam();
                            string[] effectNameParts = new string[] { "cuilianxingjitubiao_", Convert.ToString((int) ((index / 3) * 3)), "_effect" };
                            param.effectName = StringHelper.BuildString(effectNameParts);
                            param.uiCenterSprite = this.effect_tf.GetComponent<UISprite>();
                            param.parentTf = this.effect_tf;
                            UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
                        }
                        this.bind_go.SetActive(InterItemDef.CheckItemFlag(this.mInterItem.mItemFlags, InterItemDef.ItemFlag.Bind));
                        break;
                    }
                }
            }
        }
        else if (EquipUtil.IsTalisman(this.mPostion))
        {
            // Main-character talisman: only the type id is taken, and mInterItem is left as it is.
            heroGrade = Global.mInterClient.mMainCharacter.GetTalismanItemID();
        }
        else
        {
            object value;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(this.mPostion, out value))
            {
                this.mInterItem = value as InterItem;
                heroGrade = this.mInterItem.mTypeID;
                // The harden level comes from EquipUtil by position. For cloaks, GetCloakEffLv
                // replaces it, so quality 2 gives 9 and loads the effect built with 9.
                index = EquipUtil.GetEquipHardenLvAndProgress(this.mPostion)[0];
                if (EquipUtil.IsCloak(this.mPostion))
                {
                    index = this.GetCloakEffLv(this.mInterItem);
                }
                if (index >= 3)
                {
                    param = new UIEffectParam();
                    string[] effectNameParts = new string[] { "cuilianxingjitubiao_", Convert.ToString((int) ((index / 3) * 3)), "_effect" };
                    param.effectName = StringHelper.BuildString(effectNameParts);
                    param.uiCenterSprite = this.effect_tf.GetComponent<UISprite>();
                    param.parentTf = this.effect_tf;
                    UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
                }
                this.bind_go.SetActive(InterItemDef.CheckItemFlag(this.mInterItem.mItemFlags, InterItemDef.ItemFlag.Bind));
            }
        }
        // Cloaks use their level only for the effect; their stars are set from 0.
        if (EquipUtil.IsCloak(this.mPostion))
        {
            index = 0;
        }
        InterItemDef.SetHardenLevel(this.starList, index);
        // If heroGrade has no item description, the slot is reset through InitDefault, and CheckCE
        // still runs afterwards.
        InterItemDef item = Global.mInterClient.TryGetItemDesp(heroGrade);
        if (item != null)
        {
            GameObjectExpand.AFShow(this.level_lbl.gameObject);
            int showLevel = 0;
            // Capes show their own level from mCapeDataParam, defaulting to 1 when none is found.
            // Other items show the item's required level.
            if (InterItemDef.IsCapeEquip(heroGrade))
            {
                showLevel = 1;
                // Another player's cape level comes from the viewed character's mInfoItems.
                // Otherwise, including the main character's own ghost, it comes from the local
                // main character's items.
                if ((this.mIg != null) && (this.mIg.roleID != Global.mInterClient.mMainCharacter.roleID))
                {
                    foreach (KeyValuePair<object, object> pair2 in this.mIg.mInfoItems)
                    {
                        if (((int) pair2.Key) == this.mPostion)
                        {
                            InterItem otherItem = pair2.Value as InterItem;
                            if (otherItem.mCapeDataParam != null)
                            {
                                showLevel = otherItem.mCapeDataParam.level;
                            }
                            break;
                        }
                    }
                }
                else if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(this.mPostion))
                {
                    InterItem mainItem = Global.mInterClient.mMainCharacter.mItems[this.mPostion] as InterItem;
                    if (mainItem.mCapeDataParam != null)
                    {
                        showLevel = mainItem.mCapeDataParam.level;
                    }
                }
            }
            else
            {
                showLevel = item._DB._need_level;
            }
            this.level_lbl.text = Global.GetTip("G_I_E_11316", new object[] { showLevel });
            EquipUtil.SetItemQua(this.quaBg_spr, item._DB._quality, 82);
            GameObjectExpand.AFHide(this.defaultIcon_spr.gameObject);
            // The icon path is data_GoodIconPath followed by the icon id. The placeholder sprite
            // is hidden just before loading it.
            object[] iconPathParts = new object[] { AssetsManager.data_GoodIconPath, item._DB._icon_id };
            UITextureParam textureParam = new UITextureParam(this.icon_tex.gameObject);
            textureParam.texturePath = StringHelper.BuildString(iconPathParts);
            textureParam.texture = this.icon_tex;
            UITextureManager.Instance.LoadTexture(textureParam, true);
        }
        else
        {
            this.InitDefault();
        }
        // CheckCE runs last, so its baseline uses the mInterItem just chosen above.
        this.CheckCE();
    }

    /// <summary>
    /// Cloak effect level is three per quality step, counting quality 0 as the first step: quality
    /// 0 gives 3, and quality 3 gives 12.
    /// </summary>
    private int GetCloakEffLv(InterItem item)
    {
        return ((item._DB._quality + 1) * 3);
    }

    /// <summary>
    /// Returns the slot to its empty look: clears mInterItem, sets the quality-0 frame, shows the
    /// placeholder, clears the texture and hides the level label.
    /// </summary>
    private void InitDefault()
    {
        this.mInterItem = null;
        this.quaBg_spr.spriteName = EquipUtil.GetQualityBgSprName(0);
        GameObjectExpand.AFShow(this.defaultIcon_spr.gameObject);
        UITextureManager.Instance.ClearTexture(this.icon_tex);
        GameObjectExpand.AFHide(this.level_lbl.gameObject);
    }

    /// <summary>
    /// Take-off button callback. It undresses by the slot position, whereas Double_Click uses the
    /// item's own mPosition.
    /// </summary>
    private void Resurrection()
    {
        Global.mInterClient.UndressItem(this.mPostion);
    }

    /// <summary>
    /// Opens a panel by id with no slot argument and the third flag set to true, unlike the slot
    /// handlers above.
    /// </summary>
    private void UpGrade_Click()
    {
        SystemOpenUtil.OpenPanel(0x418, null, true, null, 0);
    }

    private void ShengJie2_Click()
    {
        SystemOpenUtil.OpenPanel(1168, null, false, null, 0);
    }

    private void Gem_Click()
    {
        SystemOpenUtil.OpenPanel(0x41e, null, true, null, 0);
    }

    private void ButtonSound()
    {
        Global.OpenCloseSound();
    }
}
