/*
 * Drives the guild-war side panel. SetStatusData sorts the pillar list by ID and paints each
 * pillar's owner name, colors and HP bar. SetScoreData writes the ranking lines, and
 * SetMonsterData keeps the teleport positions and asks the server for monster info. The three jump
 * buttons read the pillar at position 0, 1 or 2 of the sorted list and walk to the position entry
 * with the same ID, so SetStatusData must have run before they are pressed; they do nothing until
 * SetMonsterData has run. RankClick requests scores and opens the ranking panel at once, and its
 * labels are filled whenever SetScoreData runs.
 */
using System.Collections.Generic;
using UnityEngine;
using GuildWar;

public class GuildWarLeftPanelData : MonoBehaviour
{
    public GameObject integralPanel_go;

    public UIButton close_btn;

    public UIButton jump1_btn;

    public UIButton jump2_btn;

    public UIButton jump3_btn;

    public UIButton rank_btn;

    public UIButton preview_btn;

    //---------------

    Msg_S2C_GuildWar_Update_War_Info Msg_S2C_GuildWar_Update_War_Info;

    Msg_S2C_GuildWar_Answer_Score Msg_S2C_GuildWar_Answer_Score;

    /// <summary>
    /// Null until SetMonsterData runs; Walk2Pos returns early while it is null.
    /// </summary>
    Msg_S2C_GuildWar_Send_Init Msg_S2C_GuildWar_Send_Init;

    /// <summary>
    /// SetScoreData fills at most this many lines and ignores the rest of the score list.
    /// </summary>
    public List<UILabel> rankNameList = new List<UILabel>();

    /// <summary>
    /// The count of this list caps how many pillars SetStatusData paints. The HP and sprite lists
    /// are indexed with the same i, so they need at least as many entries.
    /// </summary>
    public List<UILabel> campNameList = new List<UILabel>();

    public List<UILabel> hpNumList = new List<UILabel>();

    public List<UISlider> hpSliderList = new List<UISlider>();

    public List<UISprite> hpSliderSprList = new List<UISprite>();

    public List<UISprite> nameBGSprList = new List<UISprite>();

    public void CloseClick()
    {
        GameObjectExpand.AFHide(integralPanel_go);
    }

    public void Jump1Click()
    {
        // Index 0 is the pillar with the lowest ID, because SetStatusData sorts the stored list in
        // place.
        Walk2Pos(Msg_S2C_GuildWar_Update_War_Info.columnlist[0].nID);
    }

    public void Jump2Click()
    {
        Walk2Pos(Msg_S2C_GuildWar_Update_War_Info.columnlist[1].nID);
    }

    public void Jump3Click()
    {
        Walk2Pos(Msg_S2C_GuildWar_Update_War_Info.columnlist[2].nID);
    }

    public void RankClick()
    {
        //向服务器拉取群雄榜数据
        Global.mInterClient.LuaMsg("guild_war", (int)GuildWarMsgType.Msg_C2S_GuildWar_Request_Get_Score, "");
        //打开群雄榜
        GameObjectExpand.AFShow(integralPanel_go);
    }

