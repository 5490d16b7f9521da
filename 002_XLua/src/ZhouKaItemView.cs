/*
 * Week card item view. Init stores the card state and the owning panel, loads config record 3002
 * from JsonDB, then Fefresh sets buttons and labels from nBuy, nRemDay and nRec. ShowDesp and
 * ShowReward build the description and reward widgets. The claim button sends message 101 with the
 * card id and then asks the panel to request fresh state, whose reply calls Init again. The buy
 * button goes through the SDK payment call.
 */
using System;
using MonthCard;
using UnityEngine;

public class ZhouKaItemView : MonoBehaviour
{
    public UITable desp_tb;
    public UIScrollView desp_sv;
    public UIScrollView reward_sv;
    public UIGrid reward_grid;

    public Transform dailyReward_tf;

    public UITexture zhoukaIcon_tex;

    public UITexture neiRongSpr_tex;

    public UISprite tishispr_spr;
    public UILabel tishiTxt_lbl;

    public UILabel priceValue_lbl;

    public GameObject getYuanBaobtn_go;
    public UISprite getYuanBao_spr;
    public UILabel getYuanBao_lbl;

    public GameObject buyBtn_go;
    public UISprite buySpr_spr;
    public UILabel buyTxt_lbl;

    public GameObject redPoint_go;

    //描述预制体
    public GameObject YueKaDespItem_pref;

    public MonthAndWeekCardDB weekCardDB;

    public card_info weekInfo;

    public YueKaPanelView panelData;

    private void Awake()
    {
        AddUIListeners();
    }

