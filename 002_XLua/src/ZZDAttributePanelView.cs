/*
 * Drives a two-tab attribute panel whose data comes from a Lua-side system and the message bus.
 * ShowZZDAttr resets the panel, stores the panel type and the two item type IDs, then asks Lua for
 * the first tab's data. UpdateMedicalInfo answers that request: it selects a tab, stores the used
 * and total counts, and fills the item, attribute and use-button widgets through SetItemDate,
 * GetItemDef, SetPointParam and SetUseButton. Item changes, use results and red-point counts
 * arrive as separate bus messages and refresh only their own parts. Shared state such as
 * CurShowTypeID and mType ties the button handlers to the outgoing Lua messages.
 */
using XLua;
using System.Collections.Generic;
using System;
using System.Collections.Generic;
using AllaNor;

public class ZZDAttributePanelView : UnityEngine.MonoBehaviour
{
    public UISprite itemEffect;
    public UISprite mQua;
    public UnityEngine.GameObject mObj;
    public UnityEngine.Transform bg_tf;
    public UILabel Button1Label;
    public UILabel Button2Label;
    public UISprite Button1BG;
    public UISprite Button2BG;
    public UnityEngine.GameObject Button1Tip;
    public UnityEngine.GameObject Button2Tip;
    public UISprite ItemIcon;
    public UILabel mItemName;
    public UILabel mItemNum;
    public UILabel UseButtonFont;
    public UISprite UseButtonBG;
    public UILabel mAttrTitle;
    public UIGrid mUIGrid;
    /// <summary>
    /// Pooled attribute rows, filled in order by SetPointParam. AttrParams1 and AttrParams2 are
    /// indexed in parallel with this list, so all three need at least as many entries as an item
    /// has positive attributes.
    /// </summary>
    public System.Collections.Generic.List<UnityEngine.GameObject> AttrObjs = new System.Collections.Generic.List<UnityEngine.GameObject>{};
    public System.Collections.Generic.List<UILabel> AttrParams1 = new System.Collections.Generic.List<UILabel>{};
    public System.Collections.Generic.List<UILabel> AttrParams2 = new System.Collections.Generic.List<UILabel>{};
    public UnityEngine.GameObject nextPropArrowGo;
    public UnityEngine.GameObject fullLevelGo;
    public UILabel title_label;
    public UnityEngine.Color selectColor;
    public UnityEngine.Color unSelectColor;
    public string selectSprName = "img_biaoqian1";
    public string unSelectSprName = "img_biaoqian2";
    /// <summary>
    /// Selects the Lua target name in GetLuaName. It is reset to "" by InitDefault, and while it is
    /// empty SendMsg goes to an empty name.
    /// </summary>
    private string mType = "";
    /// <summary>
    /// Set from windowparam[0] by UpdateSystemDate and used only as the key for the grade lookup in
    /// SetUseButton.
    /// </summary>
    private int mTypeID;
    private int mTypeID1;
    private int mTypeID2;
    /// <summary>
    /// The item type ID of the tab now shown, or 0 when no tab is selected. Button clicks, the use
    /// button and item tips all key off this value.
    /// </summary>
    private int CurShowTypeID;
    private int mSubType;
    private int AlreadyUseNum;
    private int TotalUseNum;
    private int systemId;
    private System.Collections.Generic.List<UnityEngine.GameObject> mAnimArrows = new System.Collections.Generic.List<UnityEngine.GameObject>{};
    private int[] oldPoint = new int[7];
    private int[] addPoint = new int[7];
    /// <summary>
    /// Counts received from the panel red-point message. A value above zero lights the matching
    /// tab's tip in FRESH_RED_POINT.
    /// </summary>
    private int lowNum;
    private int HighNum;
    /// <summary>
    /// Clicking the tab that is already shown does nothing. Otherwise it asks Lua for tab 1 data,
    /// and the answer arrives later through UpdateMedicalInfo.
    /// </summary>
    public void Button1Click()
    {
        try {
            PlaySound();
            if (CurShowTypeID == mTypeID1)
            {
                return;
            }
            SendMsg(104, "");
        }
        catch(Exception)
        {
        }
    }
    
