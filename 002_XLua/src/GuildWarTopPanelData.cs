/*
 * Shows a queue of battle banners when pillar ownership changes. SetStatusData compares each new
 * status message with the one stored before it, and every pillar whose owner camp differs, or
 * which is new, adds a pair of sprite names to the queue. Update takes one entry at a time while
 * no banner is showing, and ShowTip sizes the two sprites and positions them. The Countdown
 * coroutine then hides the banner and clears isShowing so the next one can appear. The first
 * status message only sets the baseline.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GuildWar;

public class GuildWarTopPanelData : MonoBehaviour
{
    public GameObject tip_go;

    public Transform informparent_tf;

    public UISprite left_spr;

    public UISprite right_spr;

    Msg_S2C_GuildWar_Update_War_Info Msg_S2C_GuildWar_Update_War_Info;

    /// <summary>
    /// Pending banners, kept in arrival order.
    /// </summary>
    Queue<GuildWarBattleReporter> topQueue = new Queue<GuildWarBattleReporter>();

    /// <summary>
    /// Set by ShowTip and cleared only at the end of Countdown, so only one banner shows at a time.
    /// </summary>
    bool isShowing = false;

    public class GuildWarBattleReporter
    {
        /// <summary>
        /// spriteName1 goes to left_spr and spriteName2 to right_spr.
        /// </summary>
        public string spriteName1;

        public string spriteName2;

    }

    Coroutine countdown;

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

    void Update()
    {
        if (topQueue.Count > 0 && !isShowing)
        {
            ShowTip(topQueue.Dequeue());
        }
    }
    void Reset()
    {
        GameObjectExpand.AFHide(tip_go);
    }

    //设置龙柱信息
    public void SetStatusData(Msg_S2C_GuildWar_Update_War_Info Msg_S2C_GuildWar_Update_War_Info)
    {
        // Compares against the old message before replacing it. On the first call the old message
        // is null, so no banners are queued.
        UpdateWarNotice(this.Msg_S2C_GuildWar_Update_War_Info, Msg_S2C_GuildWar_Update_War_Info);
        this.Msg_S2C_GuildWar_Update_War_Info = Msg_S2C_GuildWar_Update_War_Info;
    }

    /// <summary>
    /// 更新公会战占领情况
    /// </summary>
    /// <param name="lastInfo">旧帮会战数据</param>
    /// <param name="currentInfo">新帮会战数据</param>
    void UpdateWarNotice(Msg_S2C_GuildWar_Update_War_Info lastInfo, Msg_S2C_GuildWar_Update_War_Info currentInfo)
    {
        if (lastInfo == null || currentInfo == null) return;

        // The own camp is read from the new message's nSelfCamp.
        int mainTeam = currentInfo.nSelfCamp;//己方阵营

        int columnCnt = currentInfo.columnlist.Count;
        for (int i = 0; i < columnCnt; i++)
        {
            sGuildWarColumnInfo lastColumnInfo = null;
            int currentID = currentInfo.columnlist[i].nID;

            //获取对应的龙柱实体数据
            int lastColumnCnt = lastInfo.columnlist.Count;
            // Columns are matched by nID, so list order may differ between updates.
            for (int j = 0; j < lastColumnCnt; j++)
            {
                if(lastInfo.columnlist[j].nID==currentID)
                {
                    lastColumnInfo = lastInfo.columnlist[j];
                    break;
                }
            }

            // A point absent from the previous update counts as a change, and lastColumnInfo is
            // then null.
            if (lastColumnInfo == null|| 
                lastColumnInfo.nOwnerCamp!= currentInfo.columnlist[i].nOwnerCamp)
            {
                GuildWarBattleReporter spriteReport = new GuildWarBattleReporter();

                //变化赋值该阵营颜色、被赋值者颜色
                if(mainTeam==currentInfo.columnlist[i].nOwnerCamp)
                {
                    spriteReport.spriteName1 = "zhanling";
                    spriteReport.spriteName2 = GetMonsterSpriteName(1, currentInfo.columnlist[i].nID);
                }
                else if(lastColumnInfo != null && mainTeam==lastColumnInfo.nOwnerCamp)
                {
                    spriteReport.spriteName1= "shiqu";
                    spriteReport.spriteName2 = GetMonsterSpriteName(1, currentInfo.columnlist[i].nID);
                }
                else
                {
                    spriteReport.spriteName1 = GetMonsterSpriteName(2, currentInfo.columnlist[i].nID);
                    spriteReport.spriteName2 = "beizhanling";
                }

                AddTip(spriteReport);
            }
        }
    }


    string GetMonsterSpriteName(int color,int monsterID)
    {
        // Colors 1 and 2 pick between two sprite sets for the three monster types; any other color
        // or ID gives an empty name.
        if(color==1)
        {
            switch (monsterID)
                {
                    case (int)GuildCity.MONSTER_TYPE.MONSTER_YELLOW:
                        return "shenlongqilv";
                    case (int)GuildCity.MONSTER_TYPE.MONSTER_BLUE:
                    return "qinglongqilv";
                    case (int)GuildCity.MONSTER_TYPE.MONSTER_RED:
                    return "huanglongqilv";
                }
            }
        else if (color == 2)
        {
            switch (monsterID)
            {
                case (int)GuildCity.MONSTER_TYPE.MONSTER_YELLOW:
                    return "shenlongqi";
                case (int)GuildCity.MONSTER_TYPE.MONSTER_BLUE:
                    return "qinglongqi";
                case (int)GuildCity.MONSTER_TYPE.MONSTER_RED:
                    return "huanglongqi";
            }
        }
        return "";
    }

    void AddTip(GuildWarBattleReporter tips)
    {
        topQueue.Enqueue(tips);
    }

    void ShowTip(GuildWarBattleReporter tips)
    {
        isShowing = true;
        left_spr.spriteName = tips.spriteName1;
        right_spr.spriteName = tips.spriteName2;
        // The sprites are set to their natural sizes before their widths feed GetX.
        left_spr.MakePixelPerfect();
        right_spr.MakePixelPerfect();
        informparent_tf.localPosition = new Vector3(GetX(left_spr.width, right_spr.width), 0);

        if (countdown != null)
        {
            StopCoroutine(countdown);
        }
        countdown = StartCoroutine(Countdown(5));
    }

    IEnumerator Countdown(int time)
    {
        GameObjectExpand.AFShow(tip_go);

        // Because of the post-decrement, a time of 5 waits six times on WaitForSeconds_1 before
        // hiding.
        while (time-- >= 0)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
        }

        GameObjectExpand.AFHide(tip_go);

        isShowing = false;
    }

    float GetX(int leftWidth, int rightWidth)
    {
        // Shifts the parent by the left width minus half the total width, plus 4; for example,
        // widths 100 and 60 give -80 + 100 + 4 = 24.
        return -1 * (leftWidth + rightWidth) / 2f + leftWidth + 4f;
    }
}
