/*
 * Fills one team-slot card from a group member record. Init stores the panel reference and a
 * CopyTeamMember result. It then shows either the empty-slot object or the filled card, depending
 * on whether rollid is positive. For a filled slot it sets the name, power, job, head icon,
 * country, level, location, frame and captain marker. The frame comes from the sprite atlas when
 * the atlas holds the named sprite; otherwise it is loaded into a texture. ClickMember asks for
 * the member operation menu through a dispatched message when the card is not the local
 * character's.
 */
using UnityEngine;
using InterMsg;
using System.Collections.Generic;
using AllaNor;

public class MemberInfoView : MonoBehaviour
{
    public UITexture playerIcon_tex;
    public GameObject NoMemberItem;//没有人时
    public GameObject MemberItem;//有人的时候

    public GameObject AddMeberItem;
    public UILabel roleName_lbl;
    public UILabel powerNum_lbl;
    public UILabel roleJob_lbl;
    public UILabel site_lbl;
    public UISprite roleIcon_spr;
    public UISprite roleCountry_spr;
    public UILabel roleLevel_lbl;
    public UISprite captainIcon_spr;
    public UISprite roleIconBgSpr;
    public UITexture roleIconBgTex;

    /// <summary>
    /// Reassigned on each Init with the result of CopyTeamMember; ClickMember reads it.
    /// </summary>
    public InterGroupMember memberData = new InterGroupMember();
    public MyTeamPanelView panelData;

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void AddUIListeners()
    {

    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    public void Init(InterGroupMember inter, MyTeamPanelView panelData)
    {
        this.panelData = panelData;
        memberData = InterGroupMember.CopyTeamMember(inter);
        // A rollid of zero or less means an empty slot: only NoMemberItem is shown, and every
        // label below keeps its previous content.
        if (memberData.rollid <= 0)
        {
            GameObjectExpand.AFShow(NoMemberItem);
            GameObjectExpand.AFHide(MemberItem);
            return;
        }
        else
        {
            GameObjectExpand.AFHide(NoMemberItem);
            GameObjectExpand.AFShow(MemberItem);
        }
        roleName_lbl.text = StringHelper.GetShortName(memberData.name);
        // Text is the looked-up tip prefix followed by the compat number.
        powerNum_lbl.text = Global.GetTip("P&X_K_D_P&4") + memberData.compat.ToString();
        roleJob_lbl.text = Global.GetTip("R_M_P_2") + StringHelper.GetRoleJobName(memberData.job);
        roleIcon_spr.spriteName = Global.GetPlayerHeadIconName(memberData.headIconID, memberData.sex, memberData.job, false);
        roleCountry_spr.spriteName = Global.SetCardNationIcon(memberData.country);
        roleLevel_lbl.text = memberData.level.ToString();
        // An empty location string hides the label instead of showing blank text.
        string str = GetRoleSite(memberData.site);
        if (string.IsNullOrEmpty(str))
        {
            GameObjectExpand.AFHide(site_lbl.gameObject);
        }
        else 
        {
            GameObjectExpand.AFShow(site_lbl.gameObject);
            site_lbl.text = str;
        }

        string headIconBgName = Global.GetPlayerHeadIconBgName(memberData.frameID);
        // The sprite path runs only when an atlas is set and holds the named sprite. Otherwise the
        // texture path runs, and if roleIconBgTex is null too, neither branch changes the frame.
        if (roleIconBgSpr.atlas != null && roleIconBgSpr.atlas.GetSprite(headIconBgName) != null)
        {
            //sprite头像框
            roleIconBgSpr.spriteName = headIconBgName;
            GameObjectExpand.AFShow(roleIconBgSpr.gameObject);
            if (roleIconBgTex != null)
            {
                GameObjectExpand.AFHide(roleIconBgTex.gameObject);
            }
        }
        else if (roleIconBgTex != null)
        {
            //UITexture方式
            UITextureParam uiTextureParam = new UITextureParam(roleIconBgTex.gameObject);
            // The texture path is data_GoodIconPath followed directly by the frame name.
            uiTextureParam.texturePath = AssetsManager.data_GoodIconPath + headIconBgName;
            uiTextureParam.texture = roleIconBgTex;
            UITextureManager.Instance.LoadTexture(uiTextureParam, true);

            GameObjectExpand.AFHide(roleIconBgSpr.gameObject);
            GameObjectExpand.AFShow(roleIconBgTex.gameObject);
        }

        // A type of 1 shows the captain marker; any other value hides it.
        if (memberData.type == 1)
        {
            GameObjectExpand.AFShow(captainIcon_spr.gameObject);
        }
        else
            GameObjectExpand.AFHide(captainIcon_spr.gameObject);
    }


    public string GetRoleSite(string _str)
    {
        string str = "";
        // The input must split on '#' into exactly two parts, and the first part is looked up in
        // mapinfoDBDict. "a#b" looks up "a", while "a" or "a#b#c" return "". A found map gives
        // "country-map" when its country is in country_baseDBDict, and just the map name
        // otherwise.
        string[] strArray = _str.Split('#');
        if (strArray.Length == 2)
        {
            if (JsonDB.mapinfoDBDict.ContainsKey(strArray[0]))
            {
                mapinfoDB mapinfo = JsonDB.mapinfoDBDict[strArray[0]];
                str = mapinfo._mapname;
                if (JsonDB.country_baseDBDict.ContainsKey(mapinfo._county)) str = JsonDB.Get_country_baseDB(mapinfo._county)._name + "-" + str;
            }
        }

        return str;
    }

    /// <summary>
    /// 获取国家图标
    /// </summary>
    /// <param name="_num"></param>
    /// <returns></returns>
    public string GetRoleContryIcon(int _num)
    {
        // Values 1 to 4 map to fixed sprite names; any other number returns an empty string.
        switch (_num)
        {
            case 1:
                return "img_weiicon";
            case 2:
                return "img_shuicon";
            case 3:
                return "img_wuicon";
            case 4:
                return "img_mangicon";
        }
        return "";
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 点击添加队员
    /// </summary>
    public void ClickAddMemberBtn()
    {
        UIManager.GetInstance().Open("teaminvitorpanel");
    }

    /// <summary>
    /// 玩家tiem的操作菜单
    /// </summary>
    public void ClickMember()
    {
        if (memberData != null)
        {
            string name = "";
            // The local name stays empty when the client or its main character is missing.
            if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null) name = Global.mInterClient.mMainCharacter.mName;
            // Comparison is by name. A card showing the local character's name sends nothing; any
            // other card sends a dictionary with type 1 and the member record.
            if (memberData.name != name)
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("type", 1);
                dic.Add("info", memberData);
                MsgDispatch.SendMsg("TeamMemberOperate_Show", dic, false);
            }
        }
    }
}