    /// <summary>
    /// Mirror of Button1Click for the second tab, using message 105 instead of 104.
    /// </summary>
    public void Button2Click()
    {
        try {
            PlaySound();
            if (CurShowTypeID == mTypeID2)
            {
                return;
            }
            SendMsg(105, "");
        }
        catch(Exception)
        {
        }
    }
    
    private void AddUIListeners()
    {
    }
    
    /// <summary>
    /// Every registration here has a matching removal in RemoveListeners. Both lists must be kept
    /// in sync, or a destroyed panel would still receive callbacks. The four system sources share
    /// the same three handlers, so the handlers cannot tell which system sent a message.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("ZZDAttribute_CloseClick", CloseClick2);
        MsgDispatch.AddListener("ZZDAttribute_ShowZZDAttr", ShowZZDAttr);
        MsgDispatch.AddListener(1000003, Process_Item_Change);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.AddListener("FaZhenSystemLogic_UPDATE_PANEL_REDPOINT", UpdatePanelRedPointState);
        MsgDispatch.AddListener("HorseSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.AddListener("JadeSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.AddListener("PifengSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.AddListener("TrumpSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.AddListener("HorseSystemLogic_UPDATE_MEDICAL_INFO", UpdateMedicalInfo);
        MsgDispatch.AddListener("JadeSystemLogic_UPDATE_MEDICAL_INFO", UpdateMedicalInfo);
        MsgDispatch.AddListener("PifengSystemLogic_UPDATE_MEDICAL_INFO", UpdateMedicalInfo);
        MsgDispatch.AddListener("TrumpSystemLogic_UPDATE_MEDICAL_INFO", UpdateMedicalInfo);
        MsgDispatch.AddListener("HorseSystemLogic_MEDICAL_RESULT", UpdateMedicalResult);
        MsgDispatch.AddListener("JadeSystemLogic_MEDICAL_RESULT", UpdateMedicalResult);
        MsgDispatch.AddListener("PifengSystemLogic_MEDICAL_RESULT", UpdateMedicalResult);
        MsgDispatch.AddListener("TrumpSystemLogic_MEDICAL_RESULT", UpdateMedicalResult);
    }
    
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ZZDAttribute_CloseClick", CloseClick2);
        MsgDispatch.RemoveListener("ZZDAttribute_ShowZZDAttr", ShowZZDAttr);
        MsgDispatch.RemoveListener(1000003, Process_Item_Change);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.RemoveListener("FaZhenSystemLogic_UPDATE_PANEL_REDPOINT", UpdatePanelRedPointState);
        MsgDispatch.RemoveListener("HorseSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.RemoveListener("JadeSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.RemoveListener("PifengSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.RemoveListener("TrumpSystemLogic_SYSTEM_DATE", UpdateSystemDate);
        MsgDispatch.RemoveListener("HorseSystemLogic_UPDATE_MEDICAL_INFO", UpdateMedicalInfo);
        MsgDispatch.RemoveListener("JadeSystemLogic_UPDATE_MEDICAL_INFO", UpdateMedicalInfo);
        MsgDispatch.RemoveListener("PifengSystemLogic_UPDATE_MEDICAL_INFO", UpdateMedicalInfo);
        MsgDispatch.RemoveListener("TrumpSystemLogic_UPDATE_MEDICAL_INFO", UpdateMedicalInfo);
        MsgDispatch.RemoveListener("HorseSystemLogic_MEDICAL_RESULT", UpdateMedicalResult);
        MsgDispatch.RemoveListener("JadeSystemLogic_MEDICAL_RESULT", UpdateMedicalResult);
        MsgDispatch.RemoveListener("PifengSystemLogic_MEDICAL_RESULT", UpdateMedicalResult);
        MsgDispatch.RemoveListener("TrumpSystemLogic_MEDICAL_RESULT", UpdateMedicalResult);
    }
    
    /// <summary>
    /// Listeners are attached in Awake, which comes before Start. Messages sent while the object is
    /// inactive but already awake are still handled.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }
    
    private void OnDestroy()
    {
        RemoveListeners();
    }
    
    private void Start()
    {
        // Builds the shared background with a localized title, parents it to bg_tf and passes
        // CloseClick as its close callback. The last two arguments are fixed values given to the
        // builder.
        PubBgPrefabParam tmp = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("ZZDA_D_11572"), bg_tf, CloseClick, PubBgPrefabType.BgType1, 574, 491);
        // Lets a click on the background shield close the panel as well.
        tmp.isBgShieldClosed = true;
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, tmp, true);
    }
    
