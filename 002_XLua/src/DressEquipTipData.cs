/*
 * Decides which bag items to offer the player in a single pop-up tip, shows them one at a time,
 * and sends the use, equip or listing request when the tip closes. Dispatched messages (item
 * change, level up, window shown, disconnect, wealth and coin replies) feed items into
 * CheckNeedAdd. CheckNeedAdd and AddDic filter each item, mark better equipment in
 * betterEquipPosList and queue it in ItemList. Below the auto-use level, better equipment is worn
 * at once and its slot is animated into a grid of worn items. Update ticks once a second to show
 * the head of ItemList, count down the close timer and start one queued slot animation. HideObj
 * must record MsgType before ScaleDown runs, because TrySendUseMsg reads it through CouldUse to
 * decide what may be used.
 */
using UnityEngine;
using MessageLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AllaNor;
using LogicLibrary;
using InterMsg;
using GodPowerEquip;

public class DressEquipTipData : MonoBehaviour
{
    public Transform mObj;
    public Transform bgParent;
    public UILabel BGLabel;
    public UISprite mQua;
    public UITexture mIcon;
    public GameObject TipArrow;
    public GameObject NumObj;
    public UILabel NumLabel;
    public GameObject LevelObj;
    public UILabel LevelLabel;
    public UILabel mName;
    public UILabel ButtonFont;
    public GameObject item;
    public Transform autoUseObj;
    public Transform emptyTrans;
    public UIGrid equipGrid;
    public GameObject roleEquipItem;
    public Transform changeTrans;

    /// <summary>
    /// Records how the last tip was closed, as set by HideObj callers: 0 when the countdown ran
    /// out, 1 from the confirm button or auto-equip, 2 from close, reset, disconnect or a changed
    /// item. CouldUse reads it when the tip finishes closing.
    /// </summary>
    private int MsgType = 0;
    /// <summary>
    /// Seconds left before the shown tip closes by itself; 0 means no countdown is running.
    /// </summary>
    private int ShowingTime;
    private bool inSorting = false;
    /// <summary>
    /// The item in the tip now; null means the tip is free and Update may take the next one from
    /// ItemList.
    /// </summary>
    private InterMsg.InterItem CurShowItem;
    /// <summary>
    /// Pending tips, kept ordered by Sort after each AddDic; an item leaves only through ClearItem
    /// once its tip has closed.
    /// </summary>
    private List<InterMsg.InterItem> ItemList = new List<InterMsg.InterItem>();
    /// <summary>
    /// Item ids of use type 8 that AddDic has already queued; it is cleared only in BackLogin, so
    /// each such id is offered at most once until then.
    /// </summary>
    private List<int> BenCiDengLuTiShiGuoDeWuPin = new List<int>();
    /// <summary>
    /// Maps an equipment slot to the highest combat value recorded for it by SetMaxPower;
    /// CheckNeedAdd compares new equipment against it.
    /// </summary>
    private Dictionary<int, long> EquipPower = new Dictionary<int, long>();
    private int maxShowTime = 10;
    private float AnimDura = 0.1f;
    /// <summary>
    /// Items equipped automatically by AddDic, in order; Process_Item_Change matches slot changes
    /// against it and trims it from the front.
    /// </summary>
    private List<InterMsg.InterItem> autoItemList = new List<InterMsg.InterItem>();
    private Dictionary<int, InterMsg.InterItem> autoItemDir = new Dictionary<int, InterMsg.InterItem>();
    private float autoUseAnimDura = 0.5f;
    private float autoUseItemAnimDura = 1.0f;
    private float delayCloseTime = 1.0f;
    /// <summary>
    /// False from the moment the auto-use panel starts opening until AutoUseScaleDown runs, so a
    /// second queued slot does not restart the opening tween.
    /// </summary>
    private bool canShowAutoUse = true;
    //装备对比动作是否可以播放下一个
    private bool canShowNextItem = true;
    /// <summary>
    /// Local positions of the auto-use panel when closed and when open, measured once by
    /// InitAutoUsePos.
    /// </summary>
    private Vector3 baseTransPos;
    private Vector3 targetTransPos;
    /// <summary>
    /// Worn slot ids shown in equipGrid; index i here matches child i of the grid, which GetIndex
    /// and RefreshEquipMsg rely on.
    /// </summary>
    private int[] needShowPos = new int[] { -4, -8, -6, -12, -10, -14,-18,-16 };

    public GameObject pubItemObj;
    /// <summary>
    /// Worn slot positions waiting for the fly-in animation; Update takes at most one per second,
    /// and only after the previous one has finished.
    /// </summary>
    Queue<int> quene = new Queue<int>();
    /// <summary>
    /// One reusable copy that flies into the grid; it is created on first use and sent back under
    /// changeTrans after each flight.
    /// </summary>
    private RoleEquipData changeItemData;
    private Vector3 changeItemDefaultPos = new Vector3(0, 250);
    private Vector3 changeItemDefaultScale = new Vector3(0.5f, 0.5f);
    private RoleEquipData curChangeItemData;
    private int curPos;
    /// <summary>
    /// Bag positions of items judged better than what is worn; they switch the tip to the equip
    /// text, enable the countdown and select the equip path in TrySendUseMsg.
    /// </summary>
    private List<int> betterEquipPosList = new List<int>();
    /// <summary>
    /// Stays false for ten seconds after Start (see SetUpAuctionState); until then, items with a
    /// business price are not queued on that price alone.
    /// </summary>
    private bool showUpAuction = false;

    void Awake()
    {
        // Each handler added here is removed in OnDestroy with a new delegate to the same method
        // on this object; C# delegate equality makes those match.
        MsgDispatch.AddListener((object)Typedef.MSGID.MSGID_LIGAlterCoin_Ack, new System.Action<object>(BackLogin));
        MsgDispatch.AddListener((object)Typedef.MSGID.MSGID_BindCoin_Ack, new System.Action<object>(BackLogin));
        MsgDispatch.AddListener((object)Typedef.MSGID.MSGID_LevelUp_Bind, new System.Action<object>(LEVELUP));
        MsgDispatch.AddListener((object)Typedef.MSGID.MSGID_Socket_DisConnect, new System.Action<object>(DisConnect));
        MsgDispatch.AddListener((object)Typedef.MSGID.MSGID_Character_GetWealth, new System.Action<object>(BackLogin));
        MsgDispatch.AddListener((object)Typedef.MSGID.MSGID_Item_Change, new System.Action<object>(Process_Item_Change));
        MsgDispatch.AddListener((object)Typedef.MSGID.MSGID_AF_ShowWindow, new System.Action<object>(processWindowid));
        MsgDispatch.AddListener((object)Typedef.MSGID.MSGID_Item_Sort_Begin, new System.Action<object>(Sort_Item_Begin));
        MsgDispatch.AddListener((object)Typedef.MSGID.MSGID_Item_Sort_End, new System.Action<object>(Sort_Item_End));
    }

