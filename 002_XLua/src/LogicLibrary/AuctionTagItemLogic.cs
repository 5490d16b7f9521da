/*
 * Drives a top-level auction category tab with a collapsible grid of sub-tag items. The
 * constructor listens for an awake message, and Awake stores the view data and installs the
 * callbacks. InitData builds one SmallTagItemData per "typeArr" entry under the grid and hides the
 * grid. Clicks toggle the grid through curClickName, highlight the tab and forward the dictionary
 * to the buy panel. UpdateRedPoint marks children from a list of integer type ids and lights the
 * tab's own red point when any child matches. The callbacks share mDataDic, itemList and
 * curClickName.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class AuctionTagItemLogic
    {
        private AuctionTagItemData mData;

        private string[] mSecondNameArr;

        /// <summary>
        /// InitData replaces this dictionary, and clicks later add "selectobj" and may overwrite
        /// "quality" and "phase" in it.
        /// </summary>
        private Dictionary<string, object> mDataDic = new Dictionary<string, object>();

        /// <summary>
        /// Holds the sub-items created in InitData; UpdateRedPoint walks this list.
        /// </summary>
        private List<SmallTagItemData> itemList = new List<SmallTagItemData>();

        /// <summary>
        /// "0" means no grid is expanded; otherwise it holds this tab's game object name.
        /// </summary>
        private string curClickName = "0";

        private string selectArrow = "img_phb_bdjt1";
        private string unSelectArrow = "img_phb_bdjt2";
        public AuctionTagItemLogic()
        {
            MsgDispatch.AddListener("AuctionTagItemLogic_Awake", new Action<object>(Awake));
        }

        private void Awake(object param)
        {
            if (this.mData != null)
            {
                return;
            }
            mData = (AuctionTagItemData) param;

            mData.LogicOnDestroy = new DataCallLogic(OnDestroy);
            mData.LogicInitData = new DataCallLogic(InitData);
            mData.LogicClickBtnEvent = new DataCallLogic(ClickBtnEvent);
            mData.LogicUnSelect = new DataCallLogic(UnSelect);
            mData.LogicUpdateRedPoint = new DataCallLogic(UpdateRedPoint);
        }

        private void OnDestroy(object param)
        {
            // The new delegate wraps the same method on the same instance, so it compares equal to
            // the one added in the constructor.
            MsgDispatch.RemoveListener("AuctionTagItemLogic_Awake", new Action<object>(Awake));
        }

        private void InitData(object param)
        {
            mDataDic = (Dictionary<string, object>)param;
            mData.mBtnTextLab.text = mDataDic["btntext"].ToString();
            // The raw dictionary is rebroadcast to other listeners before the sub-items are built.
            MsgDispatch.SendMsg("AuctionTagItemLogic_InitData", param);

            string[] typeArr = null;
            if (mDataDic.ContainsKey("typeArr"))
            {
                typeArr = (string[])mDataDic["typeArr"];
            }
            string[] itembtnArr = null;
            if (mDataDic.ContainsKey("itembtnArr"))
            {
                itembtnArr = (string[])mDataDic["itembtnArr"];
            }
            // With "allItem" true, the tab starts selected: it gets the same toggle, reset,
            // highlight and message as ClickBtnEvent, but without the same-click check.
            if (mDataDic.ContainsKey("allItem") && (bool)mDataDic["allItem"] == true)
            {
                AuctionTagItemLogic_click((mData.gameObject).name);
                MsgDispatch.SendMsg("AuctionBuyPanel_Reset");

                mData.gameObject.GetComponent<UISprite>().spriteName = "btn_jsjm_bq2";
                mData.mBtnTextLab.effectColor = mData.selectColor;
                mData.arrow_spr.spriteName = selectArrow;
                mData.arrow_spr.MakePixelPerfect();
                if (!mDataDic.ContainsKey("selectobj"))
                {
                    // "selectobj" lets the buy panel reach this view data. It is added only once,
                    // because Dictionary.Add throws on a duplicate key.
                    mDataDic.Add("selectobj", mData);
                }
                if (mDataDic.ContainsKey("itembtnArr"))
                {
                    MsgDispatch.SendMsg("AuctionBuyPanelLogic_TagItemClickEvent", mDataDic);
                }
                
                }
            string[] quaArr = null;
            if (mDataDic.ContainsKey("quality"))
            {
                quaArr = (string[])mDataDic["quality"];
            }
            string[] phaArr = null;
            if (mDataDic.ContainsKey("phase"))
            {
                phaArr = (string[])mDataDic["phase"];
            }
            string[] levArr = null;
            if (mDataDic.ContainsKey("level"))
            {
                levArr = (string[])mDataDic["level"];
            }
            if (typeArr != null)
            {
                // For each index i, the child is named typeArr[i], its label is the text before
                // the first '|' of itembtnArr[i] ("A|B" gives "A"), and its phase is phaArr[i].
                // Quality and level always use element 0.
                for (int i = 0; i < typeArr.Length; i++)
                {
                    // Children are built only when typeArr and itembtnArr have equal lengths;
                    // otherwise none are created.
                    if(typeArr.Length == itembtnArr.Length)
                    {
                        SmallTagItemData go = Global.AddWidget<SmallTagItemData>(mData.grid_grid.transform, mData.SmallTagItem_pref);
                        // The type string doubles as the object name, and UpdateRedPoint parses
                        // that name as the integer id.
                        go.name = typeArr[i];
                        go.Setlbl(itembtnArr[i].Split('|')[0]);
                        go.SettypeArr(typeArr[i]);
                        if (quaArr != null)
                        {
                            go.Setquality(quaArr[0]);
                        }
                        if(phaArr != null)
                        {
                            go.Setphase(phaArr[i]);
                        }
                        if(levArr != null)
                        {
                            go.Setlevel(levArr[0]); 
                        }
                        itemList.Add(go);
                    }
                    
                }
            }
            if (mDataDic.ContainsKey("menuIndex"))
            {
                mData.menuIndex = (int)mDataDic["menuIndex"];
            }
            // Lays out the new children, then keeps the grid collapsed until a click opens it.
            mData.grid_grid.Reposition();
            mData.grid_grid.gameObject.SetActive(false);
        }

        private void ClickBtnEvent(object param)
        {
            // The toggle and reset run before the same-click check, so a repeated click still
            // collapses the grid even though the highlight and message are skipped.
            this.AuctionTagItemLogic_click((this.mData.gameObject).name);
            MsgDispatch.SendMsg("AuctionBuyPanel_Reset");
            if (Global.Auction_IsSameClick(this.mData.gameObject.name))
            {
                return;
            }
            this.mData.gameObject.GetComponent<UISprite>().spriteName = "btn_jsjm_bq2";
            this.mData.mBtnTextLab.effectColor = this.mData.selectColor;
            this.mData.arrow_spr.spriteName = this.selectArrow;
            this.mData.arrow_spr.MakePixelPerfect();
            if (!this.mDataDic.ContainsKey("selectobj"))
            {
                this.mDataDic.Add("selectobj", this.mData);
            }
            // Tabs with "itembtnArr" send the dictionary to the buy panel. Other tabs send nothing
            // and only collapse their quality and phase entries to single strings.
            if (this.mDataDic.ContainsKey("itembtnArr"))
            {
                MsgDispatch.SendMsg("AuctionBuyPanelLogic_TagItemClickEvent", this.mDataDic);
                
            }
            else
            {
                if (mDataDic.ContainsKey("quality"))
                {
                    // Takes the first element of an array entry, or keeps an existing string;
                    // ["3","5"] becomes "3".
                    string quality = mDataDic["quality"] is string[] ? ((string[])mDataDic["quality"])[0] : (string)mDataDic["quality"];
                    // The arrays are replaced in place, so a later click finds strings and the
                    // string[] casts in InitData's readers would fail.
                    mDataDic["quality"] = quality;
                }
                if (mDataDic.ContainsKey("phase"))
                {
                    string phase = mDataDic["phase"] is string[] ? ((string[])mDataDic["phase"])[0] : (string)mDataDic["phase"];
                    mDataDic["phase"] = phase;
                }
            }
        }

        private void UnSelect(object param)
        {
            // Deselects the children first, then restores the tab's unselected sprite, colour and
            // arrow.
            ResetChildMenuItemState();
            this.mData.gameObject.GetComponent<UISprite>().spriteName = "btn_jsjm_bq1";
            this.mData.mBtnTextLab.effectColor = this.mData.unSelectColor;
            this.mData.arrow_spr.spriteName = this.unSelectArrow;
            this.mData.arrow_spr.MakePixelPerfect();
        }

        /// <summary>
        /// Toggles the grid for this tab. The first call with its own name expands the grid and
        /// records the name; the next call collapses it and resets curClickName to "0". Any other
        /// name collapses the grid.
        /// </summary>
        private void AuctionTagItemLogic_click(string param)
        {
            ResetChildMenuItemState();
            if (param == this.mData.gameObject.name)
            {
                if (param == this.curClickName)
                {
                    this.mData.grid_grid.gameObject.SetActive(false);
                    this.curClickName = "0";
                }
                else
                {
                    this.mData.grid_grid.gameObject.SetActive(true);
                    this.curClickName = this.mData.gameObject.name;
                }

            }
            else
            {
                this.curClickName = "0";
                this.mData.grid_grid.gameObject.SetActive(false);
            }
        }

        private void UpdateRedPoint(object param)
        {
            // A param that is null or not a List<int> leaves every child red point off and hides
            // the tab's red point.
            List<int> fullNames = param as List<int>;
            bool isShowTopRedPoint = false;
            for (int i = 0; i < this.itemList.Count; i++)
            {
                SmallTagItemData itemData = this.itemList[i];
                bool isShowChildRedPoint = false;
                if (fullNames != null)
                {
                    // A child named "12" shows its red point when the list contains 12.
                    isShowChildRedPoint = fullNames.Contains(itemData.name.AFToInt());
                }
                itemData.SetRedPoint(isShowChildRedPoint);
                // A single matching child is enough to show the tab's red point.
                if (isShowChildRedPoint && !isShowTopRedPoint)
                {
                    isShowTopRedPoint = true;
                }
            }
            if (isShowTopRedPoint)
            {
                mData.redpoint_go.AFShow();
            }
            else
            {
                mData.redpoint_go.AFHide();
            }
        }

        private void ResetChildMenuItemState()
        {
            // Walks the grid's transform children rather than itemList, calling UnSelect on each
            // child that has a SmallTagItemData component.
            int menuChildCount = mData.grid_grid.transform.childCount;
            if (menuChildCount > 0)
            {
                for (int j = 0; j < menuChildCount; j++)
                {
                    SmallTagItemData child = mData.grid_grid.transform.GetChild(j).GetComponent<SmallTagItemData>();
                    if (child != null)
                    {
                        child.UnSelect();
                    }
                }
            }
        }
    }

  
}
