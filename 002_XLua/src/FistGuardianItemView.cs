/*
 * Fills one ranking slot's widgets either with a player's data or with an empty "vacant seat"
 * state. SetInfo reads a rank record plus a string-keyed dictionary. Init reads a rank number and
 * an object-keyed dictionary of "DD" keys, and picks the crown sprite from the three configured
 * names. Both methods then show or hide each widget according to which values are empty or zero.
 * SetNone and the null-dictionary branches hide the player widgets, and Init's null branch does
 * not show the placeholder label. The crown names and severOrFaction are public fields, so they
 * must hold their values before Init runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// 封神榜---第1名单个Icon
/// </summary>
public class FistGuardianItemView : MonoBehaviour {
    /// <summary>
    /// Placeholder label; its text is fetched from the tip table again each time a slot becomes
    /// vacant.
    /// </summary>
    public UILabel xuweiYiDai_lbl;  //虚位以待
    public UILabel roleLevel_lbl;//人物等级
    public UISprite huangGuan_spr;//帝王的皇冠
    public UISprite roleIcon_spr;//头像
    public UISprite roleCountry_spr;//国家图标
    /// <summary>
    /// Shows GiftScore in SetInfo, and DDParam in short number form in Init.
    /// </summary>
    public UILabel guardianNum_lbl;//昔日龙颜
    public UILabel roleName_lbl;//人物名字
    public UISprite LvBg_spr;//等级背景（红色）
    public GameObject MingZi_go;
    /// <summary>
    /// Init moves this node to local Y 17 when there is no head id and back to 0 when there is one.
    /// </summary>
    public GameObject TxXinXi_go;//头像信息节点
    /// <summary>
    /// 人物名称-后面的标识（中文）
    /// </summary>
    public string roleName;
    /// <summary>
    /// Appended straight after the shortened name in Init; when it is unset, string concatenation
    /// treats null as empty, so the name is shown alone.
    /// </summary>
    public string severOrFaction;
    /// <summary>
    /// 封神次数
    /// </summary>
    public int guardianNum = 0;
    /// <summary>
    /// 排名名次-1，2，3
    /// </summary>
    public int rankId = 1;
    public int panelType = 1;
    /// <summary>
    /// Init replaces this with its argument and then reads only this field, so a null argument
    /// sends Init to its hide branch.
    /// </summary>
    public Dictionary<object, object> dic = new Dictionary<object, object>();
    /// <summary>
    /// 3个皇冠的名字
    /// </summary>
    public string HuangGuan1 = "";
    public string HuangGuan2 = "";
    public string HuangGuan3 = "";
    public string wuRenIcon = "";
    //绑定函数
    void AddUIListeners()
    {
    }
    //注册事件
    void AddListeners()
    {
    }
    //移除事件
    void RemoveListeners()
    {
    }

    /// <summary>
    /// 隐藏，设置成没人就职的状态
    /// </summary>
    public void SetNone()
    {
        // Unlike SetInfo's empty branch, this leaves guardianNum_lbl's text as it is.
        huangGuan_spr.gameObject.SetActive(false);
        roleName_lbl.gameObject.AFHide();
        roleLevel_lbl.gameObject.AFHide();
        LvBg_spr.gameObject.AFHide();
        roleIcon_spr.gameObject.AFHide();
        huangGuan_spr.gameObject.SetActive(false);
        LvBg_spr.gameObject.AFHide();
        roleCountry_spr.gameObject.AFHide();
        xuweiYiDai_lbl.gameObject.SetActive(true);
        //xuweiYiDai_lbl,昔日龙颜
        xuweiYiDai_lbl.text = Global.GetTip("U_W_C_P_D_11754");//U_W_C_P_D_11754
        MingZi_go.AFHide();
    }
    //设置信息
    public void SetInfo(YmRankInfo info,IDictionary<string,object> dic ,bool isSelf)
    {
        // info is read only inside this branch, so a null dic with a null info still reaches the
        // empty branch safely; the keys "lv", "gender", "job" and "country" must exist when dic is
        // not null.
        if (dic != null)
        {
            xuweiYiDai_lbl.gameObject.AFHide();
            roleName_lbl.color = Color.white;
            guardianNum_lbl.text = info.GiftScore.ToString();
            roleLevel_lbl.text = dic["lv"].ToString();

            //性别
            int gender = Convert.ToInt32(dic["gender"]);
            //职位
            int job =Convert.ToInt32( dic["job"]);
            //设置头像
            roleIcon_spr.spriteName = Global.GetPlayerHeadIconName(0, gender, job);
            roleIcon_spr.gameObject.AFShow();
            //国家
            int country= Convert.ToInt32(dic["country"]);
            roleCountry_spr.spriteName = Global.SetCardNationIcon(country);
            roleCountry_spr.gameObject.AFShow();
            MingZi_go.AFShow();

            // The name is built from NGUI colour tags; for another server's player, "[-]" closes
            // the yellow colour before the red "(...)" server tag. For example, SvrArea 5 formats
            // the tip with 5 inside red brackets.
            var playerName = "";
            playerName = ColorFormatHelper.GetUIColorStr(UtilUIColor.Yellow_Light,true) + StringHelper.GetShortName(info.NickName);
            if (!isSelf)
            {
                playerName += "[-]" + ColorFormatHelper.GetUIColorStr(UtilUIColor.Red,true) + "(" + Global.GetTip("RankService_Tip_1",info.SvrArea) + ")";
            }
            roleName_lbl.text = playerName;
            //显示皇冠
            huangGuan_spr.gameObject.SetActive(true);
            roleName_lbl.gameObject.AFShow();
            roleLevel_lbl.gameObject.AFShow();
            LvBg_spr.gameObject.AFShow();
        }
        else
        {
            guardianNum_lbl.text = "";
            huangGuan_spr.gameObject.SetActive(false);
            roleName_lbl.gameObject.AFHide();
            roleLevel_lbl.gameObject.AFHide();
            LvBg_spr.gameObject.AFHide();
            roleIcon_spr.gameObject.AFHide();
            roleCountry_spr.gameObject.AFHide();
            xuweiYiDai_lbl.gameObject.SetActive(true);
            xuweiYiDai_lbl.text = Global.GetTip("U_W_C_P_D_11754");//U_W_C_P_D_11754:
            MingZi_go.AFHide();
        }
    }

    public void Init(int _rankId, int _panelType,Dictionary<object,object> _dic)
    {
        // Only rankId and dic are stored; _panelType does not change any field.
        this.rankId = _rankId;
        this.dic = _dic;
        if (dic != null)
        {
            // A rank of 2 gives HuangGuan2, and a rank of 4 hides the crown; visibility is then
            // reset from rankId > 3 alone, and the head-id check below can change it again.
            if (rankId == 1)
            {
                huangGuan_spr.spriteName = HuangGuan1;
            }
            else if (rankId == 2)
            {
                huangGuan_spr.spriteName = HuangGuan2;
            }
            else if (rankId == 3)
            {
                huangGuan_spr.spriteName = HuangGuan3;
            }
            else
            {
                huangGuan_spr.gameObject.SetActive(false);
            }
            huangGuan_spr.gameObject.SetActive(rankId > 3 ? false : true);
            LvBg_spr.gameObject.AFShow();
            //没名字的时候，隐藏昵称
			if (dic["DDName"].ToString() == "" || dic["DDName"].ToString() == null)
			{
				roleName_lbl.gameObject.AFHide();
			}
			else
			{
				roleName_lbl.gameObject.AFShow();
				roleName_lbl.text = StringHelper.GetShortName(dic["DDName"].ToString()) + severOrFaction;
			}
            //没等级的时候，隐藏等级
            if (int.Parse(dic["DDLevel"].ToString()) == 0)
            {
                roleLevel_lbl.gameObject.AFHide();
                LvBg_spr.gameObject.AFHide();
            }
            else
            {
                roleLevel_lbl.gameObject.AFShow();
                LvBg_spr.gameObject.AFShow();
                roleLevel_lbl.text = dic["DDLevel"].ToString();
            }


            //没有头像的时候，显示虚位以待
            //根据头像ID设置头像
            if (dic["DDHeadId"].ToString() == "" || dic["DDHeadId"].ToString() == null)
            {
                roleIcon_spr.gameObject.AFHide();
                xuweiYiDai_lbl.gameObject.SetActive(true);
                xuweiYiDai_lbl.text = Global.GetTip("U_W_C_P_D_11754");

                huangGuan_spr.gameObject.SetActive(false);

                TransformExpand.AFSetY(TxXinXi_go.transform,17);
                MingZi_go.AFHide();
                roleCountry_spr.gameObject.AFHide();
            }
            else
            {
                roleIcon_spr.spriteName = Global.GetPlayerHeadIconName(int.Parse(dic["DDHeadId"].ToString()), int.Parse(dic["DDGender"].ToString()), int.Parse(dic["DDJob"].ToString()));
                roleIcon_spr.gameObject.AFShow();

                // The crown is forced on here, overriding the rank-based visibility set above,
                // even for ranks above 3.
                huangGuan_spr.gameObject.SetActive(true);

                TransformExpand.AFSetY(TxXinXi_go.transform,0);
                MingZi_go.AFShow();
                xuweiYiDai_lbl.gameObject.SetActive(false);
                roleCountry_spr.gameObject.AFShow();
            }
            // The country sprite is set in both cases, even while it is hidden.
            roleCountry_spr.spriteName = Global.SetCardNationIcon(int.Parse( dic["country"].ToString()));

            // DDParam is parsed as a long, so values beyond int range still format correctly.
            guardianNum_lbl.text = StringHelper.GetShortNum(long.Parse(dic["DDParam"].ToString()));

        }
        else
        {
            // Unlike SetNone, this leaves the placeholder label, the name node and the country
            // icon in their previous state.
            huangGuan_spr.gameObject.SetActive(false);
            roleName_lbl.gameObject.AFHide();
            roleLevel_lbl.gameObject.AFHide();
            LvBg_spr.gameObject.AFHide();
            roleIcon_spr.gameObject.AFHide();
        }
    }


    public string GetCountryIcon(int countryId)
    {
        return Global.GetCountryIconName1(countryId);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
