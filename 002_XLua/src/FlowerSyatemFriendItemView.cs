/*
 * Shows one friend row in the flower-sending friend list and lets the player pick that friend.
 * SetData stores the member in a field and fills the name, level, head icon and, for some friends,
 * the intimacy label. It reads the role ID and friend entries from the main character's mFriends
 * dictionary. Start wires the icon click to IconBtnClick, which dispatches the stored member and
 * closes the open menus. IconClick builds the same member's details into a dictionary for the
 * player attribute view.
 */
using System.Collections.Generic;
using UnityEngine;

public class FlowerSyatemFriendItemView : MonoBehaviour
{
    public UISprite img_zjm_txd_spr;
    public UISprite img_zhiye6_spr;
    public GameObject icon_go;
    public UISprite headIcon_spr;
    public UILabel playerName_lbl;
    public UILabel haoYouDu_lbl;
    public UILabel level_lbl;

    /// <summary>
    /// Set by SetData and read by both click handlers; it stays null until SetData is called.
    /// </summary>
    LogicLibrary.FlowerMember member;

    void AddUIListeners()
    {
        UIEventListener.Get(icon_go).onClick = IconBtnClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    public LogicLibrary.FlowerMember Member
    {
        get
        {
            return member;
        }
    }

    void Start()
    {
        AddUIListeners();
    }

    public void SetData(LogicLibrary.FlowerMember member, UIScrollView uIScrollView)
    {
        this.member = member;
        // The member is stored before the null check, so after SetData(null) a click dispatches a
        // null member.
        if (member == null)
        {
            LoggerHelper.Debug("FlowerSyatemFriendItemView.SetData，member为空");
            return;
        }

        // The intimacy label is only written when the friend's title value is 100; other rows keep
        // whatever text the label already had.
        if (GetFriendStatus(StringExpand.AFToInt64(member.facade.strRoleID)) == 100)
        {
            int friend_intimacy = 0;
            System.Int32 loveValue = 0;

            object friendInfo;
            // If the role is not in mFriends, intimacy stays 0 and the label shows 0.
            if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue((System.Int64)StringExpand.AFToInt64(member.facade.strRoleID), out friendInfo))
            {
                Dictionary<object, object> info = friendInfo as Dictionary<object, object>;
                friend_intimacy = (int)info["intimacy"];
                loveValue = (int)info["loveValue"];
            }

            haoYouDu_lbl.text = Global.GetTip("FlowerSystem_Tip3", friend_intimacy.ToString());
        }
        playerName_lbl.text = StringHelper.GetShortName(member.facade.strRoleName);
        level_lbl.text = member.facade.nLevel.ToString();

        string bgName = Global.GetPlayerHeadIconBgName(member.facade.nHeadBgId);

        headIcon_spr.spriteName = Global.GetPlayerHeadIconName(member.facade.nHeadId, member.facade.nGender, member.facade.nJob, false);

        // Hands the parent scroll view to the row's drag component, so dragging the row scrolls
        // the list; it needs a UIDragScrollView on this object or a child.
        transform.GetComponentInChildren<UIDragScrollView>().scrollView = uIScrollView;
    }

    /// <summary>
    /// Returns the "title" value from the friend entry, or 0 when the role is not a friend.
    /// </summary>
    public int GetFriendStatus(System.Int64 roleID)
    {
        object friendInfo;
        if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue((System.Int64)roleID, out friendInfo))
        {
            return (int)(friendInfo as Dictionary<object, object>)["title"];
        }

        return 0;
    }

    public void IconBtnClick(GameObject go)
    {
        LoggerHelper.Debug("送花系统==选择送花好友");

        PlaySound();

        // The member is sent first, then the two close messages, so receivers get the selection
        // before the menus close.
        AllaNor.MsgDispatch.SendMsg("RefreshSelectFrientData", member);

        AllaNor.MsgDispatch.SendMsg("CloseXiaLaMenu");
        AllaNor.MsgDispatch.SendMsg("CloseChangeFriendPanel");
    }

    /// <summary>
    /// Does nothing when member is null. Title defaults to 0 for non-friends, and the other keys
    /// come straight from member.facade.
    /// </summary>
    public void IconClick()
    {
        if (member != null)
        {
            Dictionary<object, object> friendInfo = new Dictionary<object, object>();
            int title = 0;    
            object temp;
	        if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue((System.Int64)StringExpand.AFToInt64(member.facade.strRoleID), out temp))
            {
                title = (int)(temp as Dictionary<object, object>)["title"];
            }
            friendInfo.Add("title", title);
            friendInfo.Add("job",member.facade.nJob);
            friendInfo.Add("level",member.facade.nLevel);
            friendInfo.Add("name",member.facade.strRoleName);
            friendInfo.Add("ullRoleID",StringExpand.AFToInt64(member.facade.strRoleID));
            friendInfo.Add("headIconID",member.facade.nHeadId);
            friendInfo.Add("gender",member.facade.nGender);
            friendInfo.Add("head_bg_id",member.facade.nHeadBgId);
        
            UIMsgReceive.instance.ShowPlayerAttribute(friendInfo, null, null, true);
            
        }
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