    // Use this for initialization
    void Start()
    {
        // HideObj with type 2 and no animation puts the tip into its hidden state at once; when
        // LEVELUP calls Start again, this also closes a tip that is still showing.
        SetLayer();
        HideObj(2, false);
        SetMaxPowerDic();
        AutoUseHideObj(false);
        InitAutoUsePos();
        // InitEquipItem creates grid children only up to needShowPos.Length, so running Start
        // again adds none.
        InitEquipItem();
        StartCoroutine(SetUpAuctionState());
    }

    IEnumerator SetUpAuctionState()
    {
        yield return new WaitForSeconds(10);
        showUpAuction = true;
    }

    // Update is called once per frame
    float time = 0;
    void Update()
    {
        // Subtracting 1 instead of zeroing keeps the remainder, so a frame that reaches 1.03
        // seconds starts the next second at 0.03 and the ticks do not drift.
        time += Time.deltaTime;
        if (time >= 1)
        {
            time -= 1;
            // The head of ItemList is only read here; it stays in the list until ClearItem removes
            // it after the tip closes.
            if (CurShowItem == null && ItemList.Count > 0)
            {
                CurShowItem = ItemList[0];
                StartCoroutine(ShowObj());
            }

            // Example: a better item starts at 10 and SetButton shows (10); each tick shows 9 down
            // to 1, and the tick that reaches 0 closes the tip with type 0.
            if (ShowingTime > 0)
            {
                ShowingTime--;
                if (ShowingTime > 0)
                {
                    SetButton();
                }
                else
                {
                    HideObj(0, true);
                }
            }

            // Runs a new slot animation only after AutoUseItemScaleDown or an unlisted slot has
            // set canShowNextItem back to true.
            if (quene.Count > 0 && canShowNextItem)
            {
                StartCoroutine(ShowChangItem(quene.Dequeue()));
            }
        }
    }

    /// <summary>
    /// The item widget inside the tip; ShowObj creates it once and refills it for each item.
    /// </summary>
    private PubItemView PubItemData;

    void OnDestroy()
    {
        MsgDispatch.RemoveListener((object)Typedef.MSGID.MSGID_LIGAlterCoin_Ack, new System.Action<object>(BackLogin));
        MsgDispatch.RemoveListener((object)Typedef.MSGID.MSGID_BindCoin_Ack, new System.Action<object>(BackLogin));
        MsgDispatch.RemoveListener((object)Typedef.MSGID.MSGID_LevelUp_Bind, new System.Action<object>(LEVELUP));
        MsgDispatch.RemoveListener((object)Typedef.MSGID.MSGID_Socket_DisConnect, new System.Action<object>(DisConnect));
        MsgDispatch.RemoveListener((object)Typedef.MSGID.MSGID_Character_GetWealth, new System.Action<object>(BackLogin));
        MsgDispatch.RemoveListener((object)Typedef.MSGID.MSGID_Item_Change, new System.Action<object>(Process_Item_Change));
        MsgDispatch.RemoveListener((object)Typedef.MSGID.MSGID_AF_ShowWindow, new System.Action<object>(processWindowid));
        MsgDispatch.RemoveListener((object)Typedef.MSGID.MSGID_Item_Sort_Begin, new System.Action<object>(Sort_Item_Begin));
        MsgDispatch.RemoveListener((object)Typedef.MSGID.MSGID_Item_Sort_End, new System.Action<object>(Sort_Item_End));
    }

    /// <summary>
    /// Tween finish callbacks call this and the next three public methods by name through
    /// EventDelegate, so renaming them breaks the animations.
    /// </summary>
    public void DressEquipTip_ScaleUp()
    {
        ScaleUp();
        // PlayDoShake shakes the item widget once now and again five seconds later.
        StartCoroutine(PlayDoShake());
    }

    public void DressEquipTip_ScaleDown()
    {
        ScaleDown();
    }

    public void DressEquipTip_AutoUseScaleUp()
    {
        AutoUseScaleUp();
    }

    public void DressEquipTip_AutoUseScaleDown()
    {
        AutoUseScaleDown();
    }