    public void PreviewClick()
    {
        UIManager.GetInstance().Open("unionwarrewardpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        Reset();
    }

    private void OnDestroy()
    {
    }

    void Reset()
    {
        GameObjectExpand.AFHide(integralPanel_go);
        // Clears the texts and fills the bars, so the panel shows empty names and full bars until
        // the first SetStatusData.
        for (int i = 0; i < campNameList.Count; i++)
        {
            campNameList[i].text = "";
        }
        for (int i = 0; i < hpNumList.Count; i++)
        {
            hpNumList[i].text = "";
        }
        for (int i = 0; i < hpSliderList.Count; i++)
        {
            hpSliderList[i].value = 1.0f;
        }
    }

    //设置龙柱信息
    public void SetStatusData(Msg_S2C_GuildWar_Update_War_Info Msg_S2C_GuildWar_Update_War_Info)
    {
        // The message object itself is stored, so the in-place sort that follows also orders the
        // list the jump buttons read.
        this.Msg_S2C_GuildWar_Update_War_Info = Msg_S2C_GuildWar_Update_War_Info;
        //排序
        Msg_S2C_GuildWar_Update_War_Info.columnlist.Sort(SortList);
        for (int i = 0; i < Msg_S2C_GuildWar_Update_War_Info.columnlist.Count; i++)
        {
            if (i >= campNameList.Count)
            {
                break;
            }
            var column = Msg_S2C_GuildWar_Update_War_Info.columnlist[i];
            // An empty owner means the pillar is unowned. Its name shows one tip at full HP and
            // another when damaged, in the default color with the green bar and name background.
            if (string.IsNullOrEmpty(column.strOwner))
            {
                //未被占领
                if (column.nCurHp == column.nMaxHp)
                {
                    campNameList[i].text = StringHelper.BuildString(ColorFormatHelper.GetDefaultColorHex(), Global.GetTip("G_W_L_P_D_11460"));
                }
                else
                {
                    campNameList[i].text = StringHelper.BuildString(ColorFormatHelper.GetDefaultColorHex(), Global.GetTip("G_W_L_P_D_11461"));
                }

                hpSliderSprList[i].spriteName = "img_jindutiaolv";
                nameBGSprList[i].spriteName = "img_dqxflvj";
                nameBGSprList[i].GetComponentInChildren<UILabel>().effectColor = AFUtil.BuildColor(20, 67, 0);
            }
            else
            {
                string campHex = "";
                // Ownership is judged against DisplayMap.mGuildWarMainCTeam. Own-camp pillars get
                // green text [38FB14] and green sprites, and others get red text [FF0600] and red
                // sprites; [-] in NGUI markup closes the color.
                if (DisplayMap.mGuildWarMainCTeam == column.nOwnerCamp)
                {
                    //自己阵营
                    campHex = "[38FB14]";
                    hpSliderSprList[i].spriteName = "img_jindutiaolv";
                    nameBGSprList[i].spriteName = "img_dqxflvj";
                    nameBGSprList[i].GetComponentInChildren<UILabel>().effectColor = AFUtil.BuildColor(20, 67, 0);
                }
                else
                {
                    //敌方阵营
                    campHex = "[FF0600]";
                    hpSliderSprList[i].spriteName = "img_jindutiaohong";
                    nameBGSprList[i].spriteName = "img_dqxfhongj";
                    nameBGSprList[i].GetComponentInChildren<UILabel>().effectColor = AFUtil.BuildColor(94, 18, 0);
                }
                campNameList[i].text = StringHelper.BuildString(campHex, StringHelper.GetShortName(column.strOwner), "[-]");
            }
            // With nMaxHp 0 the bar keeps its previous value. For example, 300 of 1200 gives a bar
            // of 0.25 and the text "300/1200".
            if (column.nMaxHp != 0)
            {
                hpSliderList[i].value = (float)column.nCurHp / (float)column.nMaxHp;
            }
            hpNumList[i].text = column.nCurHp + "/" + column.nMaxHp;
        }
    }

    public void SetScoreData(Msg_S2C_GuildWar_Answer_Score Msg_S2C_GuildWar_Answer_Score)
    {
        this.Msg_S2C_GuildWar_Answer_Score = Msg_S2C_GuildWar_Answer_Score;
        for (int i = 0; i < Msg_S2C_GuildWar_Answer_Score.scoreList.Count; i++)
        {
            if (i >= rankNameList.Count)
            {
                break;
            }
            var score = Msg_S2C_GuildWar_Answer_Score.scoreList[i];
            // A zero score shows a placeholder tip instead of the guild name.
            if (score.nScore == 0)
            {
                rankNameList[i].text = StringHelper.BuildString(ColorFormatHelper.GetDefaultColorHex(), Global.GetTip("G_W_L_P_D_11462"));
            }
            else
            {
                string hex = "";
                // The own guild is matched by exact name against the main character's guild name.
                if (Global.mInterClient.mMainCharacter.mGuildName.Equals(score.strGuildName))
                {
                    hex = ColorFormatHelper.GetEnoughColorHex(true,true);
                }
                else
                {
                    hex = ColorFormatHelper.GetEnoughColorHex(false,false);
                }

                // For example, a score of 150 gives the colored short name followed by "（150）" and
                // the color close tag.
                rankNameList[i].text = StringHelper.BuildString(hex, StringHelper.GetShortName(score.strGuildName), "（", score.nScore, "）[-]");
            }

        }
    }

    int SortList(sGuildWarColumnInfo x, sGuildWarColumnInfo y)
    {
        // Sorts in ascending order of nID via int.CompareTo.
        return x.nID.CompareTo(y.nID);
    }


    //设置传送信息
    public void SetMonsterData(Msg_S2C_GuildWar_Send_Init Msg_S2C_GuildWar_Send_Init)
    {
        this.Msg_S2C_GuildWar_Send_Init = Msg_S2C_GuildWar_Send_Init;
        // Sends an empty-payload request on the guild_war channel right after storing the
        // positions.
        Global.mInterClient.LuaMsg("guild_war", (int)GuildWarMsgType.Msg_C2S_GuildWar_Request_Monster_Info, "");
    }
    void Walk2Pos(int monsterID)
    {
        if (Msg_S2C_GuildWar_Send_Init == null)
        {
            return;
        }
        for (int i = 0; i < Msg_S2C_GuildWar_Send_Init.posList.Count; i++)
        {
            // The first entry with a matching ID wins; if no entry matches, nothing happens.
            if (monsterID == Msg_S2C_GuildWar_Send_Init.posList[i].nID)
            {
                // For example, position 35, 80 builds "event:local_goto_ghz_35_80_anymonster_100",
                // which is handed to the link parser.
                XmlDataParse.mInstance.ParseLinkText(
                    StringHelper.BuildString(
                    "event:local_goto_ghz_",
                    Msg_S2C_GuildWar_Send_Init.posList[i].nPosX,
                    "_",
                    Msg_S2C_GuildWar_Send_Init.posList[i].nPosY,
                    "_anymonster_100"),
                    "",
                    false);
                break;
            }
        }
    }
}
