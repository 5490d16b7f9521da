/*
 * Shows one card offer. Init stores the server's card_info and the owning panel, loads config row
 * 3001, and then applies the buy and claim state before building the description rows and the
 * reward icons. Description and reward widgets are built only once per object, guarded by child
 * counts, while Fefresh re-applies the state on every Init. Buying calls the SDK pay method with
 * the card id. Claiming sends a C_S_RecReward message and asks the owning YueKaPanelView to run
 * Init again.
 */
using System;
using MonthCard;
using UnityEngine;

public class YueKaItemView : MonoBehaviour
{
    public UITable desp_tb;
    public UIScrollView desp_sv;
    public UIScrollView reward_sv;
    public UIGrid reward_grid;
    public Transform dailyReward_tf;
    public UITexture yueKaIcon_tex;
    public UITexture neiRongSpr_tex;
    public UILabel priceValue_lbl;

    public GameObject buyBtn_go;
    
    public UISprite buySpr_spr;
    public UILabel buyTxt_lbl;
    public UISprite tishispr_spr;
    public UILabel tishiTxt_lbl;
    public UISprite getYuanBao_spr;
    public UILabel getYuanBao_lbl;
    public GameObject getYuanBaobtn_go;
    public GameObject redPoint_go;

    public GameObject YueKaDespItem_pref;
    public MonthAndWeekCardDB MonthCardDB;
    public MonthCard.card_info yueKaInfo;
    public YueKaPanelView panelData;

