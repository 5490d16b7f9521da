/*
 * Drives one item slot in the auction window, either in the player's bag (type 1) or on the
 * retrieve (type 2) or sale (type 3) shelf. The constructor subscribes to a message. The first
 * Awake binds the slot to its AuctionBagItemData and hands three callbacks back to that data
 * object. InitData, driven through that object, fills in the icon, quality frame, stars and count.
 * ClickEvent tells single clicks from double clicks with a 0.3-second real-time coroutine. On the
 * shelves, a double click pulls the item off at once, while a single click opens a tips panel only
 * after the window runs out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 拍拍物品窗口 --  物品格子（左侧我的背包，右侧发售or回收） 
    /// </summary>
    public class AuctionBagItemLogic
    {
        /// <summary>
        /// Set by the first Awake only. Every other method reads it, so none of them may run before
        /// that Awake.
        /// </summary>
        private AuctionBagItemData mData;
        public InterItem mInterItem;
        private int mType;
        /// <summary>
        /// True while a first shelf click waits for a second one inside the 0.3-second window.
        /// </summary>
        private bool mDoubleClick;//双击

        /// <summary>
        /// Handle of the pending DelayShowIteMsg coroutine, kept so a second click can stop it
        /// before the tips panel opens.
        /// </summary>
        private Coroutine mDelayShowMsgCor;//双击判定Cor

        /// <summary>
        /// 构造器
        /// </summary>
        public AuctionBagItemLogic()
        {
            MsgDispatch.AddListener("AuctionBagItemLogic_Awake", Awake);
        }

        /// <summary>
        /// 第一次初始化
        /// </summary>
        private void Awake(object param)
        {
            // Later Awake messages are ignored once a data object is bound, so callbacks are
            // registered just once per slot.
            if (mData != null)
            { return; }

            mData = (AuctionBagItemData)param;

            //注册回调
            mData.LogicInitData = InitData;
            mData.LogicClickEvent = ClickEvent;
            mData.LogicShowDestroyEffect = ShowDestroyEffect;
        }

        private void InitData(object param)
        {
            // Expects the keys "type" (int) and "item" (InterItem). A missing key or wrong type
            // throws here, before anything is drawn.
            Dictionary<string, object> context = (Dictionary<string, object>)param;
            mType = (int)context["type"];
            mInterItem = (InterItem)context["item"];

            //设置物品背景
            itemdefDB mItemDefDB = JsonDB.Get_itemdefDB(mInterItem.mTypeID);
            // With no item definition, the background, icon, quality effect and stars are all left
            // untouched.
            if (mItemDefDB != null)
            {
                mData.mIconBg.spriteName = EquipUtil.GetQualityBgSprName(mItemDefDB._quality);

                UITextureParam iconTexPram = new UITextureParam(mData.mIconTex.gameObject);
                iconTexPram.texturePath = AssetsManager.data_GoodIconPath + mItemDefDB._icon_id;
                iconTexPram.texture = mData.mIconTex;
                UITextureManager.Instance.LoadTexture(iconTexPram, true);

                EquipUtil.SetItemEffect(mData.mQualitySpr, mItemDefDB._quality);
               
                ShowExcellentStar();
            }
            //显示等级或数量信息
            if (mInterItem._DB._sf_type == 1)
            {
                // Items whose _sf_type is 1 show their required level in this label; all others
                // show how many of that item id the bag holds.
                mData.mNumLab.text = Global.GetTotalLevelString(mInterItem._DB._need_level, true, false,false);
            }
            else
            {
                mData.mNumLab.text = InterItemDef.GetItemNumInBag(mInterItem._DB._item_id).ToString();
            }
            mData.mLevelLab.text = "";
            //灵符隐藏掉stack显示
            if (InterItemDef.IsLingFuItem(mInterItem.mPosition) || InterItemDef.ShenBing_IsLingFuItem(mInterItem.mPosition))
            {
                mData.mNumLab.text = "";
            }
            // mLevelLab was just cleared, so in practice the label's parent is hidden exactly when
            // mNumLab ended up empty, as for LingFu items.
            if (String.IsNullOrEmpty(mData.mNumLab.text) && String.IsNullOrEmpty(mData.mLevelLab.text))
            {
                GameObjectExpand.AFHide(mData.mNumLab.transform.parent.gameObject);
            }
            else
            {
                GameObjectExpand.AFShow(mData.mNumLab.transform.parent.gameObject);
            }
        }

        /// <summary>
        /// 显示装备洗练星数
        /// </summary>
        private void ShowExcellentStar()
        {
            if (mInterItem == null)
            {
                GameObjectExpand.AFHide(mData.star_go);
                return;
            }
            //循环展示星数
            var count = mData.star_go.transform.childCount;
            // Shows the first mExcellentStar children and hides the rest: with 5 star children and
            // mExcellentStar = 3, children 0–2 show and 3–4 hide.
            for (int i = 0; i < count; i++)
            {
                GameObject star = mData.star_go.transform.GetChild(i).gameObject;
                if (i < mInterItem.mExcellentStar)
                {
                    GameObjectExpand.AFShow(star);
                }
                else
                {
                    GameObjectExpand.AFHide(star);
                }
            }
            GameObjectExpand.AFShow(mData.star_go);
        }

        /// <summary>
        /// 点击格子事件
        /// </summary>
        private void ClickEvent(object param)
        {
            // Any click cancels a pending single-click timer, so a second click inside 0.3 s never
            // opens the tips panel.
            if (mDelayShowMsgCor != null)
            {
                mData.StopCoroutine(mDelayShowMsgCor);
                mDelayShowMsgCor = null;
            }
            // A flag still set here means this is the second click inside the window, so the item
            // is pulled off its shelf right away.
            if (mDoubleClick)
            {
                mDoubleClick = false;
                switch (mType)
                {
                    case 2: //回收
                        PullInRetrieve();
                        break;
                    case 3://上架
                        PullInBag();
                        break;
                }
                return;//双击直接返回不走下列流程
            }
            //如果没有发现双击
            switch (mType)
            {
                case 1: //我的背包
                        //展示tip界面
                    Dictionary<string, object> outContext = new Dictionary<string, object
                >();
                    // Command code 300 tells the shelve panel which message to show for a bag
                    // item.
                    outContext.Add("commond", 300); //装备交易需要放到可交易背包才能交易
                    outContext.Add("item", mInterItem);
                    MsgDispatch.SendMsg("AuctionShelvePanelLogic_ShowItemMsg", outContext, true);
                    break;
                case 2: //回收货架
                case 3://挂售货架
                    // Unity cannot start a coroutine on an inactive GameObject, hence the
                    // activeSelf check before arming the timer.
                    if (mDoubleClick == false && mData.gameObject.activeSelf)
                    {
                        mDoubleClick = true;
                        mDelayShowMsgCor = mData.StartCoroutine(DelayShowIteMsg());
                    }
                    break;
            }
        }

        IEnumerator DelayShowIteMsg()
        {
            // Realtime wait, so the double-click window stays 0.3 s even when Time.timeScale is
            // changed or zero.
            yield return new WaitForSecondsRealtime(0.3f);

            mDelayShowMsgCor = null;
            mDoubleClick = false;
            Dictionary<string, object> context = new Dictionary<string, object
            >();
            context.Add("typeid", mInterItem.mTypeID);
            context.Add("showsec", false);
            context.Add("closeGoto", true);
            context.Add("interitem", mInterItem);
            List<UtilButtonParam> buttonList = new List<UtilButtonParam>();
            UtilButtonParam outParam = new UtilButtonParam();
            // The single button's label and callback depend on the shelf: type 2 gets
            // PullInRetrieve and type 3 gets PullInBag. Any other type adds a button with neither
            // set.
            if (mType == 2)
            {
                outParam.ButtonFont = Global.GetTip("A_B_I_L_10564");
                outParam.CallBack = PullInRetrieve;
            }
            else if (mType == 3)
            {
                outParam.ButtonFont = Global.GetTip("U_D_O_P_2");
                outParam.CallBack = PullInBag;
            }
            buttonList.Add(outParam);
            context.Add("buttons", buttonList);
            //展示tip界面
            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", context, true);
        }

        /// <summary>
        /// 撤回我的回收列表
        /// </summary>
        private void PullInRetrieve()
        {
            // Object.Destroy takes effect at the end of the frame, so the message below still
            // sends this slot's mInterItem.
            UnityEngine.Object.Destroy(mData.gameObject);
            MsgDispatch.SendMsg("AuctionRetrievePanelLogic_PullInRetrieve", mInterItem, true);
        }

        /// <summary>
        /// 撤回背包
        /// </summary>
        private void PullInBag()
        {
            UnityEngine.Object.Destroy(mData.gameObject);
            MsgDispatch.SendMsg("AuctionRetrievePanelLogic_PullInBag", mInterItem, true);
        }

        /// <summary>
        /// 展示销毁动效
        /// </summary>
        private void ShowDestroyEffect(object param)
        {
            UIEffectParam uieffect = new UIEffectParam();
            // The effect is loaded under this slot's transform, the visible UI is hidden, and the
            // whole slot is destroyed 0.3 s later.
            uieffect.effectName = "lh_liehun";
            uieffect.parentTf = mData.transform;
            UIEffectManager.Instance.LoadUIEffect(uieffect, SourceLoderType.EFECT);
            GameObjectExpand.AFHide(mData.mUI);
            mData.StartCoroutine(DestroySelf());
        }

        /// <summary>
        /// 销毁自身
        /// </summary>
        IEnumerator DestroySelf()
        {
            yield return new WaitForSecondsRealtime(0.3f);
            UnityEngine.Object.Destroy(mData.gameObject);
        }
    }
}
