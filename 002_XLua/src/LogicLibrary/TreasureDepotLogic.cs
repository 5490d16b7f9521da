/*
 * Drives a paged treasure depot grid. A view object of type TreasureDepotData hands itself over
 * through the "TreasureDepot_Awake" message, and its lifecycle, tab, refresh and drag callbacks
 * are then routed into this class. Items come from Global.mInterClient.DigDepotItemDic, keyed by
 * depot positions 2000 to 2119, and appear 24 to a page over five pages, filtered by the tab held
 * in mShowType. Every rebuild goes through CreatPageItem, which restarts one coroutine: it
 * recomputes slot indexes, destroys cells for vanished positions, then places or hides a cell for
 * each position. Item-change and sort messages from the dispatcher trigger the same rebuild, and a
 * running sort suppresses per-item refreshes until the sort-end message restarts the view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllaNor;

namespace LogicLibrary
{
   	/// <summary>
   	/// Serves one bound view: once Awake stores a TreasureDepotData, the callbacks that check their
   	/// sender ignore any other view object.
   	/// </summary>
   	public class TreasureDepotLogic
    {
        /// <summary>
        /// Zero-based page number, 0 to 4; the first slot index shown on a page is mPage * 24.
        /// </summary>
        int mPage;
        int mShowType;                 //   0全部 1装备 2宝石 3材料  （这里包括同一物品多个左上角id下标索引 ）
        /// <summary>
        /// Width of one page in local units: 6 columns of 108 each, so page n sits at x = -n * 648
        /// inside mPageAnim.
        /// </summary>
        float PageDistance = 648;
        /// <summary>
        /// Sprite names swapped onto the page dots and tab backgrounds to mark the selected entry.
        /// </summary>
        string SelectedPagePoint = "dian1_a";
        string unSelectedPagePoint = "dian1_b";
        string SelectedButtonName = "anniu2_a";
        string unSelectedButtonName = "anniu2_b";
        /// <summary>
        /// Tab label colours; the unselected one is the RGB triple 145, 152, 168 scaled to Unity's
        /// 0 to 1 range.
        /// </summary>
        Color SelectedButtonFont = new Color(1, 1, 1);
        Color unSelectedButtonFont = new Color(145f / 255, 152f / 255, 168f / 255);
        float StartDragPosX;                                                            //  开始滑动位置x
        Dictionary<string, int> IndexDic = new Dictionary<string, int>();                 //  依据显示模式的物品在显示界面里的位置索引
        /// <summary>
        /// Keyed by depot position, holding the live cell created for it; an entry is removed
        /// whenever its cell is destroyed.
        /// </summary>
        Dictionary<int, EQItemData> AllItemDataInBag = new Dictionary<int, EQItemData>(); //  存在镶嵌物品
        /// <summary>
        /// True between a sort-begin and a sort-end message of kind 2 or 3; while set, item-change
        /// messages and the refresh button do nothing.
        /// </summary>
        bool inSorting;
        TreasureDepotData TreasureDepot;
        /// <summary>
        /// Handle of the running InitItemList coroutine, kept so a new rebuild can stop the old one
        /// first.
        /// </summary>
        Coroutine InitItem;
        /// <summary>
        /// Subscribes at construction, so messages can arrive before a view is bound; the sort and
        /// item-change handlers check TreasureDepot for null, and the page handlers swallow the
        /// failure.
        /// </summary>
        public TreasureDepotLogic()
        {
              
            MsgDispatch.AddListener((object)"TreasureDepot_Awake",        Awake); 
            MsgDispatch.AddListener((object)"TreasureDepot_PageUp",       PageUp);
            MsgDispatch.AddListener((object)"TreasureDepot_PageDown",     PageDown);
            MsgDispatch.AddListener(1000003, Process_Item_Change);
            MsgDispatch.AddListener(141, Sort_Item_Begin);
            MsgDispatch.AddListener(142, Sort_Item_End);
        }
        void Awake(object param)
        {
            // Only the first view passed in is kept; later Awake messages leave the bindings
            // unchanged.
            if (TreasureDepot == null)
            {
                TreasureDepot = (TreasureDepotData)param;
                TreasureDepot.LogicStart = Start;
                TreasureDepot.LogicOnDestroy = OnDestroy;
                TreasureDepot.LogicClick_All = Click_All;
                TreasureDepot.LogicClick_Equip = Click_Equip;
                TreasureDepot.LogicClick_Gem = Click_Gem;
                TreasureDepot.LogicClick_Item = Click_Item;
                TreasureDepot.LogicClick_Refresh = Click_Refresh;
                TreasureDepot.LogicClick_OneKey = Click_OneKey;
                TreasureDepot.LogicDragStart = DragStart;
                TreasureDepot.LogicDragEnd = DragEnd;
            } 
        }
        void Start(object param)
        {
            try
            {
                TreasureDepotData msender = (TreasureDepotData)param;
                // Ignores Start from any other view; a new open resets to the All tab and page 0
                // before rebuilding.
                if (TreasureDepot != msender) return;
                InitDefault();
                CreatPageItem(); 
            }
            catch { }
        }

        void OnDestroy(object param)
        {
            TreasureDepotData msender = (TreasureDepotData)param;
            // Removes exactly the listeners the constructor added, so no dispatcher message
            // reaches this instance afterwards.
            if (TreasureDepot != msender) return; 
            MsgDispatch.RemoveListener((object)"TreasureDepot_Awake",     Awake);
            MsgDispatch.RemoveListener((object)"TreasureDepot_PageUp",    PageUp);
            MsgDispatch.RemoveListener((object)"TreasureDepot_PageDown",  PageDown);
            MsgDispatch.RemoveListener(1000003, Process_Item_Change);
            MsgDispatch.RemoveListener(141, Sort_Item_Begin);
            MsgDispatch.RemoveListener(142, Sort_Item_End);
        }
        void Sort_Item_Begin(object param)
        {
            if (TreasureDepot == null) return;
            int type = (int)param;
            // Only sort kinds 2 and 3 concern this depot; other kinds leave the flag untouched.
            if (type == 2 || type == 3)
            {
                inSorting = true;
            }
        }

        void Sort_Item_End(object param)
        {
            if (TreasureDepot == null) return;
            int type = (int)param;
            if (type == 2 || type == 3)
            {
                inSorting = false;
                // Re-running Start resets the filter to All and the page to 0, then rebuilds from
                // the sorted data.
                Start(TreasureDepot);
            } 

        }


        void Process_Item_Change(object param)
        {
            try
            {

                if (TreasureDepot == null) return;
                // Expects a dictionary with "clientmsg" and "position" entries; a missing key or
                // another payload type throws and the outer catch swallows it.
                Dictionary<string, int> Dic = (Dictionary<string, int>)param;
                if (Dic["clientmsg"] == 1) return;   //   客户端拖动物品所改，不刷新  
                int pos = Dic["position"];
                // Positions outside 2000 to 2119 are ignored.
                if(IsDigDepotPos(pos))
                {
                    if (inSorting) return;
                    try
                    {
                        // The lookup acts as an existence test: if the position still holds an
                        // item the whole grid is rebuilt, and if the lookup throws, only that
                        // position's cell is destroyed and forgotten.
                        var vv = Global.mInterClient.DigDepotItemDic[pos];
                        CreatPageItem();
                    }
                    catch
                    {
                        try
                        {
                            GameObject.Destroy(AllItemDataInBag[pos].gameObject);
                            AllItemDataInBag.Remove(pos);
                        }
                        catch { }
                    }

                }
                
            }
            catch { }
        }


        void CreatPageItem()
        {
            try
            {
                // Stopping the previous coroutine first keeps two rebuilds with different filters
                // or pages from placing cells at the same time.
                if(InitItem != null)
                {
                    TreasureDepot.StopCoroutine(InitItem);
                }
                 

                // No coroutine starts while the view is inactive in the hierarchy; the grid stays
                // as it was until the next rebuild call.
                if (TreasureDepot.gameObject.activeInHierarchy)
                {
                    InitItem = TreasureDepot.StartCoroutine(InitItemList());
                }
            }
            catch { }
        }


        IEnumerator InitItemList()
        {
            if (!Global.mInterClient) yield break;
            SetIndexDic();
            // Yielding lets a frame pass between indexing, pruning and placing, spreading the work
            // out.
            yield return 1;
            ///   把没有的隐藏，有的显示
            List<int> Keylist = new List<int>(AllItemDataInBag.Keys);
            // Keys are copied into a list first because entries are removed from AllItemDataInBag
            // inside the loop.
            for (int i = 0; i < Keylist.Count; i++)
            {
                try
                {
                    // A position that no longer holds an item throws here, so its cell is
                    // destroyed and dropped.
                    var vv = Global.mInterClient.DigDepotItemDic[Keylist[i]];
                }
                catch
                {
                    GameObject.Destroy(AllItemDataInBag[Keylist[i]].gameObject);
                    AllItemDataInBag.Remove(Keylist[i]);
                }
            }
            yield return 1;  
            // Places cells for every current position, yielding after every 20th one (i = 20, 40,
            // ...) so a full depot of 120 is spread over several frames.
            Keylist = new List<int>(Global.mInterClient.DigDepotItemDic.Keys); 
            for (int i = 0; i < Keylist.Count;i++)
            {
                CheckShowData(Keylist[i]);
                if (i > 0 && i % 20 == 0)
                {
                    yield return 3;
                }
            }
            
        }






        //    设置每个位置的索引
        void SetIndexDic()
        {
            // Builds IndexDic entries "<mShowType>_<position>" mapped to a slot index for the
            // current filter; CheckShowData turns that slot into a page and grid position.
            if (!Global.mInterClient) return;
            IndexDic.Clear();
            // Starts at -1 so the first item that matches a filter gets slot 0.
            int index = -1;
            List<int> Keylist = new List<int>(Global.mInterClient.DigDepotItemDic.Keys); 
            for (int i = 0; i < Keylist.Count; i++)
            {
                int key = Keylist[i];
                
                switch (mShowType)
                {
                    case 0:    //     这么算方便点
                        // For All the slot is the position offset, so gaps stay: position 2005
                        // gets slot 5 even when 2000 to 2004 are empty.
                        index = key - 2000;
                        break;
                    // For filters 1 to 3, matching items are numbered consecutively in key
                    // enumeration order; a non-matching item is still stored with the last number
                    // given, but CheckShowData never places it.
                    case 1:
                        if (InterMsg.InterItemDef.IsEquip(Global.mInterClient.DigDepotItemDic[key].mTypeID) 
                            && InterClient.mItemDesp2[Global.mInterClient.DigDepotItemDic[key].mTypeID]._DB._quality > 3)
                        {
                            index++;
                        }
                        break;
                    // Gems are materials whose sub_type lies strictly between 1000 and 2000.
                    case 2:
                        if (InterMsg.InterItemDef.IsMaterial(Global.mInterClient.DigDepotItemDic[key].mTypeID) 
                            && InterClient.mItemDesp2[Global.mInterClient.DigDepotItemDic[key].mTypeID]._DB._sub_type >  1000
                            && InterClient.mItemDesp2[Global.mInterClient.DigDepotItemDic[key].mTypeID]._DB._sub_type < 2000)
                        {
                            index++;
                        }
                        break;
                    case 3:
                        // Other materials have sub_type 1000 or less, or 2000 or more, so filters
                        // 2 and 3 split the materials with no overlap.
                        if (InterMsg.InterItemDef.IsMaterial(Global.mInterClient.DigDepotItemDic[key].mTypeID))
                        {
                            //  不是宝石的就是材料  

                            if (InterClient.mItemDesp2[Global.mInterClient.DigDepotItemDic[key].mTypeID]._DB._sub_type <= 1000
                                || InterClient.mItemDesp2[Global.mInterClient.DigDepotItemDic[key].mTypeID]._DB._sub_type >= 2000)
                            {
                                index++;
                            }
                             
                        }
                        break;
                }
                // Add throws on a repeated key; the Clear above and the unique source keys keep
                // each entry single within one call.
                IndexDic.Add(mShowType + "_" + key, index);
            }


        } 
         



        /// <summary>
        /// Decides whether the cell for pos belongs on the current page under the current filter,
        /// then creates, moves or hides it.
        /// </summary>
        void CheckShowData(int pos)
        {
            // Show stays false when the item or its description entry is missing, because that
            // exception is swallowed.
            bool Show = false;
            InterMsg.InterItem IDD = null;
            try
            {
                IDD = Global.mInterClient.DigDepotItemDic[pos];
                switch (mShowType)
                {
                    case 0:
                        Show = true;
                        break;
                    case 1:
                        if (InterMsg.InterItemDef.IsEquip(IDD.mTypeID) && InterClient.mItemDesp2[IDD.mTypeID]._DB._quality > 3)
                        {
                            Show = true;
                        }
                        break;
                    case 2:
                        if (InterMsg.InterItemDef.IsMaterial(IDD.mTypeID) && InterClient.mItemDesp2[IDD.mTypeID]._DB._sub_type > 1000
                            && InterClient.mItemDesp2[IDD.mTypeID]._DB._sub_type < 2000)
                        {
                            Show = true;
                        }
                        break;
                    case 3:
                        if (InterMsg.InterItemDef.IsMaterial(IDD.mTypeID))
                        {
                            if (InterClient.mItemDesp2[IDD.mTypeID]._DB._sub_type <= 1000
                                || InterClient.mItemDesp2[IDD.mTypeID]._DB._sub_type >= 2000)
                            {
                                Show = true;
                            }
                        }
                        break;
                }
            }
            catch { }
 
            // setactive is inverted: true means the cell should end up hidden, false means it was
            // placed on this page.
            bool setactive = true;
            try
            {
                if((TreasureDepot && Show) && IDD != null)
                { 
                    // Example: on page 1 slots 24 to 47 are visible, so slot 30 is placed and slot
                    // 50 is hidden.
                    int StartIndex = mPage * 24;  //  当前页面显示第一个位置索引
                    int showIndex = GetIndex(pos);
                    if (showIndex >= StartIndex && showIndex < StartIndex + 24)
                    {
                        setactive = false;
                        Vector3 posx = SetTransformPos(showIndex);
                        EQItemData mItem = null;
                        try
                        {
                            // Reuses the existing cell; a missing key throws, and a new cell is
                            // instantiated from mItemPrefab and registered.
                            mItem = AllItemDataInBag[pos];
                        }
                        catch
                        {
                            mItem = GameObject.Instantiate(TreasureDepot.mItemPrefab).GetComponent<EQItemData>();
                            AllItemDataInBag.Add(pos, mItem);
                        }
                        // Parented under mItemTran with unit scale so the computed localPosition
                        // is in the grid's own space.
                        mItem.transform.parent = TreasureDepot.mItemTran;
                        mItem.transform.localScale = Vector3.one;
                        mItem.transform.localPosition = posx;
                        mItem.InitPos(pos, false);
                    }
                }
            }
            catch { }

            try
            {
                //如果并不显示, 实时更新列表也是可见的,那么这里设置隐藏
                //如果该物品本应该显示, 又恰好不在这一页显示, 那么这里也是隐藏的
                if ((AllItemDataInBag[pos].gameObject.activeSelf == setactive)) AllItemDataInBag[pos].gameObject.SetActive(!setactive);
            }
            catch { }
        }

        /// <summary>
        /// A missing index yields int.MaxValue, which lies outside every page's slot range.
        /// </summary>
        int GetIndex(int pos)
        {
            try
            {
                return IndexDic[mShowType + "_" + pos];
            }
            catch
            {
                return int.MaxValue;
            }
        }
        /// <summary>
        /// Pages sit side by side: the column is index % 6, the row is (index % 24) / 6 going
        /// downward, and each page shifts x by 6 columns. Example: slot 31 is page 1, column 1, row
        /// 1, giving x = (1 + 6) * 108 = 756 and y = (-31 % 24) / 6 * 108 = -108.
        /// </summary>
        Vector3 SetTransformPos(int index)
        {
            Vector3 Pos = new Vector3((index % 6 + (index / 24) * 6) * 108, (-index % 24 / 6) * 108);
            return Pos;
        }
        

        /// <summary>
        /// Resets to the All tab, page 0 and the unscrolled page strip; Start calls this before
        /// each rebuild.
        /// </summary>
        void InitDefault()
        {
            try
            { 
                mShowType = 0;
                ChangeButton();
                mPage = 0;
                TreasureDepot.mPageAnim.localPosition = Vector3.zero;
            }
            catch { }
        }

        void DragStart(object param)
        {
            try
            {
                TreasureDepotData msender = (TreasureDepotData)param;
                if (TreasureDepot != msender) return; 
                // With no touches the mouse position is used, with one touch that touch, and with
                // several the first touch that began this frame; if none began, the previous start
                // value stays.
                if (Input.touchCount == 0)
                {
                    StartDragPosX = Input.mousePosition.x;
                }
                else if (Input.touchCount == 1)
                {
                    StartDragPosX = Input.GetTouch(0).position.x;
                }
                else
                {
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        Touch touch = Input.GetTouch(i);
                        if (touch.phase == TouchPhase.Began)
                        {
                            StartDragPosX = Input.GetTouch(i).position.x;
                            break;
                        }
                    }
                }                                                  
            }
            catch { }
        }

        void DragEnd(object param)
        {
            try
            {
                TreasureDepotData msender = (TreasureDepotData)param;
                if (TreasureDepot != msender) return; 
                // EndDragPosX stays 0 when several touches exist and none ended this frame.
                float EndDragPosX = 0;
                if (Input.touchCount == 0)
                {
                    EndDragPosX = Input.mousePosition.x;
                }
                else if (Input.touchCount == 1)
                {
                    EndDragPosX = Input.GetTouch(0).position.x;
                }
                else
                {
                    for (int i = 0; i < Input.touchCount; i++)
                    {
                        Touch touch = Input.GetTouch(i);
                        if (touch.phase == TouchPhase.Ended)
                        {
                            EndDragPosX = Input.GetTouch(i).position.x;
                            break;
                        }
                    }
                }

                // A rightward drag goes to the previous page and a leftward one to the next; equal
                // positions change nothing.
                if (EndDragPosX > StartDragPosX)
                {
                    PageUp(null);
                }
                else if (EndDragPosX < StartDragPosX)
                {
                    PageDown(null);
                } 
            }
            catch { }
        }
        /// <summary>
        /// show is the tab index to highlight; this also returns to page 0, so every filter change
        /// starts on the first page.
        /// </summary>
        void ChangeButton(int show = 0)
        {
            try
            {
                SetButtonBG(show);
                SetButtonFont(show);
                mPage = 0;
                SetPagePoint();
                TreasureDepot.mPageAnim.transform.localPosition = Vector3.zero;
            }
            catch { }
        }

        void SetButtonBG(int show = 0)
        {
            try
            {
                // Buttons match tabs by list index, so mButtonBG and mButtonFont must follow the
                // mShowType order of all, equipment, gems, materials.
                for (int i = 0; i < TreasureDepot.mButtonBG.Count; i++)
                {
                    TreasureDepot.mButtonBG[i].spriteName = (i == show ? SelectedButtonName : unSelectedButtonName);
                    TreasureDepot.mButtonBG[i].MakePixelPerfect();
                }
            }
            catch { }
        }

        void SetButtonFont(int show = 0)
        {
            try
            {
                for (int i = 0; i < TreasureDepot.mButtonFont.Count; i++)
                {
                    TreasureDepot.mButtonFont[i].color = (i == show ? SelectedButtonFont : unSelectedButtonFont);
                }
            }
            catch { }
        }
        void SetPagePoint()
        {
            try
            {
                for (int i = 0; i < TreasureDepot.mPagePoint.Count; i++)
                {
                    // The dot whose index equals mPage gets the selected sprite.
                    TreasureDepot.mPagePoint[i].spriteName = (i == mPage ? SelectedPagePoint : unSelectedPagePoint);
                }
            }
            catch { }
        }

        void Click_All(object param)
        { 
            try
            {
                TreasureDepotData msender = (TreasureDepotData)param;
                if (TreasureDepot != msender) return;
                ButtonSound();
                // Clicking the tab that is already active only plays the sound and does not
                // rebuild.
                if (mShowType == 0) return;
                mShowType = 0;
                ChangeButton();
                CreatPageItem();
            }
            catch { }
        }
        void Click_Equip(object param)
        {
          
            try
            {
                TreasureDepotData msender = (TreasureDepotData)param;
                if (TreasureDepot != msender) return;
                ButtonSound();
                if (mShowType == 1) return;
                mShowType = 1;
                ChangeButton(mShowType);
                CreatPageItem();
            }
            catch { }
        }

        void Click_Gem(object param)
        { 
            try
            {
                TreasureDepotData msender = (TreasureDepotData)param;
                if (TreasureDepot != msender) return;
                ButtonSound();
                if (mShowType == 2) return;
                mShowType = 2;
                ChangeButton(mShowType);
                CreatPageItem();
            }
            catch { }
        }
        void Click_Item(object param)
        { 
            try
            {
                TreasureDepotData msender = (TreasureDepotData)param;
                if (TreasureDepot != msender) return;
                ButtonSound();
                if (mShowType == 3) return;
                mShowType = 3;
                ChangeButton(mShowType);
                CreatPageItem(); 
            }
            catch { }
        }

        /// <summary>
        /// Has no sender check, so it also runs for "TreasureDepot_PageUp" messages and from
        /// DragEnd with a null parameter.
        /// </summary>
        void PageUp(object param)
        {
            try
            {
                // Stops at page 0; the strip tweens over 0.3 s from where it sits to x = -mPage *
                // 648, then the dots and cells are refreshed.
                if (mPage > 0)
                {
                    mPage--;
                    Vector3 from = new Vector3(TreasureDepot.mPageAnim.localPosition.x, TreasureDepot.mPageAnim.localPosition.y);
                    Vector3 end = new Vector3(-mPage * PageDistance, TreasureDepot.mPageAnim.localPosition.y);
                    PlayAnim(TreasureDepot.mPageAnim.gameObject, from, end, 0.3f);
                    SetPagePoint();
                    CreatPageItem();
                }
            }
            catch { }
             
        }
        void PageDown(object param)
        {
            try
            {
                // Stops at page 4, the last of five pages that together hold the 120 depot
                // positions.
                if (mPage < 4)
                {
                    mPage++;
                    Vector3 from = new Vector3(TreasureDepot.mPageAnim.localPosition.x, TreasureDepot.mPageAnim.localPosition.y);
                    Vector3 end = new Vector3(-mPage * PageDistance, TreasureDepot.mPageAnim.localPosition.y);
                    PlayAnim(TreasureDepot.mPageAnim.gameObject, from, end, 0.3f);
                    SetPagePoint();
                    CreatPageItem();
                } 
            }
            catch { }
             
        }

        void Click_Refresh(object param)
        { 
            try
            {
                TreasureDepotData msender = (TreasureDepotData)param;
                if (TreasureDepot != msender) return;
                ButtonSound();
                // Skipped while a sort runs; the request passes kind 2, which both Sort_Item_Begin
                // and Sort_Item_End act on.
                if(!inSorting)
                {
                    Global.mInterClient.SortTreasureDepot(2);
                }
                
            }
            catch { }
        }

        void Click_OneKey(object param)
        { 
            try
            {
                TreasureDepotData msender = (TreasureDepotData)param;
                if (TreasureDepot != msender) return;
                // Only the click sound plays; no other action is bound to this button.
                ButtonSound();
            }
            catch { }
        }






        /// <summary>
        /// Disables any running TweenPosition on obj first, then sets from, to, delay and style
        /// explicitly after TweenPosition.Begin, so the motion starts from the given from point.
        /// </summary>
        void PlayAnim(GameObject obj, Vector3 from, Vector3 to, float time, float delay = 0, UITweener.Style style = UITweener.Style.Once)
        {
            try
            {
                StopAnim(obj);
                TweenPosition tweenpos = TweenPosition.Begin(obj, time, to);
                tweenpos.from = from;
                tweenpos.to = to;
                tweenpos.delay = delay;
                tweenpos.style = style;
            }
            catch { }
        }

        void StopAnim(GameObject obj)
        {
            try
            {
                // If obj has no TweenPosition yet, reading enabled throws and is swallowed, so the
                // first animation still proceeds.
                TweenPosition temppos = obj.GetComponent<TweenPosition>();
                temppos.enabled = false;
            }
            catch { }
        }


        bool IsDigDepotPos(int pos)
        {
            try
            {
                // 2000 to 2119 is 120 positions, five pages of 24 slots each.
                if (pos >= 2000 && pos < 2120)
                {
                    return true;
                }
            }
            catch { }
            return false;
        }


        /// <summary>
        /// Every button handler plays its click sound through this shared call.
        /// </summary>
        void ButtonSound()
        {
            Global.OpenCloseSound();
        }

    } 
}
