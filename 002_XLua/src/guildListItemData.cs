/*
 * Fills one list row for an assist entry. SetData stores the entry and the caller's help count,
 * looks up the row's config record by item number, and redraws the name, old price, item icon and
 * progress bar. HelpClick sends a bargain request carrying the entry's id while the stored count
 * is above zero, and otherwise shows a tip.
 */
using UnityEngine;
using AllaNor;

public class guildListItemData : MonoBehaviour
{
    public UILabel name_lbl;
    public Transform item_tf;
    public UILabel oldPrice_lbl;
    public UISprite oldType_spr;
    public UILabel desp_lbl;
    public UILabel num_lbl;
    public UISprite bar_spr;
    public UIButton help_btn;
    public UILabel btn_lbl;

    GameActivity2.AssistData info;
    guild_assistDB DB;
    int canHelp;    

    #region

    public void HelpClick()
    {
        if (canHelp > 0)
        {
            GameActivity2.c_s_guildAssist_bargain request = new GameActivity2.c_s_guildAssist_bargain();
            request.id = info.id;           
            Global.SendLuaMsg<GameActivity2.c_s_guildAssist_bargain>("GameActivity", 983, request);
        }
        else
        {
            Global.Alert(Global.GetTip("ON_HELPNUM"));
        }
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetData(object param,int canNum)
    {
        // A null param leaves the row and its stored state unchanged.
        if(param != null)
        {
            info = param as GameActivity2.AssistData;
            canHelp = canNum;
            DB = JsonDB.Get_guild_assistDB( info.itemNo);
            RefreshInfo();
        }
       
    }

    void CreatItem()
    {
        // Removes old icons before creating a new one, so repeated refreshes do not stack items
        // under item_tf.
        if(item_tf.childCount > 0)
        {
            NGUITools.DestroyChildren(item_tf);
        }        
        UtilItemParam param = new UtilItemParam();
        param.mParent = item_tf;
        param.mTypeID = DB._item_id;
        Global.uiMsgReceive.CreatPubItem(param);
    }

    void RefreshInfo()
    {
        oldPrice_lbl.text = DB._old_price+"";
        name_lbl.text = StringHelper.GetShortName(info.roleName);
        CreatItem();
        RefreshBar(info.bargainNum);
    }

    void SetBtn()
    {

    }

    void RefreshBar(int num)
    {       
        // Takes the cap from the config record's bargain count. For example, 3 of 10 gives a fill
        // of 0.3 and the text "3/10", while 12 of 10 is clamped to a full bar and "10/10".
        float max = DB._bargain_num;
        if (num >= max)
        {
            bar_spr.fillAmount = 1f;
            num_lbl.text = StringHelper.BuildString(max, "/", max);
        }
        else
        {
            float value = (float)num / max;
            bar_spr.fillAmount = value;
            num_lbl.text = StringHelper.BuildString(num, "/", max);
        }
    }
    #endregion

}