    public void SetSystem(int _systemId = 0)
    {
        systemId = _systemId;
    }
    
    /// <summary>
    /// Updates the counts only when the message names this panel's systemId. The red points are
    /// redrawn in either case.
    /// </summary>
    private void UpdatePanelRedPointState(object obj)
    {
        if (obj == null)
        {
            return;
        }
        funcsystem.S_C_PanelRedPoint result = obj as funcsystem.S_C_PanelRedPoint;
        if (result.nSystemID == systemId)
        {
            if (result.nLowMedicalSpecified)
            {
                lowNum = result.nLowMedical;
            }
            if (result.nHighMedicalSpecified)
            {
                HighNum = result.nHighMedical;
            }
        }
        FRESH_RED_POINT();
    }
    
    /// <summary>
    /// Resets the panel first, so values from a previous opening cannot leak into this one. mType
    /// and systemId must be stored before SendMsg, because GetLuaName reads mType. A missing key or
    /// wrong value type throws, and the catch leaves the panel shown with only the fields that were
    /// set before the failure.
    /// </summary>
    private void ShowZZDAttr(object param)
    {
        try {
            InitDefault();
            GameObjectExpand.AFShow(mObj);
            var paramDic = param as Dictionary<string, object>;
            mType = (string)(paramDic["type"]);
            mTypeID1 = (int)(paramDic["typeid1"]);
            // Both calls also set the quality frame and effect, so after this pair they show
            // typeid2's quality until a fresh SetItemDate call runs.
            GetItemDef(mTypeID1, Button1Label);
            mTypeID2 = (int)(paramDic["typeid2"]);
            GetItemDef(mTypeID2, Button2Label);
            systemId = (int)(paramDic["systemId"]);
            SendMsg(104, "");
            FRESH_RED_POINT();
        }
        catch(Exception)
        {
        }
    }
    
    /// <summary>
    /// Compares each tip's current activeSelf with its target state and changes only tips that
    /// differ.
    /// </summary>
    private void FRESH_RED_POINT(object param = null)
    {
        try {
            bool isRedPoint = false;
            isRedPoint = lowNum > 0;
            if (Button1Tip.activeSelf != isRedPoint)
            {
                Button1Tip.SetActive(isRedPoint);
            }
            isRedPoint = HighNum > 0;
            if (Button2Tip.activeSelf != isRedPoint)
            {
                Button2Tip.SetActive(isRedPoint);
            }
        }
        catch(Exception)
        {
        }
    }
    
    /// <summary>
    /// Messages flagged clientmsg == 1 are ignored. Other changes refresh only the owned count, and
    /// only when the position is in the bag.
    /// </summary>
    private void Process_Item_Change(object param)
    {
        try {
            Dictionary<string, int> tempDic = (Dictionary<string, int>)(param);
            if (tempDic["clientmsg"] == 1)
            {
                return;
            }
            if (EquipUtil.IsItemInBag(tempDic["position"]))
            {
                SetItemDate();
            }
        }
        catch(Exception)
        {
        }
    }
    
