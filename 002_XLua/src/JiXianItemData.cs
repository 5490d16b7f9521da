/*
 * One selectable boss row. SetJsonData copies a table row into fields and onto the owning panel,
 * SetServerData then sets the level label and pass marker, and Button_Click pushes the row's
 * model, power, awards and ids back to the panel and highlights it. ParseItem clears the award
 * list on each SetJsonData, so a reused row shows only its latest rewards.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using Bosswindow;
using System;

[Hotfix]
public class JiXianItemData : MonoBehaviour
{
    public UISprite state_spr;
    public GameObject levelBg_go;
    public UIButton itemButton_btn;
    public UILabel power_lbl;
    /// <summary>
    /// 索引值
    /// </summary>
    [HideInInspector]
    public int mId;

    string Boss_type;
    public UISprite modelTrans_spr;

    JiXianBossData mTarget;

    string nowTime;
    string[] nowTimeArr;
    int OpenLevel;
    bool LevelEnough;
    int ModelID;
    int mSmall_type; //所属大类ID
    int mSmall_ID;//所属小类ID
    string mfresh_time;//刷新时间
    string need_power;//需要战力
    string display_pos;//显示坐标
    string pos;//坐标
    string bossName;
    int nowtime;
    int ThisBossId;
    int DespID;
    string bossIcon;

    List<CommonAwardInfo> awardInfo = new List<CommonAwardInfo>();
    //普通角色专用的ModelTrans和ui3dModel
    UI3DModel ui3DModel = null;

    public void ItemButtonClick()
    {
        Button_Click();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 记录下时间
    /// </summary>
    public void Awake()
    {
        nowTime = System.DateTime.Now.ToString("HH:mm:ss");
        nowTimeArr = nowTime.Split(':');
        // Seconds since local midnight, e.g. 13:05:20 gives 13*3600 + 5*60 + 20 = 47120.
        nowtime = AFUtil.ParseInt(nowTimeArr[0], 0) * 3600 + AFUtil.ParseInt(nowTimeArr[1], 0) * 60 + AFUtil.ParseInt(nowTimeArr[2], 0);
        if (ui3DModel == null)
        {
            ui3DModel = UI3DModelMgr.Pool(modelTrans_spr.gameObject);
        }
    }

    /// <summary>
    /// 当新建的时候被调用
    /// </summary>
    /// <param name="json"></param>
    /// <param name="target"></param>
    /// <param name="index"></param>
    public void SetJsonData(bosswindowDB json, JiXianBossData target, int index)
    {
        mTarget = target;
        mId = index;
        OpenLevel = json._level;
        ThisBossId = json._id;
        DespID = json._boss_ii;
        ModelID = json._model;
        mSmall_type = json._small_type;
        mSmall_ID = json._fb_index;
        mfresh_time = json._fresh_time;
        ParseItem(json._drop_item);
        display_pos = json._display_pos;
        need_power = json._need_power.ToString();
        pos = json._pos;
        bossName = json._name;
        bossIcon = json._boss_icon.ToString();
        //---向总面板传递相应数据
        mTarget.mSmall_type = mSmall_type;
        mTarget.mSmall_ID = mSmall_ID;
        mTarget.mNowBossName = bossName;
        mTarget.nowBossId = ThisBossId;
        mTarget.DespID = DespID;
        // Sprite name built from the icon id, e.g. icon 7 gives "head_Boss_7".
        bossHeadIcon_spr.spriteName = "head_Boss_" + bossIcon;
        Boss_type = json._boss_type;
        mName.text = bossName;
    }

    /// <summary>
    /// 当服务器发送数据回来时操作
    /// </summary>
    /// <param name="data"></param>
    /// <param name="playerLevel"></param>
    /// <param name="pass"></param>
    public void SetServerData(List<System.Object> data, int playerLevel, bool pass)
    {
        // Order matters: SetLevel shows or hides state_spr by level, then SetPass sets its
        // visibility again, so the pass flag decides the final state.
        SetLevel(playerLevel);
        SetPass(pass);
    }

    private void SetPass(bool state)
    {
        mPass = state;
        if(mPass)
        {
            state_spr.gameObject.AFHide();
        }
        else
        {
            state_spr.gameObject.AFShow();
            // Unpassed rows show the marker sprite at its native size.
            state_spr.spriteName = "img_tongguanhongdi_1";
            state_spr.MakePixelPerfect();
        }
    }

    /// <summary>
    /// 点击按钮发送数据
    /// </summary>
    public void Button_Click()
    {
        mTarget.SetBoss(ModelID);
        mTarget.ShowPower(need_power);
        //显示奖励
        DropItem();
        mTarget.nowBossId = ThisBossId;
        mTarget.DespID = DespID;
        //-----更新信息
        mTarget.mSmall_type = mSmall_type;
        mTarget.mSmall_ID = mSmall_ID;
        mTarget.mNowBossName = bossName;
        // Highlighting runs after the panel state is updated, matching rows by mId.
        mTarget.SetSelectScale(mId);
    }

    private void SetLevel(int playerLevel)
    {
        if(ConpareLevel(playerLevel))
        {
            state_spr.gameObject.AFShow();
        }
        else
        {
            state_spr.gameObject.AFHide();
        }
        mLevel.text = Global.GetTotalLevelString(OpenLevel);
        // Red when the open level is above the main character's level, green otherwise; this reads
        // the level from Global rather than playerLevel.
        mLevel.color = OpenLevel > Global.mInterClient.mMainCharacter.mLevel
            ? AFUtil.BuildColor(204, 52, 54, 255)
            : AFUtil.BuildColor(84, 234, 49, 255);
    }

    /// <summary>
    /// 比较等级  是否要显示通关
    /// </summary>
    /// <param name="playerLevel"></param>
    private bool ConpareLevel(int playerLevel)
    {
        // True once playerLevel reaches OpenLevel: with OpenLevel 30, level 29 gives false and 30
        // gives true.
        if (playerLevel < OpenLevel)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    [HideInInspector]
    public bool mPass;

    private void DropItem()
    {
        mTarget.SetAwardList(awardInfo);
    }


    private void ParseItem(string drop)
    {
        awardInfo.Clear();
        // Entries split on ';' and only the part before '#' becomes typeId, with num set to 0;
        // "101#5;102#3" yields type ids 101 and 102.
        string[] tempArray = drop.Split(';');
        for (int i = 0; i < tempArray.Length; i++)
        {
            var curData = new CommonAwardInfo();
            curData.typeId = tempArray[i].Split('#')[0].AFToInt();
            curData.num = 0;
            awardInfo.Add(curData);
        }
    }
    public UISprite bossHeadIcon_spr;
    public UISprite selectBg;
    public UILabel state_lbl;
    public UILabel mName;
    public UILabel mLevel;
}