    void Awake()
    {
        AddUIListeners();
        
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(buyBtn_go).onClick = BuyBtnClick;
        UIEventListener.Get(getYuanBaobtn_go).onClick = GetYuanBaoClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public void Init(MonthCard.card_info _info, YueKaPanelView panelData)
    {
        yueKaInfo = _info;
        this.panelData = panelData;
        // The config row is always 3001, whatever card _info describes.
        MonthCardDB = JsonDB.Get_MonthAndWeekCardDB(3001);
        Fefresh();
        ShowDesp();
        ShowReward();
    }

    private void ShowDesp()
    {
        if(MonthCardDB == null)
        {
            return;
        }
        // Any existing child means an earlier Init already built the rows, so a re-Init keeps
        // them.
        if(desp_tb.transform.childCount > 0)
        {
            return;
        }

        if (!string.IsNullOrEmpty(MonthCardDB._desp))
        {
            // Each '#'-separated segment becomes one row, and the table is repositioned after each
            // row is added.
            string[] despArr = MonthCardDB._desp.Split('#');
            for (int i = 0; i < despArr.Length; i++)
            {
                YueKaDespItemView item = Global.AddWidget<YueKaDespItemView>(desp_tb.transform, YueKaDespItem_pref);
                item.Init(despArr[i]);
                desp_tb.Reposition();
            }
            desp_sv.ResetPosition();
        }
    }

    private void ShowReward()
    {
        if(MonthCardDB == null)
        {
            return;
        }
        // An existing daily icon means the rewards were already built by an earlier Init.
        if(dailyReward_tf.childCount > 0)
        {
            return;
        }

        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = dailyReward_tf;
        itemParam.mTypeID = MonthCardDB._itemId;
        // The daily icon shows the configured item with _dayGetNum as its count, and the count is
        // always displayed.
        itemParam.mZipNum = MonthCardDB._dayGetNum;
        itemParam.mAlwaysShowNum = true;
        Global.uiMsgReceive.CreatPubItem(itemParam);
        // With more than 3 active rewards the content pivot is set to left so the list starts at
        // the left edge. With 3 or fewer the pivot stays as set in the scene.
        if (MonthCardDB._active_reward.Length > 3)
        {
            reward_sv.contentPivot = UIWidget.Pivot.Left;
        }
        for (int i = 0; i < MonthCardDB._active_reward.Length; i++)
        {
            UtilItemParam itemParam2 = new UtilItemParam();
            itemParam2.mParent = reward_grid.transform;
            // Each active reward pair holds the item id in _value_x and the count in _value_y.
            itemParam2.mTypeID = MonthCardDB._active_reward[i]._value_x;
            itemParam2.mZipNum = MonthCardDB._active_reward[i]._value_y;
            itemParam2.mAlwaysShowNum = true;
            Global.uiMsgReceive.CreatPubItem(itemParam2);
            reward_grid.Reposition();
        }
        reward_sv.ResetPosition();
    }

    public void Fefresh()
    {
        // When nBuy is 0 the card is not bought: the buy button shows the price with Buy_tip, the
        // hint and claim sprites are hidden, and the button sits at x 324. Any other value shows
        // the hint and moves the button to x 228.
        if (yueKaInfo.nBuy == 0)
        {
            buyBtn_go.gameObject.AFShow();
            buyTxt_lbl.text = GameSdkManager._instance.GetAmountShow(MonthCardDB._buyPrice) + " " + Global.GetTip("Buy_tip");
            tishispr_spr.gameObject.AFHide();
            tishiTxt_lbl.text = "";
            getYuanBao_spr.gameObject.AFHide();

            buyBtn_go.transform.AFSetX(324);
        }
        else
        {
            tishispr_spr.gameObject.AFShow();
            buyBtn_go.transform.AFSetX(228);
            buyTxt_lbl.text = GameSdkManager._instance.GetAmountShow(MonthCardDB._buyPrice) + " " + Global.GetTip("p_10163");
            // When nRemDay is -1 the buy sprite is greyed and the p_10160 hint is shown. Otherwise
            // the remaining days fill VIP_14, for example with 5.
            if (yueKaInfo.nRemDay == -1)
            {
                buyBtn_go.gameObject.AFShow();
                Global.SetGrey(buySpr_spr, true);
                tishiTxt_lbl.text = Global.GetTip("p_10160");
            }
            else
            {
                buyBtn_go.gameObject.AFShow();
                Global.SetGrey(buySpr_spr, false);
                tishiTxt_lbl.text = Global.GetTip("VIP_14", yueKaInfo.nRemDay);
            }
            getYuanBao_spr.gameObject.AFShow();
            // When nRec is 0 the claim sprite is active and the red dot shows. When it is 1 the
            // sprite is greyed and the dot is hidden. Any other value leaves both as they were.
            if (yueKaInfo.nRec == 0)
            {
                Global.SetGrey(getYuanBao_spr, false);
                getYuanBao_lbl.text = Global.GetTip("B_P_Get");
                redPoint_go.gameObject.AFShow();
            }
            else if (yueKaInfo.nRec == 1)
            {
                Global.SetGrey(getYuanBao_spr, true);
                getYuanBao_lbl.text = Global.GetTip("L_R_I_L_10142");
                redPoint_go.gameObject.AFHide();
            }
        }
        priceValue_lbl.text = MonthCardDB._buyPrice.ToString();
    }
    

    public void BuyBtnClick(GameObject go)
    {
        // Payment starts only when nRemDay is not -1, which matches the greyed buy sprite.
        if (yueKaInfo.nRemDay != -1)
        {
            GameSdkManager._instance.SDK_Pay(yueKaInfo.nId);
        }
    }

    public void GetYuanBaoClick(GameObject go)
    {
        // Claiming needs nBuy 1, nRemDay above 0 or equal to -1, and nRec 0; an nRemDay of 0
        // blocks it. The owner's Init runs right after sending, without waiting for a reply.
        if(yueKaInfo.nBuy == 1)
        {
            if(yueKaInfo.nRemDay > 0 || yueKaInfo.nRemDay == -1)
            {
                if(yueKaInfo.nRec == 0)
                {
                    MonthCard.C_S_RecReward msg = new MonthCard.C_S_RecReward();
                    msg.nId = yueKaInfo.nId;
                    Global.SendLuaMsg<MonthCard.C_S_RecReward>("MonthCard", (int)MonthCardProto.c_s_recreward, msg);
                    panelData.Init();
                }
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }



}
