/*
 * Fills a character attribute popup with the main character's data and handles the popup's
 * buttons. Init reads the gender-change price from global config, then SetInfo reads everything
 * from Global.mInterClient.mMainCharacter: SetAttribute_Job fills the job, ID, level, realm, vein,
 * power, title, sex, guild and mate labels; SetAttibute_Fight hands off to SetSort, which adds one
 * attribute row per visible table entry; nation and PK value come last. Click handlers open other
 * panels, show a help entry or raise confirm windows through MsgDispatch. The gender change goes
 * through two steps: a confirm window showing the price, whose callback either checks the balance
 * and sends a server message or raises a second confirm window.
 */
using InterMsg;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class AttributePupUpPanelData : CustomBehavior
{
    //UI引用
    public Transform attri_tf;//属性显示Table
    public GameObject attributeItem_pref;//属性预设体 
    public GameObject arrow_go;//切换界面按钮
    public GameObject close_go;//关闭按钮
    public GameObject nation_go;//国家按钮
    public GameObject help_go;//战力按钮
    public GameObject job_go;
    public GameObject sex_go;
    public GameObject title_go;

    public UIScrollView attrv_sv;

    public UIButton close_btn;
    public UIButton nation_btn;
    public UIButton help_btn;
    public UIButton job_btn;
    public UIButton sex_btn;
    public UIButton title_btn;

    public UILabel meridians_lbl;//经脉
    public UILabel boundry_lbl;//境界
    public UILabel marry_lbl;//伴侣
    public UILabel guild_lbl;//仙盟
    public UILabel nation_lbl;//国家
    public UILabel pkNum_lbl;//善恶值
    public UILabel sex_lbl;//性别
    public UILabel title_lbl;//称号
    public UILabel power_lbl;//战力
    public UILabel lv_lbl;//等级
    public UILabel id_lbl;//角色ID
    public UILabel job_lbl;//职业

    /// <summary>
    /// Attribute table entries reordered by their _sort field; SetSort replaces the whole
    /// dictionary each time it runs.
    /// </summary>
    private Dictionary<int, character_attributeDB> attriDic = new Dictionary<int, character_attributeDB>();
    /// <summary>
    /// Gender-change price parsed in Init; it stays 0 when the config value is empty.
    /// </summary>
    private int needPrice;

    #region 点击事件

    /// <summary>
    /// 属性界面关闭
    /// </summary>
    public void CloseClick()
    {
        // Broadcasts false on this message before the panel is closed by its registered name.
        MsgDispatch.SendMsg("PubPlayerShow_HideShowModel", false);
        UIManager.GetInstance().Close("attributepupuppanel");
    }

    /// <summary>
    /// 点击当前国家
    /// </summary>
    public void NationClick()
    {
        UIManager.GetInstance().Open("switchnationpanel");
    }
    /// <summary>
    /// 战力提示界面
    /// </summary>
    public void HelpClick()
    {
        Global.ShowHelp(208);
    }
    /// <summary>
    /// 职业切换界面
    /// </summary>
    public void JobClick()
    {
        UIManager.GetInstance().Open("switchjobpanel");
    }
    /// <summary>
    /// 性别修改
    /// </summary>
    public void SexClick()
    {
        // The confirm window shows the price as needPrice next to icon "19008", plus an extra tip
        // coloured orange.
        TipParam param = new TipParam();
        param.Title = Global.GetTip("C_S_TITLE");
        param.Text = Global.GetTip("C_S_CONTENT");
        param.Width = 642;
        param.Height = 392;
        param.otherTip = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("CHANGESEX_OTHER_TIP"), UtilUIColor.Orange);
        param.otherIconName = "19008";
        param.otherNum = needPrice;
        param.RCallBack = delegate
        {
            // Either balance on its own must cover the whole price, because the two are not added
            // together. Example: needPrice 100, mDiamond 60, mDiamondBind 50 fails both checks and
            // goes to the second window.
            if (Global.mInterClient.mMainCharacter.mDiamond >= needPrice
                || Global.mInterClient.mMainCharacter.mDiamondBind >= needPrice)
            {
                SendMsgChangeSex();
            }
            else
            {
                // Reassigns the captured param with a fresh window whose confirm button opens
                // system 1108 with argument 2.
                param = new TipParam();
                param.Text = Global.GetTip("TIP_HEADICONBUY_NOTENUTH1");
                param.RCallBack = delegate { SystemOpenUtil.OpenPanel(1108, 2); };
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
            }
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
    }
    /// <summary>
    /// 点击称号
    /// </summary>
    public void TitleClick()
    {
        SystemOpenUtil.OpenPanel(1061);
    }
    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    /// <summary>
    /// 初始化
    /// </summary> 
    public override void Init(object param)
    {
        // The config value is split on ';' and only the first segment is used as the price, so
        // "200;x" gives 200. int.Parse throws if that segment is not an integer.
        string cost = Global.GetGlobalConfig("change_gender_param");
        if (!string.IsNullOrEmpty(cost))
        {
            string[] arr = cost.Split(';');
            needPrice = int.Parse(arr[0]);
        }
        SetInfo();
    }

    #region 方法

    /// <summary>
    /// 发送消息至服务器修改性别
    /// </summary>
    private void SendMsgChangeSex()
    {
        // Sends the request through LuaMsg with module "misc", id 113 and an empty payload; no
        // reply is handled here.
        Global.mInterClient.LuaMsg("misc", 113, "");
    }


    /// <summary>
    /// 在UI中显示所有的信息
    /// </summary>
    private void SetInfo()
    {
        // Fills the labels in this order: job and profile labels, then attribute rows, then
        // nation, then PK value.
        InterCharacter player = Global.mInterClient.mMainCharacter;
        SetAttribute_Job(player);
        SetAttibute_Fight(player);
        // The nation name comes from the country table, looked up by mNation.
        SetNation(JsonDB.Get_country_baseDB(player.mNation)._name);
        SetPk(player.mPKValue);
    }

    /// <summary>
    /// 职业等级属性相关
    /// </summary>
    /// <param name="character"></param>
    private void SetAttribute_Job(InterCharacter character)
    {
        job_lbl.text = StringHelper.GetRoleJobName(character.mJob);
        id_lbl.text = character.roleID.ToString();
        //根据重生等级进行刷新
        string jobText = Global.GetTip("A_H_11412", Global.GetRebornLevel(character.mLevel));

        lv_lbl.text = character.mLevel.ToString();

        // A realm of 0 or below shows tip A_H_11413, the same text used when there is no mate,
        // guild or title.
        if (character.mRealm > 0)
        {
            realmDB realm = JsonDB.Get_realmDB(character.mRealm);
            SetBoundry(realm._big_realm_name);
        }
        else
        {
            SetBoundry(Global.GetTip("A_H_11413"));
        }
        // The vein level is formatted through the VEIN_LV tip, with an empty first argument and
        // mVein second.
        meridians_lbl.text = Global.GetTip("VEIN_LV", "", character.mVein);
        power_lbl.text = character.mAllce.ToString();

        
        // Only the first entry of mUsedTitles is shown.
        SetTitle(Global.mInterClient.mMainCharacter.mUsedTitles[0]);
        sex_lbl.text = Global.GetSexString(character.mGender);
        SetGuild(character.mGuildName);
        SetMate(character.mCoupleName);
    }
    /// <summary>
    /// 配偶设置
    /// </summary>
    /// <param name="name"></param>
    private void SetMate(string name)
    {
        // A null or empty name falls back to tip A_H_11413; any other name is shortened by
        // GetShortName.
        if (string.IsNullOrEmpty(name))
        {
            marry_lbl.text = Global.GetTip("A_H_11413");
        }
        else
        {
            marry_lbl.text = StringHelper.GetShortName(name);
        }
    }

    /// <summary>
    /// 仙盟设置
    /// </summary>
    /// <param name="name"></param>
    private void SetGuild(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            guild_lbl.text = Global.GetTip("A_H_11413");
        }
        else
        {
            guild_lbl.text = StringHelper.GetShortName(name);
        }
    }
    /// <summary>
    /// 称号设置
    /// </summary>
    /// <param name="titleID"></param>
    private void SetTitle(int titleID)
    {
        // An ID with no title table entry (a null lookup) falls back to tip A_H_11413.
        titleDB tt = JsonDB.Get_titleDB(titleID);
        if (tt == null)
        {
            title_lbl.text = Global.GetTip("A_H_11413");
        }
        else
        {
            title_lbl.text = tt._t_title;
        }
    }
    /// <summary>
    /// 善恶值设置
    /// </summary>
    /// <param name="num"></param>
    private void SetPk(long num)
    {
        pkNum_lbl.text = num + "";
    }
    /// <summary>
    /// 国家设置
    /// </summary>
    /// <param name="name"></param>
    private void SetNation(string name)
    {
        nation_lbl.text = name;
    }
    /// <summary>
    /// 境界设置
    /// </summary>
    /// <param name="num"></param>
    private void SetBoundry(string num)
    {
        boundry_lbl.text = num;
    }
    /// <summary>
    /// 经脉设置
    /// </summary>
    /// <param name="num"></param>
    private void SetMeridian(int num)
    {
        meridians_lbl.text = "999999999999";
    }

    /// <summary>
    /// 属性值排序
    /// </summary>
    private void SetSort()
    {
        // Makes sure attribute IDs 2 and 3 produce one combined row: whichever comes first in sort
        // order builds it, and the other is skipped.
        bool isSetGhost = false;
        Dictionary<int, object> attrDic = Global.mInterClient.mMainCharacter.mAttriDic;
        // Rows appear in ascending _sort order of the attribute table.
        attriDic = JsonDB.character_attributeDBDict.OrderBy(o => o.Value._sort).ToDictionary(p => p.Key, p => p.Value);
        foreach (character_attributeDB cadb in attriDic.Values)
        {
            // Entries with _view 0 get no row.
            if (cadb._view != 0)
            {
                string name = "";
                string num = "";
                if (cadb._id == 2 || cadb._id == 3)
                {
                    if (isSetGhost)
                        continue;
                    isSetGhost = true;
                    // The label for the combined attack row depends on the parity of mGhostJob:
                    // even uses P_S_10333, odd uses T_P_7.
                    if (Global.mInterClient.mMainCharacter.mGhostJob % 2 == 0)
                    {
                        name = Global.GetTip("P_S_10333");
                    }
                    else
                    {
                        name = Global.GetTip("T_P_7");
                    }
                    // The range is (mAttackMin + mAtk) "-" (mAttackMax + mAtk). Example: min 100,
                    // max 150, atk 20 gives "120-170".
                    num = Global.mInterClient.mMainCharacter.mAttackMin + Global.mInterClient.mMainCharacter.mAtk + "-" + (Global.mInterClient.mMainCharacter.mAttackMax + Global.mInterClient.mMainCharacter.mAtk);
                }
                else
                {
                    name = cadb._name;
                    if (cadb._id == 14)
                    {
                        // ID 14 shows walk speed converted by ConvertMainMoveSpeed and truncated
                        // to an int.
                        int ms = (int)Player3DMoveUtil.ConvertMainMoveSpeed(Global.mInterClient.mMainCharacter.mWalkSpeed);
                        num = ms.ToString();
                    }
                    else if (cadb._id == 15)
                    {
                        // ID 15 shows attack_speed; every other ID reads mAttriDic and is
                        // converted to long, and an ID missing from that dictionary is formatted
                        // as 0.
                        num = Global.GetAttributeNum(cadb._id, Global.mInterClient.mMainCharacter.attack_speed, false, 2);
                    }
                    else if (attrDic.ContainsKey(cadb._id))
                    {
                        num = Global.GetAttributeNum(cadb._id, Convert.ToInt64(attrDic[cadb._id]), false, 2);
                    }
                    else
                    {
                        num = Global.GetAttributeNum(cadb._id, 0, false, 2);
                    }
                }
                // Each visible entry adds a new row widget under attri_tf, labelled with the name
                // followed by a full-width colon.
                attributeItemData atid = Global.AddWidget<attributeItemData>(attri_tf, attributeItem_pref);

                atid.SetInfo(StringHelper.BuildString(name, "："), num, 0, 170);
                atid.SetPos(210);
            }
        }
    }

    /// <summary>
    /// 属性数据设置
    /// </summary>
    /// <param name="character"></param>
    private void SetAttibute_Fight(InterCharacter character)
    {
        SetSort();
    }
    #endregion
}
