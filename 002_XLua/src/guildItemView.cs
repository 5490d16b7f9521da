/*
 * Shows one guild in the guild list, with its name, badge, member count, join requirement and
 * level icon, plus a join button. SetInfo stores the InterGuild and fills every label. It then
 * sets the join button from GuildSystemViewData's pending-request check for this guild name. A
 * join click cancels a pending application or submits a new one, and a player who already holds a
 * guild title is refused. A background click broadcasts "Guild_SelectGuildItem" with this row, so
 * listeners can read GetInfo and GetDB.
 */
using UnityEngine;
using AllaNor;
using UnityEngine.UI;
using DataLibrary;
using guildpack;
using InterMsg;
using XLua;

public class guildItemView : MonoBehaviour
{
    string mName = "";
    InterMsg.InterGuild Info;
    Guild_levelDB DB;

    string DeputyLeaderName = "";

    public GameObject bg_go;

    public UILabel join_lbl;//按钮文本
    //======显示内容=============
    public UILabel lv_lbl;//等级

    public UILabel num_lbl;//人数

    public UILabel name_lbl;//名字
    //上面是顶部
    //下面文本
    public GameObject join_go;//加入按钮
    public UILabel tip_lbl;//徽章
    public UISprite icon_spr;//图标
    public UISprite bg_spr;//背景
    [DoNotGen]
    public void SetBtnChange()
    {
        bool isReq = ModelManager.Instance.Get<GuildSystemViewData>().IsReqing(mName);
        Global.SetGreyRecursively(join_go, isReq);
        if (isReq)
        {
            join_lbl.text = Global.GetTip("U_L_L_11104");
        }
        else
        {
            join_lbl.text = Global.GetTip("P&G_I&1");
        }
    }
    /// <summary>
    /// 副会长名字
    /// </summary>
    void SetDeputyLeaderName()
    {
       
    }
    public string GetDeputyLeaderName()
    {
        return DeputyLeaderName;
    }
    public void SetInfo(InterGuild info)
    {
        Info = info;
        mName = info.mName;
        name_lbl.text = StringHelper.GetShortName(info.mName);
        tip_lbl.text = info.mGuildFlag;
        // Member count is shown as tip text, a full-width colon, then current/max, e.g. "…：12/30".
        num_lbl.text = Global.GetTip("u_30") + "：" + info.mMemberNumber + "/" + info.Member_Max;
        // guild_set 0 shows the required level in orange; any other value shows the G_J_T tip in
        // red.
        if (info.guild_set == 0)
        {
            lv_lbl.text = (ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("P&N_I_T&2", Global.GetTip("P&B_P_I&1", info.needLevel)), UtilUIColor.Orange));
        }
        else
        {
            lv_lbl.text = (ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("G_J_T"), UtilUIColor.Red));
        }
        DB = JsonDB.Get_Guild_levelDB(info.mLevel);
        // When no level row exists the icon is left as it was, so a reused row keeps its previous
        // sprite.
        if (DB != null)
        {
            icon_spr.spriteName = DB._flag;
            icon_spr.gameObject.AFShow();
        }
        SetBtnChange();
        SetDeputyLeaderName();
    }
    public InterGuild GetInfo()
    {
        return Info;
    }
    public Guild_levelDB GetDB()
    {
        return DB;
    }
    
    private bool hasUnion()
    {
        // Without a client or main character the player is treated as guildless.
        if (!Global.mInterClient || Global.mInterClient.mMainCharacter == null)
        {
            return false;
        }

        // Counts as being in a guild only with a non-empty guild name and a title from 201 to 213
        // inclusive; e.g. title 200 gives false.
        if (!string.IsNullOrEmpty(Global.mInterClient.mMainCharacter.mGuildName) && Global.mInterClient.mMainCharacter.mGuildTitle >= 201 && Global.mInterClient.mMainCharacter.mGuildTitle <= 213)
        {
            return true;
        }
        return false;
    }
    void Req_Click()
    {
        if (Global.mInterClient)
        {
            // The same button both cancels a pending application and applies, depending on the
            // current request state for this guild name.
            if (ModelManager.Instance.Get<GuildSystemViewData>().IsReqing(mName))
            {
                Global.mInterClient.UnapplyGuild(mName);
            }
            else
            {
                if (hasUnion())
                {
                    Global.Alert(Global.GetTip("U_L_L_11106"), false);
                }
                else
                {
                    Global.mInterClient.JoinGuild(mName, 0);
                }
            }
        }
    }

    void Awake()
    {
        // Replaces any inspector value with the UISprite on bg_go.
        bg_spr = bg_go.GetComponent<UISprite>();
        AddUIListeners();
    }
    void AddUIListeners()
    {
        UIEventListener.Get(join_go).onClick = JoinClick;//加入按钮
        UIEventListener.Get(bg_go).onClick = this.BgClick;//背景
    }

    /// <summary>
    /// 添加listener监听
    /// </summary>
    private void AddListeners()
    {

    }

    /// <summary>
    /// 移除listener监听
    /// </summary>
    private void RemoveListeners()
    {

    }
    /// <summary>
    /// 点击能移动
    /// </summary>
    public void ClickItem()
    {
        //发送选择SelectGuildItem 
        MsgDispatch.SendMsg("Guild_SelectGuildItem", this, false);
    }
    /// <summary>
    /// 点击背景
    /// </summary>
    /// <param name="go"></param>
    public void BgClick(GameObject go)
    {
        // Selection and join are separate targets: the background selects the row and the join
        // button only applies.
        ClickItem();
        PlaySound();
    }
    /// <summary>
    /// 一键加入按钮
    /// </summary>
    /// <param name="go"></param>
    public void JoinClick(GameObject go)
    {
        Req_Click();
        PlaySound();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
