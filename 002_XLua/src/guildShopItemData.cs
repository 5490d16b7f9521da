/*
 * Renders one guild-assist shop entry from a GuildAssistShopItem and its guild_assistDB row,
 * covering name, icon, prices, discount, bargain progress, remaining buys and invite state. Buying
 * opens a confirmation box, and only its confirm callback sends Lua message 984. Inviting sends
 * message 981 and starts a 30-second cooldown. The cooldown's end time is kept in PlayerPrefs
 * under the item number, so SetInviteBtn can restore the grey state and the countdown when the
 * entry is refreshed. canInvite, time and co are shared by InviteClick, SetInviteBtn and the
 * countdown coroutine.
 */
using GameActivity2;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class guildShopItemData : MonoBehaviour
{
    #region UI组件
    public UILabel canBuy_lbl;
    public GameObject none_go;
    public UILabel name_lbl;
    public Transform item_tf;
    public UILabel oldPrice_lbl;
    public UISprite oldType_spr;
    public UILabel desp_lbl;
    public UILabel num_lbl;
    public UISprite bar_spr;
    public UIButton buy_btn;
    public UILabel newPrice_lbl;
    public UISprite newType_spr;
    public UIButton invite_btn;
    public UILabel discound_lbl;

    #endregion
    /// <summary>
    /// Set by SetData; the click handlers read it, so SetData must run first.
    /// </summary>
    GuildAssistShopItem info;
    guild_assistDB DB;
    bool canInvite = true;
    /// <summary>
    /// Doubles as the PlayerPrefs key for the invite cooldown; it is "?" when SetData receives
    /// null.
    /// </summary>
    string itemId = "";
    /// <summary>
    /// Seconds of cooldown left, decremented by refreshInviteTime.
    /// </summary>
    int time;
    /// <summary>
    /// Handle to the running countdown, so a new one can stop the old one first.
    /// </summary>
    Coroutine co;
    int newPrice;

    public void BuyClick()
    {
        if (info.remainBuyNum > 0)
        {
            TipParam tp = new TipParam();
            tp.Title = Global.GetTip("A_U_G_P_L_10119");
            tp.Text = Global.GetTip("TIP_MARRY_BUY_RING_ITEM", Global.GetTip("VIP_TYPE", newPrice_lbl.text), name_lbl.text);
            // The buy request goes out only if the player confirms the box.
            tp.RCallBack = () =>
              {
                  c_s_guildAssist_buy csm = new c_s_guildAssist_buy();
                  csm.itemNo = info.itemNo;
                  Global.SendLuaMsg("GameActivity", 984, csm);
              };
            MsgDispatch.SendMsg(EGameMsgID.ItemTipMessageBox, tp);
        }
        else
        {
            Global.Alert(Global.GetTip("GUILDHELP_NOBUYNUM"));
        }
    }

    public void InviteClick()
    {
        if (!canInvite)
        {
            Global.Alert(Global.GetTip("HelpBtnTip"));
            return;
        }
        // Cleared before the request is sent, so a fast second click gets the alert instead of a
        // second invite.
        canInvite = false;
        SetInviteBtnTime();
    }



    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetData(object param)
    {
        // With a null param nothing is refreshed and the UI keeps its old content.
        itemId = "?";
        if (param != null)
        {
            info = param as GuildAssistShopItem;
            itemId = info.itemNo.ToString();
            DB = JsonDB.Get_guild_assistDB(info.itemNo);
            RefreshInfo();
        }
    }


    void RefreshBar(int num)
    {
        // max is a float so num / max divides as floats, e.g. max 5 and num 2 give fill 0.4 and
        // "2/5". A num of 7 is clamped to a full bar and "5/5".
        float max = DB._bargain_num;
        if (num >= max)
        {
            bar_spr.fillAmount = 1f;
            num_lbl.text = StringHelper.BuildString(max, "/", max);
        }
        else
        {
            var a = num / max;
            bar_spr.fillAmount = a;
            num_lbl.text = StringHelper.BuildString(num, "/", max);
        }
        // Remaining purchases show red when none are left and green otherwise, e.g.
        // "[00FF00]2[-]/3".
        if(info.remainBuyNum <= 0)
        {
            canBuy_lbl.text = "[FF0000]" + info.remainBuyNum + "[-]/" + DB._buy_num;
        }
        else
        {
            canBuy_lbl.text = "[00FF00]" + info.remainBuyNum + "[-]/" + DB._buy_num;
        }

    }

    void SetInviteBtnTime()
    {
        c_s_guildAssist_invite csm = new c_s_guildAssist_invite();
        csm.itemNo = info.itemNo;
        Global.SendLuaMsg("GameActivity", 981, csm);
        var curT = DateTime.Now;
        // The end time is stored as text so it survives the entry being rebuilt.
        var endT = curT.AddSeconds(30);
        var tStr = endT.ToString("yyyy-MM-dd HH:mm:ss");
        PlayerPrefs.SetString(itemId, tStr);
        SetInviteBtn();
    }

    void SetInviteBtn()
    {
        if (PlayerPrefs.HasKey(itemId))
        {
            var endT = Convert.ToDateTime(PlayerPrefs.GetString(itemId));
            var curT = DateTime.Now;
            // t is negative while the cooldown runs; an end 30 s ahead gives t = -30, so time
            // becomes 30.
            var t = curT.Subtract(endT);
            canInvite = t.TotalSeconds > 0;
            if (!canInvite)
            {
                Global.SetGrey(invite_btn.GetComponent<UISprite>(), true);

                time = -(int)(t.TotalSeconds);
                LoggerHelper.Debug("------->" + time);
                // Stops the previous countdown so two coroutines never decrement time together.
                if(co != null)
                {
                    StopCoroutine(co);
                }
                co = StartCoroutine(refreshInviteTime());
            }
            else
            {
                Global.SetGrey(invite_btn.GetComponent<UISprite>(), false);
            }

        }
    }

    IEnumerator refreshInviteTime()
    {
        // Waits one second per step until time reaches 0, then ungreys the button, re-enables
        // invites and deletes the key so later refreshes see no cooldown.
        while (!canInvite)
        {
            if (time > 0)
            {
                yield return WaitForSecondsCache.WaitForSeconds_1;
                --time;
            }
            else
            {
                Debug.Log("------>"+time);
                Global.SetGrey(invite_btn.GetComponent<UISprite>(), false);
                canInvite = true;
                PlayerPrefs.DeleteKey(itemId);
                break;
            }
        }
    }

    void RefreshInfo()
    {
        name_lbl.text = DB._name;
        CreatItem();
        SetBtn();
        RefreshBar(info.bargainNum);
        SetInviteBtn();
    }

    void SetBtn()
    {
        float basePrice = DB._old_price;
        // bargainNum counts from 1, so step n reads bargain_price[n-1]; step 0 shows the original
        // price.
        if(info.bargainNum == 0)
        {
            newPrice_lbl.text = DB._old_price.ToString();
        }
        else
        {
            newPrice_lbl.text = DB._bargain_price[info.bargainNum - 1]._value.ToString();
        }
        float zhePrice = DB._bargain_price[DB._bargain_num - 1]._value;
        oldPrice_lbl.text = DB._old_price.ToString();
        // The discount is the final tier price over the original price, in tenths, rounded; 68
        // over 100 gives 6.8 and then 7.
        double dis = Math.Round((zhePrice / basePrice * 10), 0);
        discound_lbl.text = Global.GetTip("WishingTree_p_4", dis);
        // The buy button set here is overridden two lines below by the remaining-purchase check.
        if (info.bargainNum < DB._bargain_num)
        {
            GameObjectExpand.AFShow(buy_btn.gameObject);
            GameObjectExpand.AFHide(discound_lbl.gameObject);
            desp_lbl.text = Global.GetTip("GUILD_HELP_DESP",(dis));
        }
        else
        {
            desp_lbl.text = Global.GetTip("GUILD_HELP_DESP2");
            GameObjectExpand.AFShow(discound_lbl.gameObject);
        }
        buy_btn.gameObject.SetActive(info.remainBuyNum > 0);
        none_go.SetActive(info.remainBuyNum <= 0);
        // Invite is offered only while bargaining is unfinished and purchases remain.
        invite_btn.gameObject.SetActive(info.bargainNum < DB._bargain_num && !none_go.activeSelf);
    }

    void CreatItem()
    {
        // Clears the previous icon before creating the new one so icons do not accumulate.
        if (item_tf.childCount > 0)
        {
            NGUITools.DestroyChildren(item_tf);
        }
        UtilItemParam iNUP = new UtilItemParam();
        iNUP.mParent = item_tf;
        iNUP.mTypeID = DB._item_id;
        Global.uiMsgReceive.CreatPubItem(iNUP);      //创建物品信息
    }
}
