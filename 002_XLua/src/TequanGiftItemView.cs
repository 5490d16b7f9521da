/*
 * A row in the VIP panel shows one of two things: a free level reward when ItemType is 0, or a
 * privilege gift bought with currency when ItemType is 1. Init stores the row's type, state and
 * level, and reads the price from the vipuiDB row for that level. It then lays out the button,
 * stacks the panel depths and rebuilds the reward icons. A click either shows an alert or sends a
 * "vip" 101 request with tp 1 (claim) or tp 2 (buy, after a confirm window). The
 * VIPPanelLogic_GetAward broadcast then updates the stored state and redraws the button. Listeners
 * are registered in Awake and removed in OnDestroy.
 */
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class TequanGiftItemView : MonoBehaviour
{
    public GameObject buyBtn_go;
    public UILabel buyBtn_lbl;
    public UISprite buySpr_spr;
    public UIScrollView giftItemSv_sv;
    public UIGrid giftItem_grid;
    public UISprite getRewardRedPoin_spr;
    public GameObject Price_obj;
    public UILabel Price_lbl;

    /// <summary>
    /// 0 selects the reward variant and 1 the buy variant. With any other value, Init,
    /// ChangeBtnState and BuyBtnClick skip their type-specific work, and ShowVIPLvReward only
    /// clears the grid.
    /// </summary>
    public int ItemType = 0;
    //礼包状态 0，不可购买 1,可购买 2已购买
    public int mCurGiftSate = 0;
    //vip等级奖励状态 0，未达到 1,可领取 2已领取
    public int mCurVIPAwardState = 0;
    public int vipLv = 0;
    /// <summary>
    /// Both values come from _buy_cost in the form "type;price". They keep their earlier values
    /// when the row is missing or the string does not split into exactly two parts.
    /// </summary>
    public int buyMoneyType = 0;
    public int buyPrice = 0;
    public VipLevelPanelView panelData;

    public UIPanel uIPanel;

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        // This removes the same delegates that AddListeners registered, so the dispatcher stops
        // calling handlers on a destroyed item.
        RemoveListeners();
    }

    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already set on the listener instead of adding
        // another one.
        UIEventListener.Get(buyBtn_go).onClick = BuyBtnClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(VIPPanelViewData.VIPPanelLogic_VipLv, VipLvMsg);
        MsgDispatch.AddListener(VIPPanelViewData.VIPPanelLogic_GetAward, S_CVipGetGift);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(VIPPanelViewData.VIPPanelLogic_VipLv, VipLvMsg);
        MsgDispatch.RemoveListener(VIPPanelViewData.VIPPanelLogic_GetAward, S_CVipGetGift);
    }

    public void Init(int _type, int _state, int _viplv, VipLevelPanelView panelData)
    {
        ItemType = _type;
        vipLv = _viplv;
        this.panelData = panelData;
        // The price is read before the type branch, so the buy variant has buyPrice ready for
        // Price_lbl.
        GetBuyPriceAndType(vipLv);

        if (ItemType == 0)
        {
            mCurVIPAwardState = _state;
            buyBtn_lbl.text = Global.GetTip("B_P_Get");
            GameObjectExpand.AFHide(Price_obj);
            ChangeBtnState(mCurVIPAwardState);
            TransformExpand.AFSetY(buyBtn_go.transform, -25);
        }
        else if (ItemType == 1)
        {
            mCurGiftSate = _state;
            buyBtn_lbl.text = Global.GetTip("Buy_tip");
            GameObjectExpand.AFShow(Price_obj);
            Price_lbl.text = buyPrice.ToString();
            TransformExpand.AFSetY(buyBtn_go.transform, -38);
            ChangeBtnState(mCurGiftSate);
        }

        // The item panel sits 10 above the list's scroll panel, and its own reward scroll view
        // sits 3 above that. For example, a list depth of 5 gives the item 15 and the reward view
        // 18, so the nested panels draw over the list.
        uIPanel.depth = panelData.vipTeQuanItemSv_sv.panel.depth + 10;
        giftItemSv_sv.panel.depth = uIPanel.depth + 3;
        ShowVIPLvReward(vipLv, ItemType);
    }

    public void GetBuyPriceAndType(int _vip)
    {
        // Rows are keyed by level times 100, so VIP 3 looks up row 300.
        vipuiDB vipUIDB = JsonDB.Get_vipuiDB(_vip * 100);
        if (vipUIDB == null)
        {
            return;
        }
        // For example, "2;680" gives buyMoneyType 2 and buyPrice 680. int.Parse throws if either
        // part is not an integer.
        string[] strArr = vipUIDB._buy_cost.Split(';');
        if (strArr.Length == 2)
        {
            buyPrice = int.Parse(strArr[1]);
            buyMoneyType = int.Parse(strArr[0]);
        }
    }

    private void ShowVIPLvReward( int vipLv, int itemType)
    {
        // 先了销毁所有的物体
        foreach (Transform tf in giftItem_grid.transform)
        {
            // Unity's Destroy is deferred to the end of the frame, so the old children stay under
            // the grid during this frame.
            Object.Destroy(tf.gameObject);
        }

        vipuiDB vipUIDB = JsonDB.Get_vipuiDB(vipLv * 100);

        if (vipUIDB == null)
        {
            LoggerHelper.Debug("缺少VIP等级：" +vipLv);
            return;
        }

        if (itemType == 0)
        {
            // The reward variant lists _awards_show and the buy variant lists _buy_awards_show.
            // Each parsed award becomes a UtilItemParam parented to the grid, and the
            // BUILDPUBLICITEM handler builds the icon from it.
            List<CommonAwardInfo> rewardList = Global.ParseAwardMsg(vipUIDB._awards_show);
            for (int i = 0; i < rewardList.Count; i++)
            {
                UtilItemParam reward = new UtilItemParam();
                reward.mParent = giftItem_grid.transform;
                reward.mTypeID = rewardList[i].typeId;
                reward.mZipNum = rewardList[i].num;
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, reward, true);
            }
        }
        else if (itemType == 1)
        {
            List<CommonAwardInfo> rewardList = Global.ParseAwardMsg(vipUIDB._buy_awards_show);
            for (int i = 0; i < rewardList.Count; i++)
            {
                UtilItemParam reward = new UtilItemParam();
                reward.mParent = giftItem_grid.transform;
                reward.mTypeID = rewardList[i].typeId;
                reward.mZipNum = rewardList[i].num;
                MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, reward, true);
            }
        }

        // The grid and scroll view are reset after every icon has been requested, so the layout
        // covers the new set.
        giftItem_grid.repositionNow = true;
        giftItemSv_sv.ResetPosition();
    }

    /// <summary>  设置btn状态 </summary>
    /// <param name="_state">按钮状况</param>
    private void ChangeBtnState(int _state)
    {
        // Only the reward variant in state 1 (claimable) shows the red point. The buy variant
        // hides it in every state. A state outside 0–2 leaves the button as it was.
        if (ItemType == 0)
        {
            switch (_state)
            {
                case 0:
                    Global.SetGrey(buySpr_spr, true);
                    GameObjectExpand.AFHide(getRewardRedPoin_spr.gameObject);
                    buyBtn_lbl.text = Global.GetTip("B_P_Get");
                    break;
                case 1:
                    Global.SetGrey(buySpr_spr, false);
                    GameObjectExpand.AFShow(getRewardRedPoin_spr.gameObject);
                    buyBtn_lbl.text = Global.GetTip("B_P_Get");
                    break;
                case 2:
                    Global.SetGrey(buySpr_spr, true);
                    GameObjectExpand.AFHide(getRewardRedPoin_spr.gameObject);
                    buyBtn_lbl.text = Global.GetTip("B_X_I_1");
                    break;
            }
        }
        else if (ItemType == 1)
        {
            switch (_state)
            {
                case 0:
                    Global.SetGrey(buySpr_spr, true);
                    GameObjectExpand.AFHide(getRewardRedPoin_spr.gameObject);
                    buyBtn_lbl.text = Global.GetTip("Buy_tip");
                    break;
                case 1:
                    Global.SetGrey(buySpr_spr, false);
                    GameObjectExpand.AFHide(getRewardRedPoin_spr.gameObject);
                    buyBtn_lbl.text = Global.GetTip("Buy_tip");
                    break;
                case 2:
                    Global.SetGrey(buySpr_spr, true);
                    GameObjectExpand.AFHide(getRewardRedPoin_spr.gameObject);
                    buyBtn_lbl.text = Global.GetTip("L_P_L_11133");
                    break;
                default:
                    break;
            }
        }
    }

    public void VipLvMsg(object param)
    {
        
    }

    public void S_CVipGetGift(object param)
    {
        // Every item on the panel gets this broadcast, not only the one that was clicked, so an
        // item applies only a reply whose level is its own vipLv.
        Vipwindow.s_c_vip_get_level_award sca = param as Vipwindow.s_c_vip_get_level_award;
        // Every item gets this broadcast, so the level check keeps one reply from changing other
        // rows.
        if (sca.level != vipLv)
        {
            return;
        }


        // tp 1 carries the free-reward state and tp 2 the purchase state. The button is then
        // redrawn from whichever stored state matches this item's ItemType.
        if (sca.tp == 1)
        {
            mCurVIPAwardState = sca.newInfo.freeState;
        }
        else if (sca.tp == 2)
        {
            mCurGiftSate = sca.newInfo.buyState;
        }

        if (ItemType == 0)
        {
            ChangeBtnState(mCurVIPAwardState);
            // Only the reward variant passes newInfo back to the owning panel.
            panelData.ChangeVipLvFree(sca.newInfo);
        }
        else
        {
            ChangeBtnState(mCurGiftSate);
        }

    }

    public void BuyBtnClick(GameObject go)
    {
        if (ItemType == 0)
        {
            switch (mCurVIPAwardState)
            {
                case 0:
                    Global.Alert(Global.GetTip("TIP_VIPLEGEND_TIP1"));
                    break;
                case 1:
                    // Claiming and buying send the same message id 101 and differ only in tp.
                    Vipwindow.c_s_vip_get_level_award sca = new Vipwindow.c_s_vip_get_level_award();
                    sca.level = vipLv;
                    sca.tp = 1;
                    Global.SendLuaMsg("vip", 101, sca);
                    break;
                case 2:
                    Global.Alert(Global.GetTip("TIP_VIPLEGEND_TIP2"));
                    break;
                default:
                    break;
            }
        }
        else if (ItemType == 1)
        {
            switch (mCurGiftSate)
            {
                case 0:
                    Global.Alert(Global.GetTip("L_P_L_11134"));
                    break;
                case 1:
                    TipParam tipParam = new TipParam();
                    tipParam.Title = Global.GetTip("A_U_G_P_L_10119");
                    tipParam.Text = Global.GetTip("L_P_L_11136", buyPrice);
                    // The purchase request is sent only when the confirm window runs its
                    // RCallBack. The prompt text is formatted with buyPrice, and the request
                    // itself carries just the level and tp.
                    tipParam.RCallBack = () => {
                        Vipwindow.c_s_vip_get_level_award teQuanGift = new Vipwindow.c_s_vip_get_level_award();
                        teQuanGift.level = vipLv;
                        teQuanGift.tp = 2;
                        Global.SendLuaMsg("vip", 101, teQuanGift);
                    };
                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
                    break;
                case 2:
                    Global.Alert(Global.GetTip("L_P_L_11135"));
                    break;
                default:
                    break;
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
