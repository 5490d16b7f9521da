/*
 * Drives one gem slot row in an equipment gem inlay panel. One InitData overload shows a bag item
 * and makes a click send it to the auto-inlay handler. The other shows a slot's inlaid stone, or
 * its empty or locked state, and then calls CheckBetterStone, which scans the bag to decide which
 * of the quick-inlay, better and red-point markers appear. The click handlers read the stored
 * slot, stone and candidate fields to send extract (102), inlay (101) or level-up (103) messages
 * on the stone_inlay channel. Every method first hands the call to its static XLua hotfix delegate
 * when one is set, skipping its own body.
 */
using System;
using XLua;
using System.Collections.Generic;
using System.Linq;


#pragma warning disable 414, 649
public class EquipGemItemView : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject quickBtn_go;
	public UnityEngine.GameObject itemClick_go;
	public UnityEngine.GameObject quickDress_go;
	public UnityEngine.GameObject redPoint_go;
	public UnityEngine.GameObject lock_go;
	public UILabel lockTips_lbl;
	public UnityEngine.Transform item_tf;
	public UILabel gemName_lbl;
	public UILabel attr_lbl;
	public UnityEngine.GameObject better_go;

	private void AddUIListeners()
	{
        // When a Lua hotfix is registered it replaces this method entirely; the same check opens
        // every method below.
        if (__Hotfix0_AddUIListeners != null) { __Hotfix0_AddUIListeners.Invoke(this); return; }
        // Plain assignment replaces any handler already set on these objects' onClick rather than
        // adding another.
        UIEventListener.Get(better_go).onClick = BetterClick;
        UIEventListener.Get(itemClick_go).onClick = ItemClick;
        UIEventListener.Get(quickDress_go).onClick = QuickDressClick;
    }

	private void AddListeners()
	{
        if (__Hotfix0_AddListeners != null) { __Hotfix0_AddListeners.Invoke(this); return; }
    }

	private void RemoveListeners()
	{
        if (__Hotfix0_RemoveListeners != null) { __Hotfix0_RemoveListeners.Invoke(this); return; }
    }

	private void Awake()
	{
        if (__Hotfix0_Awake != null) { __Hotfix0_Awake.Invoke(this); return; }
        // Click handlers are wired once, when Unity wakes this component.
        this.AddUIListeners();
        this.AddListeners();
    }

	private void OnDestroy()
	{
        if (__Hotfix0_OnDestroy != null) { __Hotfix0_OnDestroy.Invoke(this); return; }
        this.RemoveListeners();
    }

	public void InitData(InterMsg.InterItem it,int equip_pos,bool is_lock = false,int lock_quality = 0)
	{
        if (__Hotfix0_InitData != null) { __Hotfix0_InitData.Invoke(this, it, equip_pos, is_lock, lock_quality); return; }
        // Storing the item here makes ItemClick take the auto-inlay branch instead of the extract
        // branch; passing null clears it.
        itemIt = it;
        // All four markers start hidden, and this overload never shows them again.
        GameObjectExpand.AFHide(lock_go);
        GameObjectExpand.AFHide(quickBtn_go);
        GameObjectExpand.AFHide(better_go);
        GameObjectExpand.AFHide(redPoint_go);
        // A null item blanks the row; the icon is hidden rather than destroyed so a later call can
        // reuse it.
        if (it == null)
        {
            if (itemView != null)
            {
                GameObjectExpand.AFHide(itemView.gameObject);
            }
            gemName_lbl.text = "";
            attr_lbl.text = "";
            return;
        }
        UtilItemParam param = new UtilItemParam();
        param.mTypeID = it.mTypeID;
        param.mItem = it;
        // mZipNum carries how many items of this type id are in the bag.
        param.mZipNum = InterMsg.InterItemDef.GetItemNumInBag(it.mTypeID);
        param.CanClick = false;
        param.mParent = item_tf;
        // The icon view is created under item_tf on first use and rebuilt in place afterwards.
        if (itemView == null)
        {
            itemView = Global.uiMsgReceive.CreatPubItem(param);
        }
        else
        {
            GameObjectExpand.AFShow(itemView.gameObject);
            itemView.Create(param);
        }
        gemName_lbl.text = it._DB._name;
        gemName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(it._DB._quality, false, false);
        // Only the first entry the attribute dictionary yields is shown: the attribute name, two
        // spaces and a plus sign, then the value from GetAttributeNum. With no attributes,
        // attr_lbl keeps its previous text.
        Dictionary<int, long> attrs = Global.GetBasicAttribute(it.mTypeID, false);
        if (attrs.Count > 0)
        {
            int attrId = attrs.Keys.ToList()[0];
            long attrValue = attrs[attrId];
            attr_lbl.text = StringHelper.BuildString(new object[] { Global.GetAttributeName(attrId, false, 0, false, false), "  +", Global.GetAttributeNum(attrId, attrValue, false, 2) });
        }
    }

	public void InitData(StoneInlay.sStoneInlayEquipInfo equip_info,StoneInlay.sStoneInlayStoneInfo stone_info,int equip_pos,bool is_lock = false,int lock_quality = 0)
	{
        if (__Hotfix1_InitData != null) { __Hotfix1_InitData.Invoke(this, equip_info, stone_info, equip_pos, is_lock, lock_quality); return; }
        // Both infos are kept for CheckBetterStone and the click handlers; a stone item id of 0
        // means the slot is empty.
        stoneEquipInfo = equip_info;
        stoneInfo = stone_info;
        if (stone_info.nItemID == 0)
        {
            if (itemView != null)
            {
                GameObjectExpand.AFHide(itemView.gameObject);
            }
            gemName_lbl.text = "";
            attr_lbl.text = "";
            // An empty slot shows the lock overlay only when is_lock is set, with a tip filled in
            // from the hex color and color name for lock_quality.
            if (is_lock)
            {
                GameObjectExpand.AFShow(lock_go);
                lockTips_lbl.text = Global.GetTip("P&E_G_P&4", new object[] { ColorFormatHelper.GetHexColorByQuality(lock_quality, false, false), ColorFormatHelper.GetColorNameByQuality(lock_quality) });
            }
            else
            {
                GameObjectExpand.AFHide(lock_go);
            }
        }
        else
        {
            GameObjectExpand.AFHide(lock_go);
            UtilItemParam param = new UtilItemParam();
            param.mTypeID = stone_info.nItemID;
            param.CanClick = false;
            param.mParent = item_tf;
            if (itemView == null)
            {
                itemView = Global.uiMsgReceive.CreatPubItem(param);
            }
            else
            {
                GameObjectExpand.AFShow(itemView.gameObject);
                itemView.Create(param);
            }
            // Name, color and attribute come from the item definition table; if no definition
            // exists, the labels keep whatever text they had.
            itemdefDB itemDef = JsonDB.Get_itemdefDB(stone_info.nItemID);
            if (itemDef != null)
            {
                gemName_lbl.text = itemDef._name;
                gemName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemDef._quality, false, false);
                Dictionary<int, long> attrs = Global.GetBasicAttribute(itemDef._item_id, false);
                if (attrs.Count > 0)
                {
                    int attrId = attrs.Keys.ToList()[0];
                    long attrValue = attrs[attrId];
                    attr_lbl.text = StringHelper.BuildString(new object[] { Global.GetAttributeName(attrId, false, 0, false, false), "  +", Global.GetAttributeNum(attrId, attrValue, false, 2) });
                }
            }
        }
        // Runs for both empty and filled slots so the markers match the new stone.
        CheckBetterStone(is_lock);
    }

	public void CheckBetterStone(bool is_lock)
	{
        if (__Hotfix0_CheckBetterStone != null) { __Hotfix0_CheckBetterStone.Invoke(this, is_lock); return; }
        // A locked slot, or a view that has no stone info yet, shows no markers and leaves
        // betterStoneIt unchanged.
        if (is_lock || stoneInfo == null)
        {
            GameObjectExpand.AFHide(quickBtn_go);
            GameObjectExpand.AFHide(better_go);
            GameObjectExpand.AFHide(redPoint_go);
            return;
        }
        betterStoneIt = null;
        itemdefDB currentDef = JsonDB.Get_itemdefDB(stoneInfo.nItemID);
        foreach (InterMsg.InterItem bagItem in Global.mInterClient.BagItemDic.Values)
        {
            // A bag item counts only if it has a definition, is a gem stone and has a sub type
            // listed in the equipment's allowed stone types.
            if (bagItem._DB == null || !InterMsg.InterItemDef.IsGemStone(bagItem.mTypeID) || !stoneEquipInfo.nStoneType.Contains(bagItem._DB._sub_type))
            {
                continue;
            }
            // With no definition for the current stone, any allowed gem qualifies; otherwise the
            // gem must share the sub type and have a higher phase.
            if (currentDef != null && currentDef._sub_type != bagItem._DB._sub_type)
            {
                continue;
            }
            if (currentDef != null && currentDef._phase >= bagItem._DB._phase)
            {
                continue;
            }
            // Strict greater-than keeps the first bag item found among equal phases. Example:
            // current phase 3, bag gems of that sub type at phases 3, 5 and 4; phase 3 is skipped,
            // 5 is taken, and 4 loses to 5.
            if (betterStoneIt == null || bagItem._DB._phase > betterStoneIt._DB._phase)
            {
                betterStoneIt = bagItem;
            }
        }
        // An empty slot shows the quick-inlay button, and its red point lights only if a candidate
        // gem exists.
        if (stoneInfo.nItemID == 0)
        {
            GameObjectExpand.AFShow(quickBtn_go);
            GameObjectExpand.AFHide(better_go);
            redPoint_go.SetActive(betterStoneIt != null);
            return;
        }
        GameObjectExpand.AFHide(quickBtn_go);
        // A filled slot with a higher-phase candidate shows the better marker, which BetterClick
        // turns into a swap.
        if (betterStoneIt != null)
        {
            GameObjectExpand.AFShow(better_go);
            GameObjectExpand.AFShow(redPoint_go);
            return;
        }
        GameObjectExpand.AFHide(quickBtn_go);
        // With no candidate, the marker instead shows that the bag holds enough of the inlaid
        // stone to fuse it. For example, _need_num 3 with 3 in the bag sets canLevelUp. A stone
        // with no fusion entry never qualifies.
        AutoFusionDB fusionDef = JsonDB.Get_AutoFusionDB(stoneInfo.nItemID);
        bool canLevelUp = false;
        if (fusionDef != null)
        {
            canLevelUp = InterMsg.InterItemDef.GetItemNumInBag(stoneInfo.nItemID) >= fusionDef._need_num;
        }
        if (canLevelUp)
        {
            GameObjectExpand.AFShow(better_go);
            GameObjectExpand.AFShow(redPoint_go);
            return;
        }
        GameObjectExpand.AFHide(better_go);
        GameObjectExpand.AFHide(redPoint_go);
    }

	public void ItemClick(UnityEngine.GameObject go)
	{
        if (__Hotfix0_ItemClick != null) { __Hotfix0_ItemClick.Invoke(this, go); return; }
        // A row set up from a bag item passes that item to the auto-inlay handler; otherwise a
        // filled slot sends extract message 102.
        if (itemIt != null)
        {
            AllaNor.MsgDispatch.SendMsg((object)"EquipUpgradeViewData_EquipAutoStoneInlay", (object)itemIt, false);
            return;
        }
        if (stoneEquipInfo != null && stoneInfo != null && stoneInfo.nItemID > 0)
        {
            StoneInlay.Msg_C2S_StoneInlay_Notify_Extract extractMsg = new StoneInlay.Msg_C2S_StoneInlay_Notify_Extract();
            extractMsg.nPos = stoneEquipInfo.nPos;
            extractMsg.nStonePos = stoneInfo.nStonePos;
            Global.SendLuaMsg<StoneInlay.Msg_C2S_StoneInlay_Notify_Extract>("stone_inlay", 102, extractMsg);
        }
    }

	public void QuickDressClick(UnityEngine.GameObject go)
	{
        if (__Hotfix0_QuickDressClick != null) { __Hotfix0_QuickDressClick.Invoke(this, go); return; }
        // Without a candidate from the last CheckBetterStone, the player gets a tip alert and
        // nothing is sent.
        if (betterStoneIt == null)
        {
            Global.Alert(Global.GetTip("P&E_G_P&5"), false);
            return;
        }
        StoneInlay.Msg_C2S_StoneInlay_Notify_Inlay inlayMsg = new StoneInlay.Msg_C2S_StoneInlay_Notify_Inlay();
        inlayMsg.nPos = stoneEquipInfo.nPos;
        inlayMsg.nStonePos = stoneInfo.nStonePos;
        // The inlay message names the equipment position, the slot position and the candidate's
        // bag position.
        inlayMsg.nBagStonePos = betterStoneIt.mPosition;
        Global.SendLuaMsg<StoneInlay.Msg_C2S_StoneInlay_Notify_Inlay>("stone_inlay", 101, inlayMsg);
    }

	public void BetterClick(UnityEngine.GameObject go)
	{
        if (__Hotfix0_BetterClick != null) { __Hotfix0_BetterClick.Invoke(this, go); return; }
        if (betterStoneIt != null)
        {
            // A filled slot is first extracted (102) and then inlaid (101) with the candidate.
            // This inlay takes its slot position from this GameObject's name, converted with
            // AFToInt.
            if (stoneInfo != null && stoneInfo.nItemID > 0)
            {
                StoneInlay.Msg_C2S_StoneInlay_Notify_Extract extractMsg = new StoneInlay.Msg_C2S_StoneInlay_Notify_Extract();
                extractMsg.nPos = stoneEquipInfo.nPos;
                extractMsg.nStonePos = stoneInfo.nStonePos;
                Global.SendLuaMsg<StoneInlay.Msg_C2S_StoneInlay_Notify_Extract>("stone_inlay", 102, extractMsg);
            }
            StoneInlay.Msg_C2S_StoneInlay_Notify_Inlay inlayMsg = new StoneInlay.Msg_C2S_StoneInlay_Notify_Inlay();
            inlayMsg.nPos = stoneEquipInfo.nPos;
            inlayMsg.nStonePos = StringExpand.AFToInt(name, 0);
            inlayMsg.nBagStonePos = betterStoneIt.mPosition;
            Global.SendLuaMsg<StoneInlay.Msg_C2S_StoneInlay_Notify_Inlay>("stone_inlay", 101, inlayMsg);
            return;
        }
        // Without a candidate, the same fusion test as in CheckBetterStone decides whether
        // level-up message 103 is sent; if it fails, the click does nothing.
        AutoFusionDB fusionDef = JsonDB.Get_AutoFusionDB(stoneInfo.nItemID);
        bool canLevelUp = false;
        if (fusionDef != null)
        {
            canLevelUp = InterMsg.InterItemDef.GetItemNumInBag(stoneInfo.nItemID) >= fusionDef._need_num;
        }
        if (canLevelUp)
        {
            StoneInlay.Msg_C2S_StoneInlay_Notify_LvUp lvUpMsg = new StoneInlay.Msg_C2S_StoneInlay_Notify_LvUp();
            lvUpMsg.nPos = stoneEquipInfo.nPos;
            lvUpMsg.nStonePos = stoneInfo.nStonePos;
            Global.SendLuaMsg<StoneInlay.Msg_C2S_StoneInlay_Notify_LvUp>("stone_inlay", 103, lvUpMsg);
        }
    }

	public void PlaySound()
	{
        if (__Hotfix0_PlaySound != null) { __Hotfix0_PlaySound.Invoke(this); return; }
        Global.OpenCloseSound();
    }

	public EquipGemItemView() : base()
	{
        // Apart from invoking its hotfix delegate when one is set, the constructor does nothing.
        _c__Hotfix0_ctor?.Invoke(this);
	}

	private StoneInlay.sStoneInlayEquipInfo stoneEquipInfo;
	private StoneInlay.sStoneInlayStoneInfo stoneInfo;
	private InterMsg.InterItem itemIt;
	/// <summary>
	/// Reused across InitData calls, and hidden instead of destroyed when the row is blank.
	/// </summary>
	private PubItemView itemView;
	/// <summary>
	/// The highest-phase bag gem chosen by the last CheckBetterStone, or null; QuickDressClick and
	/// BetterClick act on it.
	/// </summary>
	private InterMsg.InterItem betterStoneIt;

    /// <summary>
    /// Each delegate stays null until XLua installs a Lua replacement for the matching method;
    /// because they are static, one replacement applies to every instance.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners = null;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners = null;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners = null;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake = null;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy = null;
    private static XLua.__XLua_Gen_Delegate468 __Hotfix0_InitData = null;
    private static XLua.__XLua_Gen_Delegate469 __Hotfix1_InitData = null;
    private static XLua.__XLua_Gen_Delegate24 __Hotfix0_CheckBetterStone = null;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ItemClick = null;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_QuickDressClick = null;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_BetterClick = null;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound = null;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
}
#pragma warning restore 414, 649