    private void AddUIListeners()
    {
        // Bound once in Awake, so the repeated Init calls made from panel replies never stack
        // handlers.
        UIEventListener.Get(getYuanBaobtn_go).onClick = GetYuanBaoClick;
        UIEventListener.Get(buyBtn_go).onClick = BuyBtnClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    public void Init(card_info _weekInfo, YueKaPanelView panelData)
    {
        weekInfo = _weekInfo;
        this.panelData = panelData;
        // The config id is fixed, so every Init reloads the same record.
        weekCardDB = JsonDB.Get_MonthAndWeekCardDB(3002);
        // Fefresh runs on every Init, while ShowDesp and ShowReward return early once their
        // containers have children, so later Init calls update state without duplicating widgets.
        Fefresh();
        ShowDesp();
        ShowReward();
    }

    private void ShowDesp()
    {
        if (weekCardDB == null)
            return;
        if (desp_tb.transform.childCount > 0)
        {
            return;
        }

        if (!string.IsNullOrEmpty(weekCardDB._desp))
        {
            // Each '#'-separated segment becomes one item; for example "a#b#c" yields three rows,
            // and the table is repositioned after each one.
            string[] s = weekCardDB._desp.Split('#');
            for (int i = 0; i < s.Length; i++)
            {
                YueKaDespItemView item = Global.AddWidget<YueKaDespItemView>(desp_tb.transform, YueKaDespItem_pref);
                item.Init(s[i]);
                desp_tb.Reposition();
            }

            desp_sv.ResetPosition();
        }
    }

    private void ShowReward()
    {
        if (weekCardDB == null)
            return;

        if (dailyReward_tf.childCount > 0)
        {
            return;
        }

        // The daily reward is one item of type _itemId with count _dayGetNum, always showing its
        // count.
        UtilItemParam utilItem = new UtilItemParam();
        utilItem.mParent = dailyReward_tf;
        utilItem.mTypeID = weekCardDB._itemId;
        utilItem.mZipNum = weekCardDB._dayGetNum;
        utilItem.mAlwaysShowNum = true;
        Global.uiMsgReceive.CreatPubItem(utilItem);
        // With more than three rewards the scroll view pivots left so the list starts at its left
        // edge; with three or fewer it keeps its existing pivot.
        if (weekCardDB._active_reward.Length > 3)
        {
            reward_sv.contentPivot = UIWidget.Pivot.Left;
        }

        for (int i = 0; i < weekCardDB._active_reward.Length; i++)
        {
            UtilItemParam utilItem2 = new UtilItemParam();
            utilItem2.mParent = reward_grid.transform;
            utilItem2.mTypeID = weekCardDB._active_reward[i]._value_x;
            utilItem2.mZipNum = weekCardDB._active_reward[i]._value_y;
            utilItem2.mAlwaysShowNum = true;
            Global.uiMsgReceive.CreatPubItem(utilItem2);
            reward_grid.Reposition();
        }

        reward_sv.ResetPosition();
    }

    public void Fefresh()
    {
        // When nBuy is 0, only the buy button is shown, at x -194. Any other value shows the tip,
        // the claim button, and the buy button moved to x -290 with the p_10163 label.
        if (weekInfo.nBuy == 0)
        {
            GameObjectExpand.AFShow(buyBtn_go);
            buyTxt_lbl.text = GameSdkManager._instance.GetAmountShow(weekCardDB._buyPrice) + " " + Global.GetTip("Buy_tip");
            GameObjectExpand.AFHide(tishispr_spr.gameObject);
            tishiTxt_lbl.text = "";
            GameObjectExpand.AFHide(getYuanBaobtn_go);
            buyBtn_go.transform.AFSetX(-194);
        }
        else
        {
            GameObjectExpand.AFShow(tishispr_spr.gameObject);
            GameObjectExpand.AFShow(buyBtn_go);
            buyTxt_lbl.text = GameSdkManager._instance.GetAmountShow(weekCardDB._buyPrice) + " " + Global.GetTip("p_10163");
            buyBtn_go.transform.AFSetX(-290);
            // When nRemDay is -1, the p_10160 tip is shown and the buy button is greyed;
            // BuyBtnClick also refuses payment in this case. Otherwise VIP_14 is formatted with
            // the remaining days.
            if (weekInfo.nRemDay == -1)
            {
                tishiTxt_lbl.text = Global.GetTip("p_10160");
                Global.SetGrey(buySpr_spr, true);
            }
            else
            {
                tishiTxt_lbl.text = Global.GetTip("VIP_14", weekInfo.nRemDay);
                Global.SetGrey(buySpr_spr, false);
            }

            GameObjectExpand.AFShow(getYuanBaobtn_go);
            // When nRec is 0, the claim button is active and the red point is shown; any other
            // value greys the button and hides the red point.
            if (weekInfo.nRec == 0)
            {
                Global.SetGrey(getYuanBao_spr, false);
                getYuanBao_lbl.text = Global.GetTip("B_P_Get");
                GameObjectExpand.AFShow(redPoint_go);
            }
            else
            {
                Global.SetGrey(getYuanBao_spr, true);
                getYuanBao_lbl.text = Global.GetTip("L_R_I_L_10142");
                GameObjectExpand.AFHide(redPoint_go);
            }
        }

        // Shows the raw _buyPrice, while the button labels format it through GetAmountShow.
        priceValue_lbl.text = weekCardDB._buyPrice.ToString();
    }

    public void GetYuanBaoClick(GameObject go)
    {
        // The greyed look set by Fefresh does not block clicks, so these checks do. A claim is
        // sent only when nBuy is exactly 1, nRemDay is positive or -1 (zero is excluded), and nRec
        // is 0.
        if (weekInfo.nBuy == 1)
        {
            if (weekInfo.nRemDay > 0 || weekInfo.nRemDay == -1)
            {
                if (weekInfo.nRec == 0)
                {
                    C_S_RecReward csline = new C_S_RecReward();
                    csline.nId = weekInfo.nId;
                    Global.SendLuaMsg("MonthCard", 101, csline);
                    // Requests fresh state right after sending the claim. The reply re-runs Init,
                    // and through it Fefresh, so the claim button updates.
                    panelData.Init();
                }
            }
        }
    }

    public void BuyBtnClick(GameObject go)
    {
        // Payment is started with the card id whenever nRemDay is not -1, regardless of nBuy.
        if (weekInfo.nRemDay != -1)
        {
            GameSdkManager._instance.SDK_Pay(weekInfo.nId, "");
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
