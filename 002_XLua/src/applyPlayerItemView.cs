/*
 * Shows one guild join applicant as a list row and lets the viewer approve or reject them. Awake
 * caches the local player's guild name and title and wires both buttons. SetInfo stores the
 * applicant and fills the labels and job icon, so it must run before either button is clicked.
 * Each click first checks the cached title against its GuildTitleDB row. It then sends a title
 * change for the applicant and asks the client to re-list guild members so the lists refresh.
 */
using UnityEngine;
using AllaNor;
using UnityEngine.UI;
using DataLibrary;
using guildpack;
using InterMsg;
using XLua;

public class applyPlayerItemView : MonoBehaviour
{
    string mUnionName;
    int mGuildTitle;

    public UISprite bg_spr;
    public GameObject sure_go;
    public GameObject refuse_go;

    public UILabel power_lbl;//战力

    public UISprite icon_spr;//小头像
    public UILabel lv_lbl;//等级
    public UILabel name_lbl;//名字

    GuildMember info;
    long mRoleId;
    [DoNotGen]
    private void SetUI()
    {
        SetLv();
        SetJobIcon();
        SetName();
        SetPower();
    }
    public void SetBg(int index)
    {
        // Alternating row shading: even indexes get a nearly transparent background (0.02) and odd
        // ones full opacity; e.g. index 4 gives 0.02, index 7 gives 1, and a negative odd index
        // such as -1 also lands in the else branch because -1 % 2 is -1.
        if (index % 2 == 0)
        {
            bg_spr.alpha = 0.02f;
        }
        else
        {
            bg_spr.alpha = 1;
        }
    }
    void SetPower()
    {
        power_lbl.text = info.mPower.ToString();
    }
    void SetName()
    {
        name_lbl.text = info.mShortName;
    }
    void SetLv()
    {
        lv_lbl.text = info.mLevel.ToString();
    }
    void SetJobIcon()
    {
        icon_spr.spriteName = GetJobSprName();
    }
    string GetJobSprName()
    {
        // Maps job codes 100 to 105 to sprite names; a null info or any other code falls through
        // to an empty sprite name.
        if (info != null)
        {
            switch (info.mJob)
            {
                //新增的职业需要改这里
                case 100:
                    return "img_xm_gun1";//枪客
                case 101:
                    return "img_xm_jian1";//剑客
                case 102:
                    return "img_xm_gong1";//弓客
                case 103:
                    return "img_xm_qin1";//琴侠			
                case 104:
                    return "img_zhiye1";
                case 105:
                    return "img_zhiye2";
            }
        }
        return "";
    }
    public long GetRoleId()
    {
        return mRoleId;
    }
    public void SetInfo(GuildMember member)
    {
        // The member must be non-null, since mRoldId is read from it right away and SetUI
        // dereferences it again.
        info = member;
        mRoleId = info.mRoldId;
        SetUI();
    }
    private bool hasPermission()
    {
        // The title comes from the value cached in Awake, so a title change after this row was
        // created is not seen here; a missing row alerts and denies.
        GuildTitleDB db = JsonDB.Get_GuildTitleDB(mGuildTitle);
        if (db == null)
        {
            Global.Alert(Global.GetTip("mT_L_11047"), false);
            return false;
        }
        // Only the exact value 1 grants approval rights; any other value denies.
        if (db._canApprovalJoin == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    void Pass_Click()
    {
        if (hasPermission())
        {
            // Approval sends the applicant's role id as a string with arguments 1 and 201, then
            // requests member lists 100 and 101 so both views reload.
            ModelManager.Instance.Get<GuildSystemViewData>().Send_ChangeTitle(info.mRoldId.ToString(), 1, 201);
            //直接刷新界面
            Global.mInterClient.ListGuildMember(mUnionName, 100);
            Global.mInterClient.ListGuildMember(mUnionName, 101);
        }
        else
        {
            if (Global.mInterClient)
            {
                Global.Alert(Global.GetTip("mT_L_11047"), false);
            }
        }
    }
    void Refuse_Click()
    {
        if (hasPermission())
        {
            // Rejection sends arguments 0 and 0 and re-requests only list 100.
            ModelManager.Instance.Get<GuildSystemViewData>().Send_ChangeTitle(info.mRoldId.ToString(), 0, 0);
            //直接刷新界面
            Global.mInterClient.ListGuildMember(mUnionName, 100);
        }
        else
        {
            if (Global.mInterClient)
            {
                Global.Alert(Global.GetTip("mT_L_11047"), false);
            }
        }
    }

    void Awake()
    {
        // Read once here and reused by every click on this row.
        mUnionName = Global.mInterClient.mMainCharacter.mGuildName;
        mGuildTitle = Global.mInterClient.mMainCharacter.mGuildTitle;
        AddUIListeners();
    }
    void AddUIListeners()
    {
        UIEventListener.Get(sure_go).onClick = SureClick;//通过
        UIEventListener.Get(refuse_go).onClick = RefuseClick;//拒绝 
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
    /// 通过
    /// </summary>
    /// <param name="go"></param>
    public void SureClick(GameObject go)
    {
        Pass_Click();
        PlaySound();
    }
    /// <summary>
    /// 拒绝
    /// </summary>
    /// <param name="go"></param>
    public void RefuseClick(GameObject go)
    {
        Refuse_Click();
        PlaySound();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
