/*
 * Shows one pending friend request and lets the player accept it. GetData fills the labels and
 * head frame from a PlayerFacadeInfo and keeps the owning FriendApplyPanelView. Accepting sends
 * the request to the server, removes the applicant from the shared pending-request dictionary in
 * UIMsgReceive and asks the panel to remove this row.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

[Hotfix]
public class FriendApplyItemView : MonoBehaviour
{
    public UITexture headKuang_tex;
    public UISprite headKuang_spr;
    public UILabel power_lbl;
    public UILabel level_lbl;
    public UISprite headIcon_spr;
    public UILabel playerName_lbl;
    public GameObject addLoge_go;
    public GameObject mPubPowerPrefab;

    [HideInInspector]
    public string thisName;
    /// <summary>
    /// Parsed from info.strRoleID in GetData; its ToString form is used as the server target and as
    /// the pending-dictionary key.
    /// </summary>
    public long ullRoleID;//角色ID

    FriendApplyPanelView mTarget;

    PubPowerData mPubPowerData;

    void AddUIListeners()
    {
        UIEventListener.Get(addLoge_go).onClick = AddLogeClick;
    }
    void AddListeners()
    {
    }
    void RemoveListeners()
    {
    }
    void Start()
    {
        AddUIListeners();
    }
    public void GetData(CommonSpace.PlayerFacadeInfo info, FriendApplyPanelView target)
    {
        mTarget = target;
        ullRoleID = AFUtil.ParseInt64(info.strRoleID);
        thisName = info.strRoleName;
        playerName_lbl.text = StringHelper.GetShortName(thisName);
        level_lbl.text = Global.GetTotalLevelString(info.nLevel);
        power_lbl.text = StringHelper.GetShortNum(info.nCE);
        headIcon_spr.spriteName = Global.GetPlayerHeadIconName(info.nHeadId, info.nGender, info.nJob);
        // The background id is turned into a name that SettingHeadKuangIcon looks up first as an
        // atlas sprite and then as a texture.
        SettingHeadKuangIcon(Global.GetPlayerHeadIconBgName(info.nHeadBgId));
    }
    public void AddFriend()
    {
        FriendProto.C_S_HandleRequest info = new FriendProto.C_S_HandleRequest();
        info.strTargetRoleID = ullRoleID.ToString();
        // Sent to the FriendSystem handler with talk id 100, nAgree 1 and nOneKey 0; the alert
        // shows right away, without waiting for a server reply.
        info.nAgree = 1;
        info.nOneKey = 0;
        Global.SendLuaMsg<FriendProto.C_S_HandleRequest>("FriendSystem", 100, info);
        Global.Alert(Global.GetTip("F_A_I_D_11603"));
        if (UIMsgReceive.instance.mAllReqFriendInfoDic.ContainsKey(ullRoleID.ToString()))
        {
            UIMsgReceive.instance.mAllReqFriendInfoDic.Remove(ullRoleID.ToString());
        }

        // mTarget is only set in GetData, so GetData must run before AddFriend.
        mTarget.DestroyFriendApply(this, thisName);
    }
    //设置角色头像边框
    //nameIcon 名字
    private void SettingHeadKuangIcon(string nameIcon = "")
    {
        string tmp_nameIcon = nameIcon;
        // An atlas sprite with this name wins and hides the texture; otherwise the texture is
        // loaded from the good-icon path plus the name. With no atlas match and no texture object,
        // nothing changes.
        if (headKuang_spr.atlas != null && headKuang_spr.atlas.GetSprite(tmp_nameIcon) != null)
        {
            headKuang_spr.spriteName = tmp_nameIcon;
            GameObjectExpand.AFShow(headKuang_spr.gameObject);
            if (headKuang_tex != null)
            {
                headKuang_tex.gameObject.AFHide();
            }
        }
        else if (headKuang_tex != null)
        {
            UITextureParam task = new UITextureParam(headKuang_tex.gameObject);
            task.texturePath = AssetsManager.data_GoodIconPath + tmp_nameIcon;
            task.texture = headKuang_tex;
            UITextureManager.Instance.LoadTexture(task);
            GameObjectExpand.AFHide(headKuang_spr.gameObject);
            GameObjectExpand.AFShow(headKuang_tex.gameObject);
        }
    }
    //添加为好友
    public void AddLogeClick(GameObject go)
    {
        this.PlaySound();
        AddFriend();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