    /// <summary>
    /// needNum is the remaining allowance, clamped at zero. tempNum is the smaller of that
    /// allowance and the owned count. Example: TotalUseNum 10, AlreadyUseNum 7 and 5 items owned
    /// give needNum 3 and tempNum 3. Without fresh, only the count label changes.
    /// </summary>
    private void SetItemDate(bool fresh = false)
    {
        try {
            LoggerHelper.Debug("资质==CurShowTypeID-->" + CurShowTypeID, null, false);
            if (CurShowTypeID > 0)
            {
                int itemNum = InterMsg.InterItemDef.GetItemNumInBag(CurShowTypeID);
                mItemNum.text = StringHelper.BuildString("[643319FF]", Global.GetTip("ZZDA_D_11573"), "[-][43BA27FF]", itemNum);
                int needNum = TotalUseNum - AlreadyUseNum;
                if (needNum < 0)
                {
                    needNum = 0;
                }
                int tempNum = 0;
                if (itemNum >= needNum)
                {
                    tempNum = needNum;
                }
                else
                {
                    tempNum = itemNum;
                }
                if (fresh)
                {
                    // basenum is the amount already used and plugnum is the amount still usable.
                    // SetPointParam multiplies both by each attribute value.
                    GetItemDef(CurShowTypeID, mItemName, true, ItemIcon, null, AlreadyUseNum, tempNum);
                }
            }
        }
        catch(Exception)
        {
        }
    }
    
    /// <summary>
    /// A null or non-matching message is ignored. A matching one with an empty windowparam throws
    /// outside any try block.
    /// </summary>
    private void UpdateSystemDate(object cmd)
    {
        funcsystem.funcsystem msgData = cmd as funcsystem.funcsystem;
        if (msgData != null)
        {
            mTypeID = msgData.windowparam[0];
        }
    }
    
    /// <summary>
    /// Selects the tab from nMedicalType. Types other than 1 and 2 yield CurShowTypeID 0, and
    /// SetItemDate then skips all item widgets.
    /// </summary>
    private void UpdateMedicalInfo(object cmd)
    {
        funcsystem.SysMedicalInfo result = cmd as funcsystem.SysMedicalInfo;
        if (result != null)
        {
            CurShowTypeID = ChangeButtonState(result.nMedicalType);
            LoggerHelper.Debug("资质==111==CurShowTypeID-->" + CurShowTypeID, null, false);
            if (result.nMedicalType == 1)
            {
                title_label.text = Global.GetTip("ID_HORSE_TITLE_INFO1");
            }
            else if (result.nMedicalType == 2)
            {
                title_label.text = Global.GetTip("ID_HORSE_TITLE_INFO2");
            }
            AlreadyUseNum = result.nNowUse;
            TotalUseNum = result.nCanUse;
            mAttrTitle.text = Global.GetTip("ZZDA_D_11574", ColorFormatHelper.GetDefaultColorHex(), AlreadyUseNum, TotalUseNum, "[43ba27]", result.nNextAdd);
            // The attribute labels are filled here before SetFullLevelStatus runs, so in the
            // full-level case the next-value column they just received is cleared again.
            SetItemDate(true);
            var isUpdgrade = false;
            // Full level means every allowed use has been spent and no further increase is
            // reported. Example: 10 of 10 used with nNextAdd 0 gives full level, while 10 of 10
            // with nNextAdd 5 does not.
            isUpdgrade = AlreadyUseNum >= TotalUseNum && !(result.nNextAdd > 0);
            SetFullLevelStatus(isUpdgrade);
        }
    }
    
    /// <summary>
    /// The owned count is refreshed for every result. Only a result of 1 asks Lua again for the
    /// current tab, which brings a new UpdateMedicalInfo call.
    /// </summary>
    private void UpdateMedicalResult(object cmd)
    {
        SetItemDate();
        funcsystem.SysMedicalResult result = cmd as funcsystem.SysMedicalResult;
        if (result != null && result.nResult == 1)
        {
            if (CurShowTypeID == mTypeID1)
            {
                SendMsg(104, "");
                return;
            }
            if (CurShowTypeID == mTypeID2)
            {
                SendMsg(105, "");
            }
        }
    }
    
