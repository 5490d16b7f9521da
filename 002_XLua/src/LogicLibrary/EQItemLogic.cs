/*
 * Drives one inventory slot widget. Each instance subscribes to the global "EQItem_Awake" message,
 * binds itself to the first EQItemData view it receives, and installs its own methods as that
 * view's callbacks for setup, clicks, double clicks, drags, tag refresh and destroy. When InitPos
 * supplies a slot position, the item is read from the main character's item collection and its
 * config from InterClient.mItemDesp2; the quality frame, quality effect, bind mark, icon,
 * comparison tag, count label and stars are then refreshed. A click starts a coroutine that waits
 * 0.3 seconds for a second click before opening a tips panel whose buttons depend on where the
 * item sits. Double clicks move items between bag and depot or toggle decomposition selection, and
 * horizontal drags send page-turn messages.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using InterMsg;
using System.Linq;
using DG.Tweening;
using GodPowerEquip;
using XLua;

namespace LogicLibrary
{
    /// <summary>
    /// XLua's Hotfix attribute lets Lua code replace this class's methods at runtime.
    /// </summary>
    [Hotfix]
    public class EQItemLogic
    {
        /// <summary>
        /// Taken from the "inDecompose" entry passed to InitPos; when true, clicks send
        /// "EQItem_Remove_DecomposeItem" for this slot and drags use the "EquipShop_" message
        /// prefix.
        /// </summary>
        private bool inDecompose = false;//是否是分解商店
        /// <summary>
        /// Copied from the item in GetItemDate and reset to 0 by InitDefault; tag, count and use
        /// logic all branch on this value.
        /// </summary>
        public int mTypeID;//物品ID
        /// <summary>
        /// Icon id last pushed to the sprite; ShowIcon only asks the atlas manager again when the
        /// config's icon id differs, so refreshing the same item does not reload the sprite.
        /// </summary>
        private int mIconID;//icon
        /// <summary>
        /// int.MaxValue means no slot: it lies outside the bag, depot and treasure-depot ranges, so
        /// every position check fails until InitPos stores a real key.
        /// </summary>
        private int mPostion = int.MaxValue;//物品位置
        /// <summary>
        /// Runtime item record fetched from the character's items at mPostion; null until
        /// GetItemDate runs and again after InitDefault.
        /// </summary>
        private InterItem mInterItem;//物品数据
        /// <summary>
        /// Config looked up by the item's type id; null after InitDefault, and GetItemDate stops
        /// before any display work if the type id has no config entry.
        /// </summary>
        private InterItemDef mInterItemDef;//物品配置信息
        /// <summary>
        /// Horizontal screen coordinate recorded by On_DragStart and compared against the release
        /// point in On_DragEnd to choose the page direction.
        /// </summary>
        private float StartDragPosX;//拖动 开始 位置记录
        /// <summary>
        /// Cleared by On_Click and set by Double_Click; the waiting coroutine exits without opening
        /// tips once it sees this set before 0.3 seconds have passed.
        /// </summary>
        private bool IsDoubleClicked = false;//是否双击物品
        /// <summary>
        /// Guards the one-time selection setup in GetItemDate; InitDefault resets it so the next
        /// item shown gets that setup again.
        /// </summary>
        private bool fresh = false;//是否表现过，第一次表现需初始化状态
        /// <summary>
        /// The view this instance is bound to; handlers compare their parameter against it and
        /// return early for any other view.
        /// </summary>
        private EQItemData EQItem;//View层
        /// <summary>
        /// Star sprites gathered from star_grid's children in Awake and handed to
        /// InterItemDef.SetHardenLevel with the item's upgrade count.
        /// </summary>
        private List<UISprite> starList = new List<UISprite>();//星星
        /// <summary>
        /// Written by Use_Click and CheckZhuanYi; int.MaxValue is the reset value.
        /// </summary>
        private int targetpos = int.MaxValue;
        /// <summary>
        /// Children of the view's quaEff_tf keyed by GameObject name; ShowQualityEffect rebuilds it
        /// on every call and shows at most one entry.
        /// </summary>
        private Dictionary<string, GameObject> qualityEffObjs = new Dictionary<string, GameObject>();
        /// <summary>
        /// Prefix joined with a quality number to find the effect child, e.g. quality 4 looks up
        /// the child named "quaEff_4".
        /// </summary>
        private string qualityEffName = "quaEff_";

        public EQItemLogic()
        {
            // Subscribing in the constructor means every new instance waits for a view; the
            // subscription is removed in OnDestroy once the bound view reports destruction.
            AllaNor.MsgDispatch.AddListener("EQItem_Awake", new Action<object>(Awake));
        }

        /// <summary>
        /// 注册EQItem 实例化完成事件
        /// </summary>
        /// <param name="param"></param>
        private void Awake(object param)
        {
            // Only the first Awake message binds this instance; later broadcasts for other views
            // are ignored, so one logic object serves exactly one view.
            if (EQItem == null)
            {
                // The message payload must be an EQItemData; any other type throws
                // InvalidCastException at this cast.
                EQItem = (EQItemData)param;
                //EQItem对象 api 实现
                EQItem.LogicInitPos = new DataCallLogic(InitPos);
                EQItem.LogicOnDestroy = new DataCallLogic(OnDestroy);
                EQItem.LogicOn_Click = new DataCallLogic(On_Click);
                EQItem.LogicDouble_Click = new DataCallLogic(Double_Click);
                EQItem.LogicOn_DragStart = new DataCallLogic(On_DragStart);
                EQItem.LogicOn_DragEnd = new DataCallLogic(On_DragEnd);
                // ShowTag is exposed as the tag refresh callback so the view can re-evaluate
                // comparison tags, for example after equipment changes, without reloading the
                // item.
                EQItem.LogicOn_FreshTag = new DataCallLogic(ShowTag);
                //默认值
                InitDefault();
                //设置星星
                foreach (Transform tf in EQItem.star_grid.transform)
                {
                    // The order of this list follows the child order of star_grid, which
                    // SetHardenLevel receives unchanged; InitDefault above must run after EQItem
                    // is assigned because it writes to the view's fields.
                    starList.Add(tf.GetComponent<UISprite>());
                }
            }
        }

        /// <summary>
        /// 注销EQItem 销毁完成事件
        /// </summary>
        /// <param name="param"></param>
        private void OnDestroy(object param)
        {
            EQItemData EQItem = (EQItemData)param;
            // Destroy notifications for other views are ignored so one view's teardown does not
            // unsubscribe a different logic instance.
            if (this.EQItem != EQItem)
            {
                return;
            }
            // Only the message subscription is removed; the fields and the callbacks installed on
            // the view are left as they are.
            AllaNor.MsgDispatch.RemoveListener("EQItem_Awake", new Action<object>(Awake));
        }

        /// <summary>
        /// 默认赋值消息回调
        /// </summary>
        private void InitPos(object param)
        {
            // The payload must be a Dictionary<string, object> holding "Data", "mPostion" and
            // "inDecompose"; any other type makes dict null and the next line throws, and a
            // missing key throws KeyNotFoundException.
            Dictionary<string, object> dict = param as Dictionary<string, object>;
            EQItemData EQItem = (EQItemData)dict["Data"];
            if (this.EQItem != EQItem)
            {
                return;
            }
            // These unboxing casts need the stored values to be exactly a boxed int and a boxed
            // bool.
            mPostion = (int)dict["mPostion"];
            inDecompose = (bool)dict["inDecompose"];
            
            // Position and decompose mode must be set before this call, since GetItemDate reads
            // mPostion and its first-display branch reads inDecompose.
            GetItemDate();
        }

        /// <summary>
        /// 获取InterItem
        /// </summary>
        private void GetItemDate()
        {
            // The slot must already hold an item: the value is cast straight to InterItem with no
            // presence check.
            mInterItem = (InterItem)Global.mInterClient.mMainCharacter.mItems[mPostion];
            // An item whose type id has no config returns here before the widget is shown, so a
            // widget just reset by InitDefault stays hidden.
            if (!InterClient.mItemDesp2.ContainsKey(mInterItem.mTypeID))
            {
                return;
            }
            mInterItemDef = InterClient.mItemDesp2[mInterItem.mTypeID];

            //显示物品
            GameObjectExpand.AFShow(EQItem.gameObject);
            
            // mTypeID has to be set before the Show and Set calls below, because ShowTag and
            // SetNum branch on it.
            mTypeID = mInterItem.mTypeID;
            // Each of these steps reads mInterItemDef, which was assigned just above.
            ShowEffect();
            ShowBind();
            ShowIcon();
            ShowTag();
            SetNum();
            // Stars reflect mUpgradeCount each time, not only on first display.
            InterItemDef.SetHardenLevel(this.starList, this.mInterItem.mUpgradeCount);

            // The selection state is decided only on the first display after InitDefault, so later
            // refreshes keep selections that decompose messages toggled in the meantime.
            if (!fresh)
            {
                fresh = true;
                // Starts from the view's current selection, so the check below can only turn
                // selection on, never off.
                bool showsel = EQItem.select_go.activeSelf;

                //如果是背包里面物品，在分解界面，物品选择按钮默认为显示：
                if (IsBagPos(mPostion) && !inDecompose && QuickSellView.instance && QuickSellView.instance.isDecomposeOpen)
                {
                    // A bag item shown outside the decompose list while the decompose view is open
                    // starts selected if QuickSellView.CheckDecomposeCondition accepts it.
                    if (QuickSellView.CheckDecomposeCondition(this.mInterItem))
                    {
                        showsel = true;
                    }
                }

                // SetActive is called only when the state actually changes.
                if (EQItem.select_go.activeSelf != showsel)
                {
                    EQItem.select_go.SetActive(showsel);
                }
            }
        }

        /// <summary>
        /// 显示品质框
        /// </summary>
        private void ShowEffect()
        {
            // The frame sprite and the effect child both come from the same config quality value.
            EquipUtil.SetItemQua(EQItem.qua_spr, mInterItemDef._DB._quality);
           
            ShowQualityEffect(mInterItemDef._DB._quality);
        }

        /// <summary>
        /// 显示绑定标识
        /// </summary>
        private void ShowBind()
        {
            // CheckIsBind dereferences mInterItem, so this step relies on GetItemDate having
            // loaded it.
            if (CheckIsBind())
            {
                GameObjectExpand.AFShow(EQItem.bind_go);
                return;
            }
            GameObjectExpand.AFHide(EQItem.bind_go);
        }

        /// <summary>
        /// 显示icon
        /// </summary>
        private void ShowIcon()
        {
            //显示Icon，变更图集
            if (mIconID != mInterItemDef._DB._icon_id)
            {
                // The sprite name is the icon id's decimal string, e.g. icon id 1203 loads sprite
                // "1203".
                mIconID = mInterItemDef._DB._icon_id;
                DynamicIconAtlasManager._instance.SetSprite(mIconID.ToString(), EQItem.icon_spr);
            }
        }

        /// <summary>
        /// 显示TAG gameObject
        /// </summary>
        public void ShowTag(object param = null)
        {
            // Any exception inside this block is swallowed, leaving the tag sprite as it was if
            // the failure comes before the assignment near the end.
            try
            {
                //神系物品，不显示Tag
                if (mTypeID >= 160001 && mTypeID <= 169999)
                {
                    // Type ids from 160001 through 169999 inclusive clear the tag and return
                    // before the RefineIcon step below.
                    EQItem.tag_spr.spriteName = "null";
                    return;
                }

                // The sprite name "null" is the same value InitDefault uses for an empty tag; it
                // stays when no comparison result applies.
                string tagSpr = "null";
                // Usability is checked only for bag, depot and treasure-depot positions; items
                // anywhere else are treated as usable.
                bool isUse = true;

                //需要判断使用条件
                if (IsBagPos(mPostion) || IsDepotPos(mPostion) || IsTreasureDepotPos(mPostion))
                {
                    //需要职业
                    if (mInterItemDef._DB._need_job != 0 &&
                        mInterItemDef._DB._need_job != Global.mInterClient.mMainCharacter.mJob)
                    {
                        // A _need_job of 0 accepts any job; otherwise it must equal the main
                        // character's job.
                        isUse = false;
                    }
                    //等级检测
                    if (EquipUtil.IsEnoughLevelToEquip(mInterItemDef) == false)
                    {
                        // Job and level failures both set isUse to false, which leads to the
                        // "img_jinzhi" tag.
                        isUse = false;
                    }
                }

                // Usable items are compared against whatever the character has in the matching
                // equipment slot; other categories keep "null".
                if (isUse)
                {
                    if (InterItemDef.IsSpiritEquip(mTypeID))
                    {
                        // Spirit equipment is compared only once the reborn level reaches the
                        // config's _need_param; below that the tag stays "null".
                        if (Global.mInterClient.mMainCharacter.mRebornLevel >= mInterItemDef._DB._need_param)
                        {
                            int position = InterItemDef.GetSpiritEquipPosition(mTypeID);
                            object itemObj;
                            // An occupied slot is compared by quality; an empty slot gives
                            // "img_jiantou3", and an occupant without a config keeps "null".
                            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out itemObj))
                            {
                                InterItem interItem = itemObj as InterMsg.InterItem;
                                if (interItem != null)
                                {
                                    InterItemDef interItemDef;
                                    if (InterClient.mItemDesp2.TryGetValue(interItem.mTypeID, out interItemDef) && interItemDef != null)
                                    {
                                        // Example: occupant quality 3 against this item's quality
                                        // 4 gives "img_jiantou3"; occupant quality 5 gives
                                        // "img_jiantou4"; equal quality falls through to the item
                                        // id comparison.
                                        if (interItemDef._DB._quality < mInterItemDef._DB._quality)
                                        {
                                            tagSpr = "img_jiantou3";
                                        }
                                        else if (interItemDef._DB._quality > mInterItemDef._DB._quality)
                                        {
                                            tagSpr = "img_jiantou4";
                                        }
                                        else
                                        {
                                            // With equal quality, the item id breaks the tie;
                                            // equal ids keep "null".
                                            if (interItemDef._DB._item_id < mTypeID)
                                            {
                                                tagSpr = "img_jiantou3";
                                            }
                                            else if (interItemDef._DB._item_id > mTypeID)
                                            {
                                                tagSpr = "img_jiantou4";
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                tagSpr = "img_jiantou3";
                            }
                        }
                    }
                    else if (InterItemDef.IsEquip(mTypeID))
                    {
                        // The compared slot is picked by equipment family: horse equipment by type
                        // id, god-power equipment by config sub type, everything else by type id.
                        int position = 0;
                        if (InterItemDef.IsHorseEquip(mTypeID))
                        {
                            position = InterItemDef.GetHorseEquipPosition(mTypeID);
                        }
                        else if (InterItemDef.IsGodPowerEquip(mTypeID))
                        {
                            position = InterItemDef.GetGodPowerEquipPos(mInterItemDef._DB._sub_type);
                        }
                        else
                        {
                            position = InterItemDef.GetEquipPosition(mTypeID);
                        }
                        object itemObj = null;
                        // An empty slot gives "img_jiantou3"; an occupant that is not an InterItem
                        // leaves the tag "null".
                        if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out itemObj))
                        {
                            InterItem interItem = itemObj as InterMsg.InterItem;
                            if (interItem != null)
                            {
                                InterMsg.InterItemDef interItemDef;
                                if (InterClient.mItemDesp2.TryGetValue(interItem.mTypeID, out interItemDef))
                                {
                                    // God-power equipment is compared by _phase, the others by
                                    // combat effectiveness.
                                    if (InterItemDef.IsGodPowerEquip(mTypeID))
                                    {
                                        if (interItemDef._DB._phase < mInterItemDef._DB._phase)
                                        {
                                            tagSpr = "img_jiantou3";
                                        }
                                        else if (interItemDef._DB._phase > mInterItemDef._DB._phase)
                                        {
                                            tagSpr = "img_jiantou4";
                                        }
                                        else
                                        {
                                            tagSpr = "null";
                                        }
                                    }
                                    else
                                    {
                                        // A positive server-reported value is preferred over the
                                        // config value on both sides. Example: occupant server CE
                                        // 0 with config CE 1200 against this item's server CE 1500
                                        // gives 1500 > 1200, so "img_jiantou3".
                                        long compareFight1 = interItem.serverEquipCE > 0 ? interItem.serverEquipCE : interItemDef._DB._combat_effectiveness;
                                        long compareFight2 = mInterItemDef._DB._combat_effectiveness;
                                        if (mInterItem != null && mInterItem.serverEquipCE > 0)
                                        {
                                            compareFight2 = mInterItem.serverEquipCE;
                                        }
                                        if (compareFight1 != compareFight2)
                                        {
                                            if (compareFight2 > compareFight1)
                                            {
                                                tagSpr = "img_jiantou3";
                                            }
                                            else
                                            {
                                                tagSpr = "img_jiantou4";
                                            }
                                        }
                                        else
                                        {
                                            tagSpr = "null";
                                        }
                                    }
                                    
                                }
                                else
                                {
                                    // An occupant whose type id has no config counts as worse, so
                                    // the tag is "img_jiantou3".
                                    tagSpr = "img_jiantou3";
                                }
                            }
                        }
                        else
                        {
                            tagSpr = "img_jiantou3";
                        }
                    }
                }
                else
                {
                    // Unusable items always get this tag, whatever their category.
                    tagSpr = "img_jinzhi";
                }
                // MakePixelPerfect resizes the NGUI sprite to the new sprite's native size.
                EQItem.tag_spr.spriteName = tagSpr;
                EQItem.tag_spr.MakePixelPerfect();

                // 优化需求 显示物品tag 隐藏精炼图标
                Transform refined = this.EQItem.transform.Find("RefineIcon");
                // The RefineIcon texture is disabled on every evaluation that gets this far,
                // whatever tag was chosen.
                if (refined != null)
                {
                    refined.GetComponent<UITexture>().enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置数量标签
        /// </summary>
        private void SetNum()
        {
            // Exceptions are swallowed, so a missing item or config leaves the label as it was.
            try
            {
                ///材料或者备份法宝叠加显示数量
                int itemNum = 0;
                // A stack count in mZipNum wins over mNum; if both are 0 or less, the count is 0.
                if (this.mInterItem.mZipNum > 0)
                {
                    itemNum = this.mInterItem.mZipNum;
                }
                else if (this.mInterItem.mNum > 0)
                {
                    itemNum = this.mInterItem.mNum;
                }
                //显示数量文字    
                bool shownum = false;

                //材料物品 材料
                if (InterItemDef.IsMaterial(mTypeID) || InterItemDef.IsSlaveAwakeEquip(mTypeID))
                {
                    //是否需要显示数量
                    if (IsBagPos(mPostion) || IsDepotPos(mPostion) || IsTreasureDepotPos(mPostion))
                    {
                        //超过两个就显示，一个不显示
                        if (itemNum > 1)
                        {
                            // Example: a stack of 5 in the bag shows "5"; a single item clears the
                            // text and keeps the label hidden. Materials outside bag and depots
                            // never show a count.
                            shownum = true;
                            EQItem.num_lbl.text = itemNum.ToString();
                        }
                        else
                        {
                            EQItem.num_lbl.text = "";
                        }
                    }
                }
                else if (InterItemDef.IsGodPowerEquip(mTypeID))
                {
                    // God-power equipment shows its phase through the "G_S_M_L_I_D_2" tip format
                    // instead of a count.
                    shownum = true;
                    EQItem.num_lbl.text = Global.GetTip("G_S_M_L_I_D_2", mInterItemDef._DB._phase);
                }
                //装备 显示等级
                else if (InterItemDef.IsEquip(mTypeID))
                {
                    // Other equipment shows its required level as formatted by
                    // Global.GetTotalLevelString.
                    shownum = true;
                    EQItem.num_lbl.text = Global.GetTotalLevelString(mInterItemDef._DB._need_level);
                }

                // Items that match none of the branches, or materials outside the storage ranges,
                // end up with the count object hidden.
                if (EQItem.num_go.activeSelf != shownum)
                {
                    EQItem.num_go.SetActive(shownum);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="param"></param>
        private void Double_Click(object param)
        {
            // Exceptions are swallowed, so a failed move or use leaves the slot unchanged.
            try
            {
                EQItemData EQItem = (EQItemData)param;
                if (this.EQItem != EQItem)
                {
                    return;
                }

                // Setting the flag makes the coroutine started by the first click exit without
                // opening tips, as long as it has not yet passed 0.3 seconds.
                this.IsDoubleClicked = true;
                this.ButtonSound();
                // Items in the depot or treasure depot go back to the first free bag slot.
                if (this.IsDepotPos(this.mPostion) || IsTreasureDepotPos(this.mPostion))
                {
                    this.PutToEquip();
                    return;
                }
                else if (this.IsBagPos(this.mPostion))
                {
                    //如果打开了两个面板（某个分界面和Depot界面）， 优先处理Depot
                    if (EquipDepotView.instance != null && EquipDepotView.instance.depotIsOpen)
                    {
                        // With both the depot and the decompose view open, the depot takes
                        // precedence.
                        this.PutToDepot();
                        return;
                    }

                    //如果打开了两个面板（某个预览面板和销毁界面）， 优先处理分解界面
                    if (QuickSellView.instance != null && QuickSellView.instance.isDecomposeOpen)
                    {
                        //分解商店 点击背包物品 移除出分解物品 只能双击
                        if (this.inDecompose)
                        {
                            // Entries in the decompose list can only leave it; a double click
                            // never adds them.
                            AllaNor.MsgDispatch.SendMsg("EQItem_Remove_DecomposeItem", this.mPostion);
                            return;
                        }

                        //表里 有被分解的物品列表
                        if (this.mInterItemDef != null && this.mInterItemDef._DB._decompose != "-1" && this.mInterItemDef._DB._quality < 5)
                        {
                            //如果未选中 则添加 反之
                            if (!this.EQItem.select_go.activeSelf)
                            {
                                // Bag items toggle selection only if their _decompose value is not
                                // "-1" and their quality is below 5.
                                AllaNor.MsgDispatch.SendMsg("EQItem_Add_DecomposeItem", this.mPostion);
                                return;
                            }
                            AllaNor.MsgDispatch.SendMsg("EQItem_Remove_DecomposeItem", this.mPostion);
                            return;
                        }
                        // Other bag items do nothing while the decompose view is open.
                        return;
                    }
                    // With neither panel open, a bag double click uses the item directly;
                    // positions outside these ranges only play the sound.
                    this.Use_Click();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 单机事件
        /// </summary>
        /// <param name="param"></param>
        private void On_Click(object param)
        {
            try
            {
                EQItemData EQItem = (EQItemData)param;
                if (this.EQItem != EQItem)
                {
                    return;
                }

                // Each click clears the flag before starting a new wait, so a stale double-click
                // state cannot suppress these tips.
                IsDoubleClicked = false;
                if (EQItem.gameObject.activeInHierarchy)
                {
                    // The coroutine runs on the view's MonoBehaviour; Unity cannot start
                    // coroutines on an inactive object, so clicks on hidden views do nothing.
                    EQItem.StartCoroutine(WaitCheckIsDoubleClick());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 监测是否未双击事件
        /// </summary>
        /// <returns></returns>
        private IEnumerator WaitCheckIsDoubleClick()
        {
            // Time accumulates one frame per loop; yield return 1 just waits a frame.
            float passTime = 0.0f;
            while (true)
            {
                yield return 1;
                passTime += Time.deltaTime;
                // Once more than 0.3 seconds have passed (about 19 frames at 60 fps) the click
                // counts as single; a double click before then ends the loop below.
                if (passTime > 0.3f)
                {
                    this.ButtonSound();
                    //分解商店
                    if (this.inDecompose)
                    {
                        // Entries in the decompose list leave it on a single click as well.
                        AllaNor.MsgDispatch.SendMsg("EQItem_Remove_DecomposeItem", this.mPostion);
                        yield break;
                    }

                    //表里的物品
                    if (QuickSellView.instance && QuickSellView.instance.isDecomposeOpen)
                    {
                        //表里 有被分解的物品列表
                        if (this.mInterItemDef != null && this.mInterItemDef._DB._decompose != "-1")
                        {
                            //如果未选中 则添加 反之
                            if (!this.EQItem.select_go.activeSelf)
                            {
                                // While the decompose view is open, a single click toggles
                                // selection for any item whose _decompose is not "-1", with no
                                // quality limit.
                                AllaNor.MsgDispatch.SendMsg("EQItem_Add_DecomposeItem", this.mPostion);
                            }
                            else
                            {
                                AllaNor.MsgDispatch.SendMsg("EQItem_Remove_DecomposeItem", this.mPostion);
                            }
                        }
                        // With the decompose view open, no tips are shown, even for items that
                        // cannot be decomposed.
                        yield break;
                    }

                    // With the depot open, items not already in the depot get tips with a single
                    // button that moves them to the depot.
                    if (EquipDepotView.instance && EquipDepotView.instance.depotIsOpen && !IsDepotPos(mPostion))
                    {
                        Dictionary<string, object> tipsDataDic = new Dictionary<string, object>();
                        tipsDataDic.Add("typeid", mTypeID);
                        if (mInterItem != null)
                        {
                            tipsDataDic.Add("interitem", mInterItem);
                        }
                        List<UtilButtonParam> buttons1 = new List<UtilButtonParam>();
                        UtilButtonParam param = new UtilButtonParam();
                        param.ButtonFont = Global.GetTip("p_10172");
                        param.CallBack = PutToDepot;
                        buttons1.Add(param);
                        tipsDataDic.Add("buttons", buttons1);
                        AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", tipsDataDic);
                        yield break;
                    }

                    // Otherwise the tips panel gets a button list built from the item's position
                    // and category.
                    Dictionary<string, object> tipsDataDic2 = new Dictionary<string, object>();
                    tipsDataDic2.Add("typeid", mTypeID);
                    if (mInterItem != null)
                    {
                        tipsDataDic2.Add("interitem", mInterItem);
                    }
                    List<UtilButtonParam> buttons = new List<UtilButtonParam>();
                    

                    // Items in the depot or treasure depot get only the button that moves them
                    // back to the bag.
                    if (IsDepotPos(mPostion) || IsTreasureDepotPos(mPostion))
                    {
                        UtilButtonParam param = new UtilButtonParam();
                        param.ButtonFont = Global.GetTip("U_D_O_P_2");
                        param.CallBack = PutToEquip;
                        buttons.Add(param);
                    }
                    else if (IsBagPos(mPostion))
                    {
                        // Use buttons need a _use_type above 0; materials and other items get
                        // different labels but the same Use_Click callback.
                        if (mInterItemDef != null && mInterItemDef._DB._use_type > 0)
                        {
                            UtilButtonParam param = new UtilButtonParam();
                            if (InterItemDef.IsMaterial(mTypeID))
                            {
                                param.ButtonFont = Global.GetTip("Use_tip");
                            }
                            else
                            {
                                param.ButtonFont = Global.GetTip("p_10167");
                            }
                            param.CallBack = Use_Click;
                            buttons.Add(param);

                            // Batch use needs _use_type 9 and a stack of more than one.
                            if (CouldUseBatch(mInterItemDef) && mInterItem != null && mInterItem.mZipNum > 1)
                            {
                                UtilButtonParam p1 = new UtilButtonParam();
                                p1.ButtonFont = Global.GetTip("p_10184");
                                p1.CallBack = BatchUseClick;
                                buttons.Add(p1);
                            }

                            // Use-all also needs a stack above one; since CouldUseAll accepts 9, a
                            // type-9 stack gets both buttons.
                            if (CouldUseAll(mInterItemDef) && mInterItem != null && mInterItem.mZipNum > 1)
                            {
                                UtilButtonParam p2 = new UtilButtonParam();
                                p2.ButtonFont = Global.GetTip("ZZDA_P_1");
                                p2.CallBack = OneKeyUse_Click;
                                buttons.Add(p2);
                            }
                        }
                       
                        #region 转移至交易市场

                        if (mInterItem != null)
                        {
                            // Equipment can be listed only if it has no upgrade, sub-upgrade or
                            // wash-pray value; other items pass this condition automatically.
                            bool bArgCond = true; //交易行上架附加条件
                            if (InterItemDef.IsEquip(mInterItem.mTypeID))
                            {
                                //此类要求 未精炼 未强化 未洗练 未转灵
                                if (
                                    (mInterItem.mSubUpgradeCount > 0
                                    || mInterItem.mUpgradeCount > 0
                                    || mInterItem.mWashPrayAdd1 > 0
                                    || mInterItem.mWashPrayAdd2 > 0
                                    || mInterItem.mWashPrayAdd3 > 0
                                    || mInterItem.mWashPrayAdd4 > 0
                                    || mInterItem.mWashPrayAdd5 > 0
                                    || mInterItem.mWashPrayAdd6 > 0)
                                    )
                                {
                                    bArgCond = false;
                                }
                            }

                            //可交易物品，不在仓库中或正在交易中，则可上架交易市场
                            if ( bArgCond && EquipUtil.IsItemInBag(mInterItem.mPosition) && !InterItemDef.CheckItemFlag(mInterItem.mItemFlags, InterItemDef.ItemFlag.Bind) && InterItemDef.CanPutaway(mInterItem.mTypeID))
                            {
                                // The listing button also needs the item in the bag as judged by
                                // EquipUtil, no Bind flag, and CanPutaway for its type.
                                UtilButtonParam param = new UtilButtonParam();
                                param.ButtonFont = Global.GetTip("Good_putaway_tip");
                                param.CallBack = GotoAucitonShelvePanel;
                                buttons.Add(param);
                            }
                        }

                        #endregion

                        if (InterItemDef.IsEquip(mTypeID))
                        {
                            // Equipment gets the refine button only when system 104802 is open
                            // both by id and by UID and the type id has an equipment fusion entry.
                            if (SystemOpenUtil.CheckSystemOpen(104802) && SystemOpenUtil.CheckUIDOpen("104802") && JsonDB.Get_EquipFusionDB(mTypeID) != null)
                            {
                                UtilButtonParam param = new UtilButtonParam();
                                param.ButtonFont = Global.GetTip("M_S_P_1");
                                param.CallBack = OpenEquipComposePanel;
                                buttons.Add(param);
                            }
                        }
                        else
                        {
                            //consume
                            bool hasHeCheng = false;
                            // Other items scan every fusion recipe's consume list; the first
                            // recipe that consumes this type id adds one button, and both loops
                            // stop.
                            foreach (FusionSystemDB r in JsonDB.FusionSystemDBDict.Values)
                            {
                                if (r._consume.Length > 0)
                                {
                                    for (int i = 0; i < r._consume.Length; i++)
                                    {
                                        if (r._consume[i]._key == mTypeID)
                                        {
                                            UtilButtonParam param = new UtilButtonParam();
                                            param.ButtonFont = Global.GetTip("M_S_P_1");
                                            param.CallBack = HeCheng_Click;
                                            buttons.Add(param);
                                            hasHeCheng = true;
                                            break;
                                        }
                                    }

                                    // The break above only leaves the inner loop, so the flag ends
                                    // the outer loop.
                                    if (hasHeCheng)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        // Cape equipment gets train and wash buttons, plus a decompose button when
                        // a decompose rule applies.
                        if (InterItemDef.IsCapeEquip(mTypeID))
                        {
                            UtilButtonParam param = new UtilButtonParam();
                            param.ButtonFont = Global.GetTip("Common_Train");
                            param.CallBack = EquipCapeTrain_Click;
                            buttons.Add(param);

                            UtilButtonParam param2 = new UtilButtonParam();
                            param2.ButtonFont = Global.GetTip("Common_Wash");
                            param2.CallBack = EquipCapeWash_Click;
                            buttons.Add(param2);

                            bool haveDecomposeRule = false;
                            // A global rule exists when entry 1 of the equipment public table has
                            // a _capeDecomposeItem that is neither empty nor "0".
                            var equipPublicDB = JsonDB.Get_EquipPublicDB(1);
                            if (equipPublicDB != null && !string.IsNullOrEmpty(equipPublicDB._capeDecomposeItem) && !equipPublicDB._capeDecomposeItem.Equals("0"))
                            {
                                haveDecomposeRule = true;
                            }

                            if (!haveDecomposeRule)
                            {
                                // Without a global rule, any cape attribute position with a level
                                // above 1 enables decompose.
                                for (int i = 0; i < mInterItem.mCapeDataParam.capeAttrPosLevel.Count; i++)
                                {
                                    if (mInterItem.mCapeDataParam.capeAttrPosLevel[i] > 1)
                                    {
                                        haveDecomposeRule = true;
                                        break;
                                    }
                                }
                            }

                            if (haveDecomposeRule)
                            {
                                UtilButtonParam param3 = new UtilButtonParam();
                                param3.ButtonFont = Global.GetTip("R_BTN_T");
                                param3.CallBack = EquipCapeCompose_Click;
                                buttons.Add(param3);
                            }
                        }
                        else
                        {
                            //是否有可分解 马上显示分解 
                            if (this.mInterItemDef != null
                                && this.mInterItemDef._DB._decompose.Contains(";"))
                            {
                                // Non-cape items whose _decompose contains ';' get a breakdown
                                // button when UID "1045" is open.
                                if (SystemOpenUtil.CheckUIDOpen("1045"))
                                {
                                    UtilButtonParam param = new UtilButtonParam();
                                    param.ButtonFont = Global.GetTip("M_T_B_L_10932");
                                    param.CallBack = BreakDown_Click;
                                    buttons.Add(param);
                                }
                            }
                        }
                    }

                    // The list may be empty, e.g. for an item outside every storage range; the
                    // panel still receives it.
                    tipsDataDic2.Add("buttons", buttons);

                    // Only this general path marks the tips with "inbag"; the depot-transfer tips
                    // above do not carry it.
                    tipsDataDic2.Add("inbag", 1);
                    AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", tipsDataDic2);

                    yield break;
                }

                //已双击，不再弹出提示
                if (this.IsDoubleClicked)
                {
                    // A double click seen before the timeout ends the wait silently; otherwise the
                    // loop keeps waiting.
                    yield break;
                }
            }
        }

        /// <summary>
        /// 升星按钮点击事件
        /// </summary>
        private void UpStarBtnClick()
        {
            // The star-upgrade panel receives the item's type id.
            SystemOpenUtil.OpenPanel(1301, mTypeID);//打开升星界面
        }

        private void GotoAucitonShelvePanel()
        {
            SystemOpenUtil.OpenPanel(1275);//打开交易市场
        }

        /// <summary>
        /// 是否可以一键使用
        /// </summary>
        /// <param name="def"></param>
        /// <returns></returns>
        private bool CouldUseAll(InterItemDef def)
        {
            // Accepts _use_type from 1 through 999 except 1 and 3; e.g. 9 gives true, 3 gives
            // false and 1000 gives false.
            if (def._DB._use_type > 0 && def._DB._use_type < 1000)
            {
                if (def._DB._use_type == 1 || def._DB._use_type == 3)
                {
                    return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        private void Show_Click()
        {
            try
            {
                string showString = "";
                if (mInterItemDef != null)
                {
                    // The name is wrapped with the slot position, e.g. slot 12 gives "##12,<config
                    // name>##"; without a config the string stays empty.
                    showString = "##" + mPostion.ToString() + "," + mInterItemDef._DB._name + "##";
                }

                Dictionary<string, string> param = new Dictionary<string, string>();
                param["way"] = "0";
                param["name"] = showString;
                // The parameters go into panel 1283 as a string dictionary with "way" fixed at
                // "0".
                SystemOpenUtil.OpenPanel(1283, param);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 触发转移道具
        /// </summary>
        private void ShowGotoItem()
        {
            AllaNor.MsgDispatch.SendMsg("MatItemTip_Show_Goto");
        }

        /// <summary>
        /// 放入仓库
        /// </summary>
        private void PutToDepot()
        {
            int emptyPos = -1;
            // Scans depot keys from 1000 up to 1000 + GetDepotSlotNum() - 1 and takes the first
            // key with no item; e.g. 60 slots means keys 1000 through 1059.
            for (int i = 1000 + InterItemDef.GetDepotSlotNum(), j = 1000; j < i; j++)
            {
                object obj;
                if (!Global.mInterClient.mMainCharacter.mItems.TryGetValue(j, out obj))
                {
                    emptyPos = j;
                    break;
                }
            }

            // A full depot shows an alert and leaves the item where it is.
            if (emptyPos == -1)
            {
                Global.Alert(Global.GetTip("ALERT_DEPOT_ROOM_NOT_ENOUGH"));
                return;
            }

            // The move is a position exchange requested through the client; the view refreshes
            // from later updates, not here.
            Global.mInterClient.ItemPositionExchange(mPostion, emptyPos);
        }

        /// <summary>
        /// 放入背包
        /// </summary>
        private void PutToEquip()
        {
            int emptyPos = -1;
            // Scans bag keys 0 through GetBagSlotNum() - 1 for the first empty slot.
            for (int i = InterItemDef.GetBagSlotNum(), j = 0; j < i; j++)
            {
                object obj;
                if (!Global.mInterClient.mMainCharacter.mItems.TryGetValue(j, out obj))
                {
                    emptyPos = j;
                    break;
                }
            }

            // A full bag shows an alert and leaves the item in the depot.
            if (emptyPos == -1)
            {
                Global.Alert(Global.GetTip("EQI_L_10609"));
                return;
            }

            Global.mInterClient.ItemPositionExchange(mPostion, emptyPos);
        }

        private void EquipCapeTrain_Click()
        {
            // Cape train and wash panels receive the slot position, while the compose panel below
            // receives the whole InterItem.
            SystemOpenUtil.OpenPanel(104811, mPostion);
        }

        private void EquipCapeWash_Click()
        {
            SystemOpenUtil.OpenPanel(104812, mPostion);
        }

        private void EquipCapeCompose_Click()
        {
            UIManager.GetInstance().Open("capecomposepanel", mInterItem);
        }

        /// <summary>
        /// 一键分解
        /// </summary>
        private void BreakDown_Click()
        {
            try
            {
                // Equipment sends "Open_break" with this logic object as the payload; other items
                // open the single-item sell panel with the item's own position.
                if (InterItemDef.IsEquip(this.mTypeID))
                {
                    AllaNor.MsgDispatch.SendMsg("Open_break", this);
                }
                else
                {
                    UIManager.GetInstance().Open("sellsingleitempanel", mInterItem.mPosition);
                }
            }
            catch
            {
            }

        }

        private bool ShowTips()
        {
            // Returns true for quality above 3, any upgrade, or any wash-pray value; a missing
            // item skips the last two checks.
            if (mInterItemDef != null && mInterItemDef._DB._quality > 3)
            {
                return true;
            }

            if (mInterItem != null)
            {
                if (mInterItem.mUpgradeCount > 0)
                {
                    return true;
                }

                if (mInterItem.mWashPrayAdd1 > 0 || mInterItem.mWashPrayAdd2 > 0 || mInterItem.mWashPrayAdd3 > 0 || mInterItem.mWashPrayAdd4 > 0 || mInterItem.mWashPrayAdd5 > 0 || mInterItem.mWashPrayAdd6 > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 发送服务器 分解装备消息
        /// </summary>
        private void SendDecomposeMsg()
        {
            try
            {
                Global.mInterClient.DecomposeEquip(mPostion, mTypeID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 抛弃
        /// </summary>
        private void Discard_Click()
        {
            try
            {
                // Bound items cannot be discarded; an alert is shown instead of the confirm
                // window.
                if (CheckIsBind())
                {
                    Global.Alert(Global.GetTip("EQI_L_10610"));
                    return;
                }

                // The drop request is sent only from the confirm callback, after the player
                // accepts.
                TipParam tp = new TipParam();
                tp.Title = Global.GetTip("EQI_L_10611");
                tp.Text = Global.GetTip("EQI_L_10612");
                tp.RCallBack = onConfirmDiscardResult;
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tp);
                return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 抛弃确认
        /// </summary>
        private void onConfirmDiscardResult()
        {
            try
            {
                // Dropping uses the stored position and type id, so they must still describe the
                // item when the player confirms.
                Global.mInterClient.DropItem(mPostion, mTypeID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 销毁
        /// </summary>
        private void Destroy_Click()
        {
            try
            {
                // Destroying has no bind check, unlike discarding; the request is sent only after
                // confirmation.
                TipParam tp = new TipParam();
                tp.Text = Global.GetTip("TIP_ITEM_DESTORY");
                tp.RCallBack = onConfirmDestroyResult;
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tp);
                return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 销毁
        /// </summary>
        private void onConfirmDestroyResult()
        {
            try
            {
                Global.mInterClient.DestoryItem(mPostion, mTypeID);
            }
            catch
            {
            }
        }

        private void UpGrade_Click()
        {
            // Opens panel 1048 with no parameter and the third argument set to true.
            SystemOpenUtil.OpenPanel(1048, null, true);
        }
        //升阶
        private void ShengJie_Click()
        {
            int SysTemId;
            // The panel id depends on category: the Isshenqi check comes first, then IsTopEarring,
            // and anything else uses 1051.
            if (InterItemDef.Isshenqi(mTypeID))
            {
                SysTemId = 1098;
            }
            else if (InterItemDef.IsTopEarring(mTypeID))
            {
                SysTemId = 1099;
            }
            else
            {
                SysTemId = 1051;
            }
            SystemOpenUtil.OpenPanel(SysTemId);
        }
        //升品
        private void ShengPin_Click()
        {
            SystemOpenUtil.OpenPanel(1052);
        }
        //宝石
        private void Gem_Click()
        {
            SystemOpenUtil.OpenPanel(1054,null,true);
        }
        //合成
        private void HeCheng_Click()
        {
            // Views whose GameObject name contains "constellationitem" send a Lua message with the
            // position; all others open panel 1047 with the type id.
            if (this.EQItem.name.IndexOf("constellationitem") >= 0)
            {
                Global.mInterClient.LuaMsg("constellation", 400, mPostion.ToString());
            }
            else
            {
                SystemOpenUtil.OpenPanel(1047, mTypeID);
            }
        }

        /// <summary>
        /// 装备精炼
        /// </summary>
        private void OpenEquipComposePanel()
        {
            SystemOpenUtil.OpenPanel(104802, mPostion);
        }

        /// <summary>
        /// 查看宠物
        /// </summary>
        private void Check_Pet()
        {
            try
            {
                // Exceptions from the Lua message are swallowed.
                Global.mInterClient.LuaMsg("slave", 114, mPostion.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 立即使用
        /// </summary>
        private void Use_Click()
        {
            // Equipment is handled per family; other items are used or open a panel based on their
            // config.
            if (InterItemDef.IsEquip(mTypeID))
            {
                if (InterItemDef.isAmulet(mTypeID))
                {
                    SystemOpenUtil.OpenPanel(1235);
                    return;
                }
                else if (InterItemDef.IsGodPowerEquip(mTypeID))
                {
                    // God-power equipment sends a dress request built from the sub type's system,
                    // the type id and the item's position, and does nothing if the item or config
                    // is missing.
                    if (mInterItemDef != null && mInterItem != null)
                    {
                        C_S_DressEquip csitem = new C_S_DressEquip();
                        csitem.nSystemId = InterItemDef.GetGodPowerEquipSystem(mInterItemDef._DB._sub_type);
                        csitem.nEquipId = mTypeID;
                        csitem.nPos = mInterItem.mPosition;
                        Global.SendLuaMsg("GodPowerEquip", 103, csitem);
                        return;
                    }
                    return;
                }
                else
                {
                    // Other equipment resets targetpos and goes through the job and level checks
                    // in CheckZhuanYi.
                    targetpos = int.MaxValue;
                    CheckZhuanYi();
                }

                return;
            }
            else if (InterItemDef.IsSignatureSoulItem(mTypeID))
            {
                // Signature-soul items open panel 104804 instead of being used.
                SystemOpenUtil.OpenPanel(104804);
                return;
            }
            else
            {
                // A _use_type of 1000 or more is itself the panel id; e.g. 1050 with an empty
                // _use_param opens panel 1050 with no parameter.
                if (mInterItemDef._DB._use_type >= 1000)
                {
                    string useParam = mInterItemDef._DB._use_param;
                    if (string.IsNullOrEmpty(useParam))
                    {
                        SystemOpenUtil.OpenPanel(mInterItemDef._DB._use_type, null, true, null, 1000);
                        return;
                    }
                    ProcessUserParamOpenPanel(useParam);
                    return;
                }
                else
                {
                    // Lower use types send a use request for one item.
                    Global.mInterClient.BagUseItem(mPostion, mTypeID, 1, 0, 0);
                }
            }
        }

        /// <summary>
		/// 处理使用参数
		/// </summary>
		/// <param name="useParam"></param>
		private void ProcessUserParamOpenPanel(string useParam)
        {
            // A parameter has the form "kind;value" and must split into exactly two parts.
            string[] param_arr = useParam.Split(';');
            // Example: "1;25" passes the int 25, "0;abc" passes the string "abc", and "2;5" or "5"
            // fall through to the call with no parameter.
            if (param_arr.Length == 2)
            {
                switch (param_arr[0])
                {
                    case "0":
                        SystemOpenUtil.OpenPanel(mInterItemDef._DB._use_type, param_arr[1], true, null, 1000);
                        return;
                    case "1":
                        SystemOpenUtil.OpenPanel(mInterItemDef._DB._use_type, StringExpand.AFToInt(param_arr[1]), true, null, 1000);
                        return;
                }
            }

            // Unrecognised kinds or part counts still open the panel, just without a parameter.
            SystemOpenUtil.OpenPanel(mInterItemDef._DB._use_type, null, true, null, 1000);
        }

        /// <summary>
        /// 装备转移
        /// </summary>
        private void CheckZhuanYi()
        {
            try
            {
                //转移装备转移到对应装备栏位

                if (mInterItemDef._DB._need_job == 0 || mInterItemDef._DB._need_job == Global.mInterClient.mMainCharacter.mJob)
                {
                    // Equipment above the character's level does nothing and shows no alert; a job
                    // mismatch alerts with the item name in place of "%s".
                    if (Global.mInterClient.mMainCharacter.mLevel >= mInterItemDef._DB._need_level)
                    {
                        int position = InterItemDef.GetEquipPosition(mTypeID);
                        // The slot is read with a direct cast; if that throws, the catch below
                        // sends the use request with last argument 0 instead of 1.
                        InterItem interItem = (InterItem)Global.mInterClient.mMainCharacter.mItems[position];

                        //转移物品
                        targetpos = position;
                        // Last argument 1 here, against 0 in the plain use calls elsewhere.
                        Global.mInterClient.BagUseItem(mPostion, mTypeID, 1, 0, 1);
                    }
                }
                else
                {
                    Global.Alert(Global.GetTip("ID_USE_ITEM_JOB").Replace("%s", mInterItemDef._DB._name));
                }
            }
            catch
            {
                Global.mInterClient.BagUseItem(mPostion, mTypeID, 1, 0, 0);
            }
        }

        /// <summary>
        /// 检查物品是否加护
        /// </summary>
        /// <param name="it"></param>
        /// <returns></returns>
        private bool hasPrayed(InterItem it)
        {
            // True when any of the six wash-pray values is positive.
            if (it.mWashPrayAdd1 > 0 || it.mWashPrayAdd2 > 0 || it.mWashPrayAdd3 > 0
               || it.mWashPrayAdd4 > 0 || it.mWashPrayAdd5 > 0 || it.mWashPrayAdd6 > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 确定转移
        /// </summary>
        private void onConfirmZhuanYi()
        {
            try
            {
                // The confirm and cancel paths send the same request and differ only in the last
                // argument, 1 versus 0.
                Global.mInterClient.BagUseItem(mPostion, mTypeID, 1, 0, 1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void onCancelZhuanYi()
        {
            try
            {
                Global.mInterClient.BagUseItem(mPostion, mTypeID, 1, 0, 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 一键使用
        /// </summary>
        private void OneKeyUse_Click()
        {
            try
            {
                // Uses the whole stack from mZipNum; with no item loaded the count falls back to
                // 1.
                int useNum = 1;
                if (mInterItem != null)
                {
                    useNum = mInterItem.mZipNum;
                }
                Global.mInterClient.BagUseItem(mPostion, mTypeID, useNum, 0, 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 批量使用
        /// </summary>
        void BatchUseClick()
        {
            // The panel loads asynchronously, so position and item are passed in its load callback
            // rather than at open time.
            UIManager.GetInstance().Open("batchuseitempanel", null, 0, null, delegate (GameObject go, object parame)
            {
                if (go != null)
                {
                    // The lambda reads the fields when the panel finishes loading, so it gets
                    // whatever item this slot holds at that moment.
                    go.GetComponent<BatchUseItemPanelView>().SetInfo(this.mPostion, this.mInterItem);
                }
            });
        }

        /// <summary>
        /// 按下
        /// </summary>
        /// <param name="param"></param>
        private void On_DragStart(object param)
        {
            EQItemData EQItem = (EQItemData)param;
            if (this.EQItem != EQItem)
            {
                return;
            }

            //只处理库中物品
            if (!IsBagPos(this.mPostion) && !IsDepotPos(this.mPostion) && !IsTreasureDepotPos(this.mPostion))
            {
                // Drags are tracked only for items in the bag, depot or treasure depot.
                return;
            }

            //鼠标
            if (Input.touchCount == 0)
            {
                // With no touches the mouse position is used.
                this.StartDragPosX = Input.mousePosition.x;
            }
            //单点
            else if (Input.touchCount == 1)
            {
                this.StartDragPosX = Input.GetTouch(0).position.x;
            }
            //多点
            else
            {
                // With several touches, the first one in the Began phase wins; if none is, the
                // previous start value stays.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch Touch = Input.GetTouch(i);
                    if (Touch.phase == TouchPhase.Began)
                    {
                        this.StartDragPosX = Input.GetTouch(i).position.x;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 抬起
        /// </summary>
        /// <param name="param"></param>
        private void On_DragEnd(object param)
        {
            EQItemData EQItem = (EQItemData)param;
            if (this.EQItem != EQItem)
            {
                return;
            }

            //只处理库中物品
            if (!IsBagPos(this.mPostion) && !IsDepotPos(this.mPostion) && !IsTreasureDepotPos(this.mPostion))
            {
                return;
            }

            // Defaults to 0 if several touches are active and none is in the Ended phase.
            float EndDragPosX = 0.0f;
            //鼠标
            if (Input.touchCount == 0)
            {
                EndDragPosX = Input.mousePosition.x;
            }
            //单点
            else if (Input.touchCount == 1)
            {
                Touch Touch = Input.GetTouch(0);
                EndDragPosX = Touch.position.x;
            }
            //多点
            else
            {
                // Picks the first touch ending this frame as the release point.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch Touch = Input.GetTouch(i);
                    if (Touch.phase == TouchPhase.Ended)
                    {
                        Touch = Input.GetTouch(i);
                        EndDragPosX = Touch.position.x;
                        break;
                    }
                }
            }

            // The decompose list takes precedence over the position ranges when picking the
            // prefix.
            string prefix = "";
            if (this.inDecompose)
            {
                prefix = "EquipShop_";
            }
            else if (this.IsBagPos(this.mPostion))
            {
                prefix = "EquipBag_";
            }
            else if (this.IsDepotPos(this.mPostion))
            {
                prefix = "EquipDepot_";
            }
            else if (this.IsTreasureDepotPos(this.mPostion))
            {
                prefix = "TreasureDepot_";
            }

            string suffix = "";
            
            // Example: a bag drag from x 300 to x 420 sends "EquipBag_PageUp"; equal positions
            // leave the suffix empty, so just "EquipBag_" is sent.
            if (EndDragPosX > this.StartDragPosX)
            {
                //从左到右
                suffix = "PageUp";
            }
            else if (EndDragPosX < this.StartDragPosX)
            {
                //从右到左
                suffix = "PageDown";
            }

            // The message name is the whole payload; receivers tell pages apart only by name.
            AllaNor.MsgDispatch.SendMsg(prefix + suffix);
        }

        /// <summary>
        /// 默认表现设置
        /// </summary>
        private void InitDefault()
        {
            //类型为0
            mTypeID = 0;
            //表现未打开过
            fresh = false;
            //位置为非法值
            mPostion = int.MaxValue;
            //将使用对象赋值为空
            mInterItemDef = null;
            // Clearing both the item and its config makes later handlers see an empty slot until
            // InitPos reloads it.
            mInterItem = null;
            //未在分解界面
            inDecompose = false;
            //绑定信息隐藏
            GameObjectExpand.AFHide(EQItem.bind_go);
            //背景为无品质，border_spr为最小时显示最终默认显示   
            EQItem.qua_spr.spriteName = EquipUtil.GetQualityBgSprName(0);
            //Tag信息隐藏
            EQItem.tag_spr.spriteName = "null";
            //数量信息 升级标记隐藏
            GameObjectExpand.AFHide(EQItem.num_go);
            //数量为空
            EQItem.num_lbl.text = "";
            //整体道具隐藏
            GameObjectExpand.AFHide(EQItem.gameObject);
            //选中框隐藏
            GameObjectExpand.AFHide(EQItem.select_go);
            //品质图标隐藏
            GameObjectExpand.AFHide(EQItem.effect_spr.gameObject);

            // Quality 0 shows a child named "quaEff_0" if one exists; otherwise all quality
            // effects stay hidden.
            ShowQualityEffect(0);
        }

        #region 公共事件

        /// <summary>
        /// 检测物品是否已经绑定
        /// </summary>
        /// <returns></returns>
        private bool CheckIsBind()
        {
            // Needs mInterItem loaded; the Bind flag counts unless the type id is 19003, which is
            // never treated as bound.
            if (InterItemDef.CheckItemFlag(mInterItem.mItemFlags, InterItemDef.ItemFlag.Bind) && mTypeID != 19003)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 开启/关闭声音
        /// </summary>
        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }

        /// <summary>
        /// 检测物品是否在背包中
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool IsBagPos(int pos)
        {
            // Bag keys run from 0 to BagSize() - 1.
            if (pos >= 0 && pos < InterItemDef.BagSize())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测物品是否在仓库中
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool IsDepotPos(int pos)
        {
            // Depot keys run from 1000 to 1000 + DepotSize() - 1.
            if (pos >= 1000 && pos < 1000 + InterItemDef.DepotSize())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检测物品是否在神兵血脉背包（仓库）中
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool IsTreasureDepotPos(int pos)
        {
            // The treasure depot is a fixed block of 120 keys, 2000 through 2119.
            if (pos >= 2000 && pos < 2120)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否可以批量使用物品
        /// </summary>
        /// <returns></returns>
        bool CouldUseBatch(InterItemDef def)
        {
            // Only _use_type 9 supports batch use.
            if (def._DB._use_type == 9)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否可以升星
        /// </summary>
        /// <param name="interItem"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        private bool CouldUpStar(InterItem interItem, InterItemDef def)
        {
            bool result = false;
            // Needs a non-null item, config and item _DB, no upgrade, wash-pray or spirit-level
            // value, and an equipment type id.
            if (interItem != null && def != null && interItem._DB != null && IsCanSelec(interItem) && InterItemDef.IsEquip(interItem.mTypeID))//装备
            {
                if (interItem._DB._need_job == 0 || interItem._DB._need_job == Global.mInterClient.mMainCharacter.mJob)//使用职业
                {
                    // Then needs a matching job (0 for any), quality above 3, phase 3 or more, and
                    // mExcellentStar exactly 2.
                    if (interItem._DB._quality > 3 && interItem._DB._phase >= 3 && interItem.mExcellentStar == 2)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 检查背包和其他仓库可以访问的物品是否可以拿出来
        /// 满足如下条件的装备或物品不能拿出来
        /// 1. 洗炼过的装备
        /// 2. 精炼过的装备
        /// 3. 加持过的装备
        /// 4. 转灵过的装备
        /// </summary>
        /// <param name="interItem"></param>
        /// <returns></returns>
        private bool IsCanSelec(InterItem interItem)
        {
            // A null item counts as selectable; any upgrade, wash-pray or spirit level makes it
            // unselectable.
            bool result = true;
            if (interItem != null)
            {
                if (interItem.mUpgradeCount > 0 ||
                interItem.mWashPrayAdd1 > 0 ||
              interItem.mWashPrayAdd2 > 0 ||
              interItem.mWashPrayAdd3 > 0 ||
              interItem.mWashPrayAdd4 > 0 ||
              interItem.mWashPrayAdd5 > 0 ||
              interItem.mWashPrayAdd6 > 0 ||
              interItem.mSpiritLevel > 0)
                {
                    result = false;
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// 初始化品质特效的对象集合
        /// </summary>
        void InitQualityEffObjs()
        {
            // Children are read by index on each call, so effect objects added to the view later
            // are picked up too.
            int childCount = this.EQItem.quaEff_tf.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Transform childTf = this.EQItem.quaEff_tf.GetChild(i);
                if (childTf != null)
                {
                    string effName = childTf.gameObject.name;
                    if (!this.qualityEffObjs.ContainsKey(effName))
                    {
                        this.qualityEffObjs.Add(effName, childTf.gameObject);
                    }
                    else
                    {
                        // Children sharing a name overwrite each other, so the last such child is
                        // the one shown.
                        this.qualityEffObjs[effName] = childTf.gameObject;
                    }
                }
            }
        }

        /// <summary>
        /// 隐藏全部的品质特效对象
        /// </summary>
        void HideAllQualityEffObjs()
        {
            // Hides every collected effect, including ones whose children no longer exist under
            // quaEff_tf.
            foreach (var item in this.qualityEffObjs.Values)
            {
                GameObjectExpand.AFHide(item);
            }
        }

        /// <summary>
        /// 显示指定品质的特效物体
        /// </summary>
        /// <param name="quality"></param>
        void ShowQualityEffect(int quality)
        {
            // The map is rebuilt before hiding so newly found children are hidden as well.
            InitQualityEffObjs();

            this.HideAllQualityEffObjs();

            // Example: quality 5 looks up "quaEff_5"; if no such child exists, every quality
            // effect stays hidden.
            string tempName = this.qualityEffName + quality.ToString();
            // A destroyed GameObject compares equal to null in Unity, so stale entries are skipped
            // here.
            if (this.qualityEffObjs.ContainsKey(tempName) && this.qualityEffObjs[tempName] != null)
            {
                GameObjectExpand.AFShow(this.qualityEffObjs[tempName]);
            }
        }

    }
}