    public void Item_Click()
    {
        ButtonSound();
        var dic = new Dictionary<string, object>();
        // Passes both the type id and the item itself to whatever handles the tip message.
        dic.Add("typeid", CurShowItem.mTypeID);
        dic.Add("interitem", CurShowItem);
        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic, true);
    }

    public void Button_Click()
    {
        ButtonSound();
        // Closing with type 1 is what lets CouldUse accept use types 5, 7 and 8 and items with a
        // business price.
        HideObj(1, true);

    }

    public void Close_Click()
    {
        Global.CloseButtonSound();
        // With type 2, CouldUse only passes god-power equipment, so closing here does not use
        // other items.
        HideObj(2, true);
    }

    void Sort_Item_Begin(object param)
    {
        // Only payload 0 toggles the sorting flag; other payloads are ignored.
        if ((int)param == 0)
        {
            inSorting = true;
        }
    }

    void Sort_Item_End(object param)
    {
        if ((int)param == 0)
        {
            inSorting = false;
        }

    }

    /// <summary>
    /// The payload must hold "position", "typeID" and "show_flags"; "clientmsg" is optional.
    /// </summary>
    void Process_Item_Change(object param)
    {
        var dic = ((Dictionary<string, int>)param);
        int position = dic["position"];
        int typeID = dic["typeID"];

        // Refreshes the recorded power for this position only when something sits at it in the
        // main character's item table.
        SetMaxPowerDic(position);
        if (EquipUtil.IsItemEquiping(position))
        {
            // Looks for the first auto-equipped item with this type id. The change on the worn
            // slot confirms that equip, so that item and all items queued before it are dropped.
            if (autoItemList.Count > 0)
            {
                int index = -1;
                for (int i = 0; i < autoItemList.Count; i++)
                {
                    if (autoItemList[i].mTypeID == typeID)
                    {
                        // The two four-system slots in this check are never animated.
                        if (position != (int)BagItemPos.FourSysEquip2 && position != (int)BagItemPos.FourSysEquip4)
                        {
                            quene.Enqueue(position);
                        }
                        index = i;
                        break;
                    }
                }
                // Converts the found index into a count: not found gives -1 + 1 = 0, so nothing is
                // removed; a match at index 2 removes the first three entries.
                index = index + 1;
                AutoUseClearItem(index);
            }
        }
        else if (EquipUtil.IsItemInBag(position) || InterMsg.InterItemDef.IsPetEquip(typeID) || Global.mInterClient.FourSysEquipInBag.ContainsKey(position))
        {
            InterMsg.InterItem it = null;
            // Looks in the bag, then the four-system bag, then the pet items, and gives up if no
            // table holds the position.
            if (!Global.mInterClient.BagItemDic.TryGetValue(position, out it))
            {
                if (!Global.mInterClient.FourSysEquipInBag.TryGetValue(position, out it))
                {
                    if (!Global.mInterClient.PetItemDic.TryGetValue(position, out it))
                    {
                        return;
                    }
                }
            }
            // A change to the item that is already in the tip closes the tip with type 2 instead
            // of queuing the item again.
            if (CurShowItem != null && CurShowItem.mPosition == position && CurShowItem.mTypeID == it.mTypeID)
            {
                HideObj(2, true);
                return;
            }

            if (dic["show_flags"] >= 1)
            {
                bool forceadd = false;
                // clientmsg 1 passes forceadd, which skips the use-type, level and job checks in
                // CheckNeedAdd.
                if (dic.ContainsKey("clientmsg") && dic["clientmsg"] == 1)
                {
                    forceadd = true;
                }
                CheckNeedAdd(it, forceadd, true);
            }
            else
            {
                // 也有可能以前在显示着，脱装备了，原来显示着的，要取消显示
                if (CurShowItem != null && CurShowItem.mPosition == position)
                {
                    HideObj(2, true);
                }
            }
        }
    }

    void processWindowid(object param)
    {
        int radom_monsterid = (int)param;
        // Only window id 10102 triggers a full reset and rescan; every other id is ignored.
        if (radom_monsterid == 10102)
        {
            LEVELUP(true);
        }
    }

    IEnumerator DelayCheckItem()
    {
        yield return new WaitForSeconds(3);
        LEVELUP(true);
    }

    void LEVELUP(object param = null)
    {
        // Any non-null payload first resets all queues and reruns Start. showUpAuction is cleared
        // after Start, so business-price items must wait the full ten seconds again.
        if (param != null)
        {
            ItemList.Clear();
            autoItemList.Clear();
            betterEquipPosList.Clear();
            Start();
            showUpAuction = false;
        }

        // The rescan covers BagItemDic only; pet and four-system items reach CheckNeedAdd only
        // through Process_Item_Change.
        var items = Global.mInterClient.BagItemDic.Count > 0 ? Global.mInterClient.BagItemDic.Values.ToList() : new List<InterMsg.InterItem>();
        for (int i = 0; i < items.Count; i++)
        {
            CheckNeedAdd(items[i]);
        }
    }

    void CheckNeedAdd(InterMsg.InterItem it, bool forceadd = false, bool is_item_get = false)
    {
        // When the item is already in the tip, the tip is filled again without the slide-in
        // animation, and nothing is queued.
        if (isShowing(it))
        {
            StartCoroutine(ShowObj(false));
            return;
        }

        if (!InterClient.mItemDesp2.ContainsKey(it.mTypeID))
        {
            return;
        }

        InterMsg.InterItemDef itemDef = InterClient.mItemDesp2[it.mTypeID];

        // forceadd skips all three checks. Otherwise the item needs an allowed use type, enough
        // level and a matching or unrestricted job.
        if (forceadd || (UseTypeLimit(itemDef) && EquipUtil.IsEnoughLevelToEquip(itemDef) && JobLimit(itemDef)))
        {
            if (InterMsg.InterItemDef.IsEquip(it.mTypeID))
            {
                // God-power equipment maps its sub type to a slot; all other equipment maps its
                // type id.
                int position = 0;
                if (InterMsg.InterItemDef.IsGodPowerEquip(it.mTypeID))
                {
                    position = InterMsg.InterItemDef.GetGodPowerEquipPos(itemDef._DB._sub_type);
                }
                else
                {
                    position = InterMsg.InterItemDef.GetEquipPosition(it.mTypeID);
                }
                long power = GetMaxPower(position);
                long curPower = 0;
                object itemObj = null;
                InterMsg.InterItem inroleItem = null;
                if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out itemObj))
                {
                    inroleItem = itemObj as InterMsg.InterItem;
                    if (inroleItem._DB != null)
                    {
                        // The server's combat value wins when it is positive; otherwise the static
                        // table value is used. The same rule holds for the new item below.
                        curPower = inroleItem.serverEquipCE > 0 ? inroleItem.serverEquipCE : inroleItem._DB._combat_effectiveness;
                    }
                }
                long serverCE = it.serverEquipCE > 0 ? it.serverEquipCE : itemDef._DB._combat_effectiveness;
                //判断是否为神力装备
                if (InterMsg.InterItemDef.IsGodPowerEquip(it.mTypeID))
                {
                    //判断身上是否有装备
                    if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(position))
                    {
                        //判断背包物品是否比身上的品阶高
                        itemdefDB DB = JsonDB.Get_itemdefDB(((InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[position]).mTypeID);
                        // For god-power equipment, phase replaces combat value: the new item is
                        // better when the worn one has a lower phase, or when the slot is empty.
                        if (DB != null && DB._phase < itemDef._DB._phase)
                        {
                            AddDic(it, true);
                        }
                    }
                    else
                    {
                        AddDic(it, true);
                    }
                }
                else
                {
                    // Example: with a recorded maximum of 800 and a worn item of 600, a new item
                    // of exactly 800 is marked better. One of 750 is not, and neither is one whose
                    // type is already queued.
                    if (serverCE == power && curPower < power && !hasSameItem(itemDef._DB._item_id))
                    {
                        AddDic(it, true);
                    }
                    else if (showUpAuction && is_item_get && itemDef._DB._business_task_price > 0)
                    {
                        AddDic(it, false);
                    }
                }
            }
            else
            {
                AddDic(it);
            }
        }
        else if (showUpAuction && itemDef._DB._business_task_price > 0)
        {
            AddDic(it, false);
        }
    }

    private void SetMaxPowerDic(int pos = int.MaxValue)
    {
        // The default value means a full rebuild: the table is cleared and filled from every entry
        // of the main character's item table.
        if (pos == int.MaxValue)
        {
            EquipPower.Clear();

            foreach (InterMsg.InterItem it in Global.mInterClient.mMainCharacter.mItems.Values)
            {
                int position = 0;

                if (InterMsg.InterItemDef.IsSpiritEquip(it.mTypeID))
                {
                    position = InterMsg.InterItemDef.GetSpiritEquipPosition(it.mTypeID);
                }
                else
                {
                    position = InterMsg.InterItemDef.GetEquipPosition(it.mTypeID);
                }

                // A worn entry (negative position) that is not an amulet and whose quality is
                // above 4 forces its slot's recorded power to 0.
                if (it.mPosition < 0 && !InterMsg.InterItemDef.isAmulet(it.mTypeID) && InterClient.mItemDesp2.ContainsKey(it.mTypeID) && InterClient.mItemDesp2[it.mTypeID]._DB._quality > 4)
                {
                    EquipPower[position] = 0;
                }
                else
                {
                    if (!InterClient.mItemDesp2.ContainsKey(it.mTypeID))
                    {
                        // An unknown type id returns from the whole method, so entries after it in
                        // this pass are not recorded.
                        return;
                    }

                    SetMaxPower(position, InterClient.mItemDesp2[it.mTypeID], it);
                }
            }
            
        }
        else
        {
            object obj = null;
            InterMsg.InterItem it = null;
            int position = 0;
            // Updates a single slot; SetMaxPower only ever raises the value, so a weaker item
            // cannot lower a recorded maximum here.
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(pos, out obj))
            {
                it = obj as InterMsg.InterItem;

                if (InterMsg.InterItemDef.IsSpiritEquip(it.mTypeID))
                {
                    position = InterMsg.InterItemDef.GetSpiritEquipPosition(it.mTypeID);
                }
                else
                {
                    position = InterMsg.InterItemDef.GetEquipPosition(it.mTypeID);
                }

                if (it.mPosition < 0 && !InterMsg.InterItemDef.isAmulet(it.mTypeID) && InterClient.mItemDesp2.ContainsKey(it.mTypeID) && InterClient.mItemDesp2[it.mTypeID]._DB._quality > 4)
                {
                    if (EquipPower.ContainsKey(position))
                    {
                        EquipPower[position] = 0;
                    }
                    else
                    {
                        EquipPower.Add(position, 0);
                    }
                }
                else
                {
                    if (!InterClient.mItemDesp2.ContainsKey(it.mTypeID))
                    {
                        return;
                    }

                    SetMaxPower(position, InterClient.mItemDesp2[it.mTypeID], it);
                }
            }
        }
    }

    IEnumerator ShowObj(bool playanim = true)
    {
        if (CurShowItem != null)
        {
            InterMsg.InterItemDef itemDef = null;
            if (InterClient.mItemDesp2.TryGetValue(CurShowItem.mTypeID, out itemDef))
            {
                GameObjectExpand.AFShow(mObj.gameObject);
                // Use types 5, 7 and 8 and business-price items get no countdown. Other items get
                // maxShowTime seconds when their position is flagged better, and no countdown
                // otherwise.
                ShowingTime = itemDef._DB._use_type == 5 || itemDef._DB._use_type == 7 || itemDef._DB._use_type == 8 || itemDef._DB._business_task_price > 0 ? 0 : betterEquipPosList.Contains(CurShowItem.mPosition) ? maxShowTime : 0;
                SetButton();
                // Three label layouts: better equipment shows the arrow and hides the count;
                // business-price items and all other items show the stack count under different
                // tip texts.
                if (InterMsg.InterItemDef.IsEquip(CurShowItem.mTypeID) && betterEquipPosList.Contains(CurShowItem.mPosition))
                {
                    BGLabel.text = Global.GetTip("p_10210");
                    GameObjectExpand.AFShow(TipArrow);
                    GameObjectExpand.AFHide(NumObj);
                    NumLabel.text = "";
                }
                else if (itemDef._DB._business_task_price > 0)
                {
                    BGLabel.text = Global.GetTip("P&D_E_T_D&1");
                    GameObjectExpand.AFHide(TipArrow);
                    GameObjectExpand.AFShow(NumObj);
                    NumLabel.text = CurShowItem.mZipNum.ToString();
                }
                else
                {
                    BGLabel.text = Global.GetTip("p_10211");
                    GameObjectExpand.AFHide(TipArrow);
                    GameObjectExpand.AFShow(NumObj);
                    NumLabel.text = CurShowItem.mZipNum.ToString();
                }
                // The quality color code is opened before the name and closed with the NGUI [-]
                // tag after it.
                mName.text = EquipUtil.GetEffectLabelColor(itemDef._DB._quality) + itemDef._DB._name + "[-]";
                GameObjectExpand.AFHide(LevelObj);
                LevelLabel.text = "";
                UtilItemParam param = new UtilItemParam();
                param.mParent = item.transform;
                param.mTypeID = this.CurShowItem.mTypeID;
                param.mItem = this.CurShowItem;
                param.mLocalScale = Vector3.one;
                if (PubItemData == null)
                {
                    PubItemData = Global.AddWidget<PubItemView>(item.transform, pubItemObj);
                }
                PubItemData.Create(param);

                // Both paths wait one frame after filling the widget. Sliding in ends in ScaleUp
                // through the tween callback; the no-animation path calls ScaleUp directly.
                if (playanim)
                {
                    yield return 0;
                    PlayTweenScale();
                }
                else
                {
                    yield return 0;
                    ScaleUp();
                }
                // Half a second after showing, the guide may press the button itself (see
                // InitGuide).
                yield return new WaitForSeconds(0.5f);
                InitGuide();
            }

            yield return 0;
        }

        yield return 0;
    }

    void InitGuide()
    {

        // Presses the button only while a guide runs, its last step opened the equip-button panel,
        // and the tip holds normal equipment.
        if (ModelManager.Instance.Get<GuideManagerLogic>().isGuiding)
        {
            if (ModelManager.Instance.Get<GuideManagerLogic>().CheckLastStepIsOpenPanel((int)AutomaticGuideItem.UseEquipButton))
            {
                if (CurShowItem != null && InterMsg.InterItemDef.IsNormalEquip(CurShowItem.mTypeID))
                {
                    Button_Click();
                }
            }
        }
    }

    void HideObj(int msgtype, bool playanim = true)
    {
        ShowingTime = 0;
        // MsgType must be set before either path, because the use request is sent later from
        // ScaleDown, either at once or when the shrink tween ends.
        MsgType = msgtype;
        if (playanim)
        {
            PlayTweenScale(false);
        }
        else
        {
            ScaleDown();
        }
    }

    void ScaleUp(object param = null)
    {
        DestroyTween();
    }

    void ScaleDown(object param = null)
    {
        DestroyTween();
        // Parks the tip at its hidden spot (110, 405), which PlayTweenScale later slides from.
        mObj.localScale = Vector3.zero;
        mObj.localPosition = new Vector3(110, 405);
        GameObjectExpand.AFHide(mObj.gameObject);
        // Sending has to come before ClearItem, which sets CurShowItem to null and removes the
        // item from ItemList.
        TrySendUseMsg(CurShowItem);
        ClearItem();
    }

    IEnumerator ShowChangItem(int pos)
    {
        //先显示出来~
        canShowNextItem = false;
        // The flying copy starts under changeTrans at half scale; InitPos loads whatever is worn
        // at the given slot.
        if (changeItemData == null)
        {
            GameObject tempObj = GameObject.Instantiate(roleEquipItem);
            tempObj.transform.SetParent(changeTrans);
            tempObj.transform.localPosition = Vector3.zero;
            tempObj.transform.localScale = changeItemDefaultScale;
            changeItemData = tempObj.GetComponent<RoleEquipData>();
        }
        changeItemData.InitPos(pos);
        // The panel is opened only when it is not already open or opening.
        if (canShowAutoUse)
        {
            StartCoroutine(AutoUseShowObj());
        }
        yield return null;
        int index = GetIndex(pos);
        // A slot not listed in needShowPos has no grid child to fly to. The next queued slot is
        // released, and when none is left the panel closes after delayCloseTime.
        if (index < 0)
        {
            canShowNextItem = true;
            if (quene.Count <= 0)
            {
                StartCoroutine(Delay(() =>
                {
                    AutoUseHideObj();
                }));
            }
            yield break;
        }
        Transform trans = equipGrid.transform.GetChild(index);
        SetTarget(pos, trans);
        // Moves the copy into the grid's space so that both tweens can use the target child's
        // local position.
        changeItemData.transform.parent = trans.parent;
        changeItemData.transform.localPosition = changeItemDefaultPos;
        // Over autoUseItemAnimDura, the copy grows from half to full size and moves to the slot;
        // the scale tween's finish calls AutoUseItemScaleDown.
        TweenScale tween = TweenScale.Begin(changeItemData.gameObject, autoUseItemAnimDura, Vector3.one);
        TweenPosition tweenPosition = TweenPosition.Begin(changeItemData.gameObject, autoUseItemAnimDura, trans.localPosition);
        tween.style = UITweener.Style.Once;
        tweenPosition.style = UITweener.Style.Once;
        EventDelegate ed = new EventDelegate(this, "AutoUseItemScaleDown");
        EventDelegate.Add(tween.onFinished, ed);
    }

    /// <summary>
    /// Remembers which grid child to refresh and which slot id to load into it once the flight
    /// ends.
    /// </summary>
    void SetTarget(int pos, Transform target = null)
    {
        if (target == null)
        {
            curChangeItemData = null;
        }
        else
        {
            curChangeItemData = target.GetComponent<RoleEquipData>();
        }
        curPos = pos;
    }

    void AutoUseItemScaleDown()
    {
        TweenScale tweenScale = autoUseObj.GetComponent<TweenScale>();
        if (tweenScale != null)
        {
            Destroy(tweenScale);
        }
        TweenPosition position = autoUseObj.GetComponent<TweenPosition>();
        if (position != null)
        {
            Destroy(position);
        }
        // Puts the copy back at rest and releases the queue. The target child then loads the slot,
        // so the grid shows the newly worn item.
        GameObjectExpand.AFHide(changeTrans.gameObject);
        changeItemData.transform.localScale = changeItemDefaultScale;
        changeItemData.transform.parent = changeTrans;
        changeItemData.transform.localPosition = Vector3.zero;
        canShowNextItem = true;
        if (curChangeItemData != null)
        {
            curChangeItemData.InitPos(curPos);
        }
        // Closes the panel one delayCloseTime after the last queued slot has landed.
        if (quene.Count <= 0)
        {
            StartCoroutine(Delay(() =>
            {
                AutoUseHideObj();
            }));
        }
    }

    IEnumerator Delay(Action action)
    {
        yield return new WaitForSeconds(delayCloseTime);
        action();
    }

    /// <summary>
    /// emptyTrans serves as a probe. Setting Transform.parent keeps the world position, so zeroing
    /// the probe under an anchor and moving it back under this object turns its local position into
    /// the anchor's position in this object's space.
    /// </summary>
    void InitAutoUsePos()
    {
        // LittleChatPanelData.Instance must exist before Start runs, or this throws.
        emptyTrans.parent = LittleChatPanelData.Instance.autoUseBaseTrans;
        emptyTrans.localPosition = Vector3.zero;

        emptyTrans.parent = transform;
        baseTransPos = emptyTrans.localPosition;

        emptyTrans.parent = LittleChatPanelData.Instance.autoUseTargetTrans;
        emptyTrans.localPosition = Vector3.zero;
        emptyTrans.parent = transform;
        targetTransPos = emptyTrans.localPosition;
    }

    void InitEquipItem()
    {
        // Example: with 3 existing children, 5 are created to reach the 8 ids in needShowPos; with
        // 8 or more, none are created.
        for (int i = equipGrid.transform.childCount; i < needShowPos.Length; i++)
        {
            GameObject tempGO = GameObject.Instantiate(roleEquipItem);
            tempGO.transform.parent = equipGrid.transform;
            tempGO.transform.localScale = Vector3.one;
            tempGO.transform.localPosition = Vector3.zero;
        }
        equipGrid.Reposition();
        RefreshEquipMsg();
    }

    void RefreshEquipMsg(int pos = 0)
    {
        // A negative slot refreshes only its own grid child, and only when the slot is listed.
        // Zero or above, the default, refreshes all children.
        if (pos < 0)
        {
            int tempindex = GetIndex(pos);
            if (tempindex >= 0)
            {
                equipGrid.transform.GetChild(tempindex).GetComponent<RoleEquipData>().InitPos(needShowPos[tempindex]);
            }
        }
        else
        {
            for (int i = 0; i < needShowPos.Length; i++)
            {
                equipGrid.transform.GetChild(i).GetComponent<RoleEquipData>().InitPos(needShowPos[i]);
            }
        }
    }

    int GetIndex(int pos)
    {
        // Linear search; GetIndex(-6) returns 2, and an unlisted slot returns -1.
        for (int i = 0; i < needShowPos.Length; i++)
        {
            if (pos == needShowPos[i])
            {
                return i;
            }
        }
        return -1;
    }

    IEnumerator AutoUseShowObj(bool playanim = true)
    {
        GameObjectExpand.AFShow(autoUseObj.gameObject);

        if (playanim)
        {
            // Any yielded value other than Unity's special wait objects resumes the next frame, so
            // this waits one frame before the tween.
            yield return 1;
            AutoUsePlayTweenScale();
        }
        else
        {
            AutoUseScaleUp();
        }
    }

    void AutoUseHideObj(bool playanim = true)
    {
        // Any exception thrown while hiding is swallowed, so callers in reset paths such as
        // DisConnect continue.
        try
        {
            if (playanim)
            {
                AutoUsePlayTweenScale(false);
            }
            else
            {
                AutoUseScaleDown();
            }
        }
        catch
        {

        }

    }

    void AutoUseScaleUp(object param = null)
    {
        AutoUseDestroyTween();
        mObj.localScale = Vector3.one;
        // Removes the panel tweens and places the panel at its open position.
        autoUseObj.localPosition = targetTransPos;
    }

    void AutoUseScaleDown(object param = null)
    {
        AutoUseDestroyTween();
        autoUseObj.localScale = Vector3.zero; ;
        autoUseObj.localPosition = baseTransPos;
        GameObjectExpand.AFHide(autoUseObj.gameObject);
        // Re-arms the panel so that the next ShowChangItem opens it again.
        canShowAutoUse = true;
    }

    void AutoUsePlayTweenScale(bool up = true)
    {
        string funcName = "";
        Vector3 targetScale;
        Vector3 targetPos;

        if (up)
        {
            // Cleared as soon as opening starts, not when it ends, so that slots arriving during
            // the tween do not start it again.
            canShowAutoUse = false;
            targetScale = Vector3.one;
            targetPos = targetTransPos;
            funcName = "DressEquipTip_AutoUseScaleUp";
        }
        else
        {
            targetScale = Vector3.zero;
            targetPos = baseTransPos;
            funcName = "DressEquipTip_AutoUseScaleDown";
        }

        // Scale and position tween together over autoUseAnimDura; only the scale tween's finish
        // triggers the named callback.
        TweenScale tween = TweenScale.Begin(autoUseObj.gameObject, autoUseAnimDura, targetScale);
        TweenPosition tween1 = TweenPosition.Begin(autoUseObj.gameObject, autoUseAnimDura, targetPos);
        tween.style = UITweener.Style.Once;
        tween1.style = UITweener.Style.Once;

        EventDelegate ed = new EventDelegate(this, funcName);
        EventDelegate.Add(tween.onFinished, ed);
    }

    void AutoUseDestroyTween()
    {
        TweenScale tween = autoUseObj.GetComponent<TweenScale>();
        if (tween != null)
        {
            Destroy(tween);
        }
        TweenPosition tween1 = autoUseObj.GetComponent<TweenPosition>();
        if (tween1 != null)
        {
            Destroy(tween1);
        }
    }

    void AutoUseClearItem(int count)
    {
        // RemoveAt(0) on an empty list throws, so count must not exceed the list length;
        // Process_Item_Change passes at most the matched index plus one.
        for (int i = 0; i < count; i++)
        {
            autoItemList.RemoveAt(0);
        }
    }

    void SetButton()
    {
        // Better equipment gets the equip text, business-price items get the listing text, and
        // everything else keeps the use text.
        string str = Global.GetTip("Use_tip");
        if (InterMsg.InterItemDef.IsEquip(CurShowItem.mTypeID) && betterEquipPosList.Contains(CurShowItem.mPosition))
        {
            str = Global.GetTip("C_equip");
        }
        else
        {
            itemdefDB tempdb = JsonDB.Get_itemdefDB(CurShowItem.mTypeID);
            if (tempdb != null)
            {
                if (tempdb._business_task_price > 0)
                {
                    str = Global.GetTip("Good_putaway_tip");
                }
            }
        }

        if (ShowingTime > 0)
        {
            // Appends the seconds left, for example "(7)", only while a countdown runs.
            str = str + "(" + ShowingTime.ToString() + ")";
        }
        ButtonFont.text = str;
    }

    void TrySendUseMsg(InterMsg.InterItem it, bool isAuto = false)
    {
        if (it != null)
        {
            InterMsg.InterItemDef tempdef = null;
            if (InterClient.mItemDesp2.TryGetValue(it.mTypeID, out tempdef))
            {
                // CouldUse applies the MsgType rules; an item that fails is dropped without any
                // request, though its better-equipment flag is still cleared below.
                if (CouldUse(tempdef))
                {
                    int num = it.mNum;
                    // Use types 4 to 8 use mZipNum as the quantity; other types use mNum.
                    if (tempdef._DB._use_type == 4 || tempdef._DB._use_type == 5 || tempdef._DB._use_type == 6 || tempdef._DB._use_type == 7 || tempdef._DB._use_type == 8)
                    {
                        num = it.mZipNum;
                    }

                    if (InterMsg.InterItemDef.IsEquip(it.mTypeID) && betterEquipPosList.Contains(it.mPosition))
                    {
                        // Looks up what is worn in this item's slot. The equip path below is taken
                        // only when CheckIfBetterEquip holds for that worn item.
                        int pos = InterMsg.InterItemDef.GetEquipPosition(it.mTypeID);
                        object obj = null;
                        InterMsg.InterItem inroleItem = null;
                        if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(pos, out obj))
                        {
                            inroleItem = obj as InterMsg.InterItem;
                            InterMsg.InterItemDef curitemDef = null;
                            if (InterClient.mItemDesp2.TryGetValue(inroleItem.mTypeID, out curitemDef) && CheckIfBetterEquip(inroleItem, it))
                            {
                                //特殊处理神力装备
                                if (InterMsg.InterItemDef.IsGodPowerEquip(it.mTypeID))
                                {
                                    C_S_DressEquip request = new C_S_DressEquip();
                                    // Integer division: a sub type of 7612 gives 7612 / 100 = 76,
                                    // then 76 - 75 = 1.
                                    request.nSystemId = tempdef._DB._sub_type / 100 - 75;
                                    request.nEquipId = it.mTypeID;
                                    request.nPos = it.mPosition;
                                    Global.SendLuaMsg("GodPowerEquip", (int)Typedef.MSGID.MSGID_GODSYSTEM_DRESSEQUIP, request);
                                }
                                else
                                {
                                    // This equip call passes an extra trailing 1 that the plain
                                    // use call at the end does not.
                                    Global.mInterClient.BagUseItem(it.mPosition, it.mTypeID, num, 0, 1);
                                }
                                // Returning here skips the listing, god-power and plain-use
                                // branches below.
                                betterEquipPosList.Remove(it.mPosition);
                                return;
                            }
                        }
                    }

                    // Business-price items not flagged better open the listing panel at this bag
                    // position instead of being used.
                    if (!betterEquipPosList.Contains(it.mPosition) && tempdef._DB._business_task_price > 0)
                    {
                        SystemOpenUtil.OpenPanel((int)SystemOpenUtil.System.National_Move_Tuen_Out, it.mPosition);
                    }
                    //特殊处理神力装备
                    else if (InterMsg.InterItemDef.IsGodPowerEquip(it.mTypeID))
                    {
                        C_S_DressEquip request = new C_S_DressEquip();
                        request.nSystemId = tempdef._DB._sub_type / 100 - 75;
                        request.nEquipId = it.mTypeID;
                        request.nPos = it.mPosition;
                        Global.SendLuaMsg("GodPowerEquip", (int)Typedef.MSGID.MSGID_GODSYSTEM_DRESSEQUIP, request);
                    }
                    else
                    {
                        Global.mInterClient.BagUseItem(it.mPosition, it.mTypeID, num, 0);
                    }
                }
            }

            // Runs whether or not anything was sent, so a closed tip never keeps its
            // better-equipment flag.
            if (betterEquipPosList.Contains(it.mPosition))
            {
                betterEquipPosList.Remove(it.mPosition);
            }
        }
    }

    bool CheckIfBetterEquip(InterMsg.InterItem equipinrole, InterMsg.InterItem newItem)
    {
        itemdefDB newItemDB = JsonDB.Get_itemdefDB(newItem.mTypeID);
        itemdefDB equipItemDB = JsonDB.Get_itemdefDB(equipinrole.mTypeID);
        // True when the worn item has more upgrades or a higher spirit level. It is also true when
        // the worn item was prayed, the new one was not, and the new one's quality is at least the
        // worn one's. The quality lookups are only read in that last case.
        if (equipinrole.mUpgradeCount > newItem.mUpgradeCount || equipinrole.mSpiritLevel > newItem.mSpiritLevel || (hasPrayed(equipinrole) && !hasPrayed(newItem) && newItemDB._quality >= equipItemDB._quality))
        {
            return true;
        }
        return false;
    }

    bool CouldUse(InterMsg.InterItemDef def)
    {
        // Checked by item id from the table row, not by the live item.
        if (InterMsg.InterItemDef.IsGodPowerEquip(def._DB._item_id))
        {
            return true;
        }
        // Example: a use-type 7 item passes only with MsgType 1; a use-type 3 item passes with 0
        // or 1; with 2, only god-power equipment passes.
        if (def._DB._use_type == 5 || def._DB._use_type == 7 || def._DB._use_type == 8 || def._DB._business_task_price > 0)
        {
            if (this.MsgType == 1)
            {
                return true;
            }
        }
        if (MsgType != 2)
        {
            if (def._DB._use_type == 3 || def._DB._use_type == 4 || def._DB._use_type == 6 || def._DB._business_task_price > 0)
            {
                return true;
            }
        }

        return false;
    }

    bool hasPrayed(InterMsg.InterItem it)
    {
        // Any one of the six wash-pray values above zero counts as prayed.
        if (it.mWashPrayAdd1 > 0 || it.mWashPrayAdd2 > 0 || it.mWashPrayAdd3 > 0 || it.mWashPrayAdd4 > 0 || it.mWashPrayAdd5 > 0 || it.mWashPrayAdd6 > 0)
        {
            return true;
        }

        return false;
    }

    void ClearItem()
    {
        // Removes by reference, so only the exact instance that was shown leaves the list.
        ItemList.Remove(CurShowItem);
        // Rebuilds the whole power cache from the equipped items.
        SetMaxPowerDic();
        CurShowItem = null;
        BGLabel.text = "";
        // Puts the quality frame back to its default sprite and releases the icon texture.
        mQua.spriteName = "wupink_0";
        UITextureManager.Instance.ClearTexture(mIcon);
        GameObjectExpand.AFHide(TipArrow);
        GameObjectExpand.AFHide(NumObj);
        NumLabel.text = "";
        GameObjectExpand.AFHide(LevelObj);
        LevelLabel.text = "";
        mName.text = "";
        ButtonFont.text = "";
    }

    void PlayTweenScale(bool up = true)
    {
        Vector3 target = Vector3.zero;
        // Both tweens keep z at -10; the shrink scales x and y to zero.
        float Positionz = -10;
        target.z = Positionz;
        string funcName = "DressEquipTip_ScaleDown";
        if (up)
        {
            target = new Vector3(-279, 405, Positionz);
            funcName = "DressEquipTip_ScaleUp";
            // 特殊修正下
            mObj.localScale = Vector3.one;
            TweenPosition tweenpos = TweenPosition.Begin(mObj.gameObject, 0.2f, target);
            tweenpos.style = UITweener.Style.Once;
            EventDelegate ed = new EventDelegate(this, funcName);
            EventDelegate.Add(tweenpos.onFinished, ed);
            return;
        }
        funcName = "DressEquipTip_ScaleDown";
        // Shrinking takes AnimDura, 0.1 seconds, and ends in ScaleDown, which sends the use
        // request and clears the tip.
        TweenScale tween = TweenScale.Begin(mObj.gameObject, AnimDura, target);
        tween.style = UITweener.Style.Once;
        EventDelegate ed1 = new EventDelegate(this, funcName);
        EventDelegate.Add(tween.onFinished, ed1);
    }

    IEnumerator PlayDoShake()
    {
        Global.DoShake(item.gameObject);
        yield return new WaitForSeconds(5.0f);
        Global.DoShake(item.gameObject);
    }

    void DestroyTween()
    {
        // Removes only the scale tween; slide-in position tweens are left on mObj.
        Destroy(mObj.GetComponent<TweenScale>());
    }

    void SetMaxPower(int type, InterMsg.InterItemDef itemDef, InterMsg.InterItem interItem)
    {
        // Items the character cannot use by type, level or job add nothing to the table.
        if (UseTypeLimit(itemDef) && EquipUtil.IsEnoughLevelToEquip(itemDef) && JobLimit(itemDef))
        {
            long power = 0;
            power = interItem.serverEquipCE > 0 ? interItem.serverEquipCE : itemDef._DB._combat_effectiveness;
            if (!EquipPower.ContainsKey(type))
            {
                EquipPower.Add(type, power);
            }
            else
            {
                // Keeps the maximum: a slot holding 300 rises to 450 for a 450 item and stays at
                // 300 for a 200 item.
                if (power > EquipPower[type])
                {
                    EquipPower[type] = power;
                }
            }
        }
    }

    long GetMaxPower(int type)
    {
        if (EquipPower.ContainsKey(type))
        {
            return EquipPower[type];
        }
        else
        {
            // A slot never recorded counts as 0, so any non-zero new item exceeds it.
            return 0;
        }
    }

    bool hasSameItem(int typeid)
    {
        // Checks both the auto-equipped and the pending lists, so a type already in either is not
        // flagged better again.
        foreach (InterMsg.InterItem it in autoItemList)
        {
            if (it.mTypeID == typeid)
            {
                return true;
            }
        }

        foreach (InterMsg.InterItem it in ItemList)
        {
            if (it.mTypeID == typeid)
            {
                return true;
            }
        }

        return false;
    }

    void AddDic(InterMsg.InterItem it, bool better_equip = false)
    {
        if (better_equip)
        {
            // The position is flagged before either branch, so TrySendUseMsg and ShowObj treat it
            // as better equipment.
            betterEquipPosList.Add(it.mPosition);
        }

        // Below the auto-use unlock level, better equipment skips the tip. It is used at once with
        // MsgType 1, and the item is recorded so that the slot change can be animated.
        if (InterMsg.InterItemDef.IsEquip(it.mTypeID)
            && Global.GetTotalLevel(Global.mInterClient.mMainCharacter) < SystemOpenUtil.GetUIDOPenLevel((int)SystemOpenUtil.System.Auto_Use_Equipment)
            && better_equip)
        {
            MsgType = 1;
            RefreshEquipMsg();
            object obj = null;
            InterMsg.InterItem inroleItem = null;
            // Fetches the main character's entry at the item's own position; when there is none,
            // TrySendUseMsg receives null and sends nothing.
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(it.mPosition, out obj))
            {
                inroleItem = obj as InterMsg.InterItem;
            }
            TrySendUseMsg(inroleItem);
            autoItemList.Add(it);
        }
        else if (!ItemList.Contains(it))
        {
            InterMsg.InterItemDef tempdef = InterClient.mItemDesp2[it.mTypeID];

            //6,7,8个性化需要特殊处理
            if (tempdef._DB._use_type == 7)
            {
                // Use type 7 is offered once per local calendar day for each item id; PlayerPrefs
                // holds the last day under the id as key.
                if (!PlayerPrefs.HasKey(tempdef._DB._item_id.ToString()) || PlayerPrefs.GetString(tempdef._DB._item_id.ToString()) != GetTodayString())
                {
                    ItemList.Add(it);
                    PlayerPrefs.SetString(tempdef._DB._item_id.ToString(), GetTodayString());
                }
            }
            else if (tempdef._DB._use_type == 8)
            {
                // Use type 8 is offered once per item id until BackLogin clears the list.
                if (!BenCiDengLuTiShiGuoDeWuPin.Contains(tempdef._DB._item_id))
                {
                    ItemList.Add(it);
                    BenCiDengLuTiShiGuoDeWuPin.Add(tempdef._DB._item_id);
                }
            }
            //神力装备处理
            else if (InterMsg.InterItemDef.IsGodPowerEquip(tempdef._DB._item_id))
            {
                bool isexist = false;
                // Only one god-power item per sub type waits in the list. A new one replaces it
                // only with a higher phase; an equal or higher queued phase keeps the old entry
                // and drops the new one.
                for (int index = 0; index < ItemList.Count; index++)
                {
                    if (ItemList[index]._DB._sub_type == tempdef._DB._sub_type)
                    {
                        isexist = true;
                        //判断品阶
                        if (ItemList[index]._DB._phase >= tempdef._DB._phase)
                        {
                            break;
                        }
                        ItemList.RemoveAt(index);
                        ItemList.Add(it);
                        break;
                    }
                }
                if (!isexist)
                {
                    ItemList.Add(it);
                }
            }
            //任务特殊
            else if (tempdef._DB._business_task_price > 0)
            {
                // Only unbound items whose tag type is positive are offered for listing.
                if (!InterMsg.InterItemDef.CheckItemFlag(it.mItemFlags, InterMsg.InterItemDef.ItemFlag.Bind))
                {
                    if (tempdef._DB._tag_items_type > 0)
                    {
                        int todelNum = 0;
                        // Adds up how many of this item active run-business tasks of rate type 4
                        // still need, skipping tasks in state 0.
                        foreach (var i in Global.mInterClient.mMainCharacter.mTasks)
                        {
                            InterMsg.InterTask task = i.Value as InterMsg.InterTask;
                            if (InterMsg.InterTask.IsRunBusinessTask(task.mTaskID))
                            {
                                if (task.mState != 0)
                                {
                                    taskRunBusinessRateDB ratedb = JsonDB.Get_taskRunBusinessRateDB(task.mTaskID);
                                    if (ratedb != null)
                                    {
                                        if (ratedb._task_type == 4)
                                        {
                                            // The step row key is task id times 100 plus state:
                                            // task 1203 in state 2 reads row 120302.
                                            taskRunBusinessDB busidb = JsonDB.Get_taskRunBusinessDB(task.mTaskID * 100 + task.mState);
                                            if (busidb != null)
                                            {
                                                if (!string.IsNullOrEmpty(busidb._t_target))
                                                {
                                                    if (busidb._t_target.Equals(tempdef._DB._item_id.ToString()))
                                                    {
                                                        todelNum += busidb._t_target_num;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        int haveNum = 0;
                        if (InterMsg.InterItemDef.IsInBag(it.mPosition))
                        {
                            haveNum = InterMsg.InterItemDef.GetItemNumInBag(tempdef._DB._item_id);
                        }
                        else if (InterMsg.InterItemDef.IsPetEquip(it.mTypeID))
                        {
                            haveNum = InterMsg.InterItemDef.GetPetItemNum(it.mTypeID);
                        }
                        else if (InterMsg.InterItemDef.IsFourSystemEquip(it.mTypeID))
                        {
                            haveNum = InterMsg.InterItemDef.GetFourSystemEquipNumInBag(it.mTypeID);
                        }
                        // Offered only when more is held than the tasks need: holding 5 with 3
                        // needed is offered, holding 3 is not.
                        if (haveNum > todelNum)
                        {
                            ItemList.Add(it);
                        }
                    }

                }
            }
            else if (tempdef._DB._use_type != 0)
            {
                // Any other item with a non-zero use type is queued; use type 0 never is.
                ItemList.Add(it);
            }
        }

        // Re-sorted after every call, so the next tip is always the lowest use type.
        ItemList.Sort(Sort);
    }

    // 获取今天的字符串
    string GetTodayString()
    {
        // Year, month and day are joined as plain numbers without separators or zero padding.
        return System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString();
    }

    private void debug()
    {
        InterMsg.InterItemDef tempdef;
        foreach (InterMsg.InterItem inter in ItemList)
        {
            tempdef = InterClient.mItemDesp2[inter.mTypeID];
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug(tempdef._DB._name + " UseType = " + tempdef._DB._use_type.ToString(), null, false);
            }
        }
    }

    int Sort(InterMsg.InterItem leftit, InterMsg.InterItem rightit)
    {
        InterMsg.InterItemDef left = InterClient.mItemDesp2[leftit.mTypeID];
        InterMsg.InterItemDef right = InterClient.mItemDesp2[rightit.mTypeID];

        // Use types 5, 7 and 8 map to int.MaxValue so they sort after all others. Example: 3
        // against 7 gives a negative result, so the type-3 item comes first. List.Sort is not
        // stable, so items with equal use types may change order.
        int leftUseType = left._DB._use_type == 5 || left._DB._use_type == 7 || left._DB._use_type == 8 ? int.MaxValue : left._DB._use_type;
        int rightUseType = right._DB._use_type == 5 || right._DB._use_type == 7 || right._DB._use_type == 8 ? int.MaxValue : right._DB._use_type;
        return leftUseType - rightUseType;
    }

    bool UseTypeLimit(InterMsg.InterItemDef def)
    {
        //3,4,5,6,78
        if (def._DB._use_type == 3 || def._DB._use_type == 4 || def._DB._use_type == 5 || def._DB._use_type == 6
            || def._DB._use_type == 7 || def._DB._use_type == 8 || InterMsg.InterItemDef.IsGodPowerEquip(def._DB._item_id))
        {
            return true;
        }

        return false;
    }

    bool isShowing(InterMsg.InterItem it)
    {
        // The same item means the same position and the same type id; another stack of that type
        // elsewhere does not count.
        if (this.CurShowItem != null && this.CurShowItem.mPosition == it.mPosition && this.CurShowItem.mTypeID == it.mTypeID)
        {
            return true;
        }

        return false;
    }

    bool JobLimit(InterMsg.InterItemDef def)
    {
        // A needed job of 0 means any job may use the item.
        if (def._DB._need_job == 0 || def._DB._need_job == Global.mInterClient.mMainCharacter.mJob)
        {
            return true;
        }

        return false;
    }

    void DisConnect(object param)
    {
        // A payload of 0 is ignored; any other payload closes both panels without animation, using
        // type 2.
        if ((int)param != 0)
        {
            HideObj(2, false);
            AutoUseHideObj(false);
        }
    }

    void BackLogin(object param)
    {
        // Clearing the list lets use-type 8 items be offered again.
        BenCiDengLuTiShiGuoDeWuPin.Clear();
        HideObj(2, false);
        AutoUseHideObj(false);
    }

    void ButtonSound()
    {
        Global.OpenCloseSound();
    }

    void SetLayer()
    {
        // Puts this object on the background tip UI layer.
        UIManager.GetInstance().ChangeSpecificLayer(this.gameObject, UIManager.UILayerType.BackgroundTip);
    }
}