    /// <summary>
    /// Only the non-full branch shows mUIGrid again, so a grid hidden elsewhere stays hidden at
    /// full level.
    /// </summary>
    private void SetFullLevelStatus(bool isFullLevel)
    {
        if (isFullLevel)
        {
            GameObjectExpand.AFHide(nextPropArrowGo);
            GameObjectExpand.AFShow(fullLevelGo);
            foreach (UILabel label in AttrParams2)
            {
                label.text = "";
            }
        }
        else
        {
            GameObjectExpand.AFShow(mUIGrid.gameObject);
            GameObjectExpand.AFShow(nextPropArrowGo);
            GameObjectExpand.AFHide(fullLevelGo);
        }
    }
    
    /// <summary>
    /// Returns null for an unknown id instead of throwing, because the dictionary lookup failure is
    /// caught here.
    /// </summary>
    private PlayerSystemDef GetPlayerSystemMattri(int id)
    {
        PlayerSystemDef result;
        try {
            result = DisplayGround.playerSystemDefDic[id];
        }
        catch(Exception)
        {
            result = null;
        }
        return result;
    }
    
    /// <summary>
    /// The quality frame and effect are always updated from typeid, whichever label is passed. The
    /// tab labels get fixed localized text, and only mItemName gets the item's own name. Colour,
    /// the use button and the attribute rows are updated only when changelabelcolor is true. An
    /// unknown typeid throws on the lookup, and the catch leaves every widget unchanged.
    /// </summary>
    private void GetItemDef(int typeid, UILabel label = null, bool changelabelcolor = false, UISprite texture = null, UISprite effect = null, int basenum = (int)(0), int plugnum = (int)(0))
    {
        try {
            InterMsg.InterItemDef _idef = InterClient.mItemDesp2[typeid];
            EquipUtil.SetItemQua(mQua, _idef._DB._quality, 68);
            EquipUtil.SetItemEffect(itemEffect, _idef._DB._quality);
            if (effect)
            {
                EquipUtil.AddItemEffect(effect, _idef._DB._quality, 68);
            }
            if (texture)
            {
                DynamicIconAtlasManager._instance.SetSprite(_idef._DB._icon_id.ToString(), texture);
            }
            if (label)
            {
                if (label == Button1Label)
                {
                    label.text = Global.GetTip("ZZDA_D_11575");
                }
                else if (label == Button2Label)
                {
                    label.text = Global.GetTip("ZZDA_D_11576");
                }
                else if (label == mItemName)
                {
                    label.text = _idef._DB._name;
                }
                if (changelabelcolor)
                {
                    label.color = EquipUtil.GetLabelColor(_idef._DB._quality, false);
                    SetUseButton(_idef);
                    SetPointParam(_idef, basenum, plugnum);
                }
            }
        }
        catch(Exception)
        {
        }
    }
    
    /// <summary>
    /// Hides every row, then fills rows in order only for attributes with a positive value, so
    /// shown rows are packed without gaps. The left column is value × basenum. The right column is
    /// value × plugnum, or the single-item value when plugnum is 0. An attribute beyond the last
    /// row slot throws, and the exception reaches GetItemDef's catch with the earlier rows already
    /// filled.
    /// </summary>
    private void SetPointParam(InterMsg.InterItemDef def, int basenum, int plugnum)
    {
        for (int i = 0; i < AttrObjs.Count; i ++)
        {
            GameObjectExpand.AFHide(AttrObjs[i]);
        }
        int index = 0;
        foreach (var kvp in Global.GetBasicAttribute(def._DB._item_id, false))
        {
            string attrName = Global.GetAttributeNameWithSpace(kvp.Key, false, 0, false, false);
            long itemParam = kvp.Value;
            if (kvp.Value > 0)
            {
                GameObjectExpand.AFShow(AttrObjs[index]);
                long oldParam = itemParam * basenum;
                long newParam = 0;
                if (plugnum > 0)
                {
                    newParam = itemParam * plugnum;
                }
                // Items of this sub type hold values in tenths shown as percentages. Example:
                // value 15 with basenum 4 gives 60, shown as "6%", and with plugnum 3 gives 45,
                // shown as "4.5% ".
                if (def._DB._sub_type == 17)
                {
                    AttrParams1[index].text = StringHelper.BuildString(ColorFormatHelper.GetAttrTypeColorHex(), attrName, "： [-]", ColorFormatHelper.GetAttrValueColorHex(), ((float)oldParam / 10.0f).ToString("0.#"), "%");
                    if (newParam > 0)
                    {
                        AttrParams2[index].text = StringHelper.BuildString(((float)newParam / 10.0f).ToString("0.#"), "% ");
                    }
                    else
                    {
                        AttrParams2[index].text = StringHelper.BuildString(((float)itemParam / 10.0f).ToString("0.#"), "% ");
                    }
                }
                else
                {
                    AttrParams1[index].text = StringHelper.BuildString(ColorFormatHelper.GetAttrTypeColorHex(), attrName, "： [-]", ColorFormatHelper.GetAttrValueColorHex(), oldParam);
                    if (newParam > 0)
                    {
                        AttrParams2[index].text = StringHelper.BuildString(newParam.ToString());
                    }
                    else
                    {
                        AttrParams2[index].text = StringHelper.BuildString(itemParam.ToString());
                    }
                }
                index += 1;
            }
        }
    }
    
    /// <summary>
    /// The button is enabled when the player's grade for mTypeID meets the item's need_param.
    /// Otherwise it shows the required value and turns grey. If no PlayerSystemDef exists, the null
    /// access is caught and the button keeps its earlier text and grey state.
    /// </summary>
    private void SetUseButton(InterMsg.InterItemDef def)
    {
        try {
            if (GetPlayerSystemMattri(mTypeID).grade >= def._DB._need_param)
            {
                UseButtonFont.text = Global.GetTip("ZZDA_P_1");
                Global.SetGrey(UseButtonBG, (UILabel)null, false, false, UILabel.Effect.None);
            }
            else
            {
                UseButtonFont.text = def._DB._need_param.ToString() + Global.GetTip("ZZDA_D_11577");
                Global.SetGrey(UseButtonBG, (UILabel)null, true, false, UILabel.Effect.None);
            }
        }
        catch(Exception)
        {
        }
    }
    
    /// <summary>
    /// Returns the item type ID of the chosen tab and restyles both tab buttons. Any state other
    /// than 1 or 2 leaves the styling as it was and returns 0.
    /// </summary>
    private int ChangeButtonState(int state)
    {
        int typeid = 0;
        try {
            switch (state)
            {
                case 1:
                    typeid = mTypeID1;
                    Button1BG.spriteName = selectSprName;
                    Button1Label.color = selectColor;
                    Button2BG.spriteName = unSelectSprName;
                    Button2Label.color = unSelectColor;
                    break;
                case 2:
                    typeid = mTypeID2;
                    Button1BG.spriteName = unSelectSprName;
                    Button1Label.color = unSelectColor;
                    Button2BG.spriteName = selectSprName;
                    Button2Label.color = selectColor;
                    break;
            }
        }
        catch(Exception)
        {
        }
        return typeid;
    }
    
    /// <summary>
    /// Receives the bus message sent by CloseClick. The parameter is ignored, so every listening
    /// panel resets and hides itself.
    /// </summary>
    private void CloseClick2(object param)
    {
        Global.CloseButtonSound();
        InitDefault();
    }
    
    /// <summary>
    /// Restores the first tab's selected look and clears every label, tip and attribute row. The
    /// widgets are cleared in order inside one try block, so a missing reference stops the clearing
    /// at that point, and mObj is not hidden.
    /// </summary>
    private void InitDefault()
    {
        try {
            mType = "";
            mTypeID1 = 0;
            mTypeID2 = 0;
            CurShowTypeID = 0;
            AlreadyUseNum = 0;
            TotalUseNum = 0;
            Button1BG.spriteName = selectSprName;
            Button1Label.text = "";
            Button1Label.color = selectColor;
            GameObjectExpand.AFHide(Button1Tip);
            Button2BG.spriteName = unSelectSprName;
            Button2Label.text = "";
            Button2Label.color = unSelectColor;
            GameObjectExpand.AFHide(Button2Tip);
            ItemIcon.spriteName = "";
            UseButtonFont.text = "";
            Global.SetGrey(UseButtonBG, (UILabel)null, true, false, UILabel.Effect.None);
            mItemName.text = "";
            mItemNum.text = "";
            mAttrTitle.text = "";
            for (int i = 0; i < AttrParams1.Count; i ++)
            {
                AttrParams1[i].text = "";
            }
            for (int i = 0; i < AttrParams2.Count; i ++)
            {
                AttrParams2[i].text = "";
            }
            for (int i = 0; i < AttrObjs.Count; i ++)
            {
                GameObjectExpand.AFHide(AttrObjs[i]);
            }
            GameObjectExpand.AFHide(mObj);
        }
        catch(Exception)
        {
        }
    }
    
    /// <summary>
    /// Failures in the Lua call are swallowed, and the caller gets no signal that the request was
    /// not sent.
    /// </summary>
    private void SendMsg(int msgid, string data = "")
    {
        try {
            Global.mInterClient.LuaMsg(GetLuaName(), msgid, data);
        }
        catch(Exception)
        {
        }
    }
    
    /// <summary>
    /// Maps the panel type string taken from ShowZZDAttr to a Lua target name. Any other value,
    /// including the reset value "", maps to "".
    /// </summary>
    private string GetLuaName()
    {
        switch (mType)
        {
            case "1234":
                return "wing";
            case "1235":
                return "mount";
            case "1040":
                return "totems";
            case "1039":
                return "matrix";
            case "1146":
                return "step";
            case "1270":
                return "jade";
            case "1271":
                return "cloak";
        }
        return "";
    }
    
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    
    /// <summary>
    /// The tip is requested only while a tab is selected, so a click before the first
    /// UpdateMedicalInfo does nothing beyond the sound.
    /// </summary>
    public void ItemClick()
    {
        PlaySound();
        if (CurShowTypeID > 0)
        {
            Dictionary<string, object> data = new Dictionary<string, object>{};
            data.Add("typeid", CurShowTypeID);
            MsgDispatch.SendMsg("MatItemTip_Show_Tip", data, true);
        }
    }
    
    /// <summary>
    /// Sends "1" or "2" for the tab shown, or "" when CurShowTypeID matches neither tab, for
    /// example 0 right after a reset.
    /// </summary>
    public void UseButtonClick()
    {
        PlaySound();
        string params_s = "";
        if (CurShowTypeID == mTypeID1)
        {
            params_s = "1";
        }
        else if (CurShowTypeID == mTypeID2)
        {
            params_s = "2";
        }
        SendMsg(106, params_s);
    }
    
    public void ItemTipClick()
    {
        PlaySound();
        Global.ShowItemTips(CurShowTypeID);
    }
    
    /// <summary>
    /// Closes through the message bus rather than directly, so CloseClick2 runs the reset on each
    /// listening panel.
    /// </summary>
    public void CloseClick()
    {
        MsgDispatch.SendMsg("ZZDAttribute_CloseClick", this, true);
    }
    
    
    public ZZDAttributePanelView():base()
    {}
    
}
