/*
 * Drives a boss-challenge panel. Init sends a "bosswindow" request and sets the tip text, while
 * CommonLuaMsg listens on message 219 from Awake until OnDestroy and deserializes window-14,
 * talk-4 payloads into a JiXian proto. InitItem then builds or reuses one JiXianItemData row per
 * boss id, picks a default row and clicks it, and scrolls the list toward it one frame later. Each
 * row's click calls back into SetBoss, ShowPower, SetAwardList and SetSelectScale and writes the
 * shared mSmall_type, mSmall_ID, nowBossId and DespID fields, which SendButton and TeamButtonClick
 * later read.
 */
using LogicLibrary;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;
using Bosswindow;
using InterMsg;

[Hotfix]
public class JiXianBossData : MonoBehaviour
{
    public UIScrollView itemPanel_sv;
    public UIScrollBar itemSbar_sbar;
    public UILabel tip_lbl;
    public UILabel allCount_lbl;
    public UILabel helpGiftCount_lbl;
    public UIButton teamButton_btn;
    public UIButton challengeButton_btn;
    public GameObject challengeRedPoint_go;
    public UIGrid awardGrid_grid;
    public UIScrollBar awardBar_sbar;
    public UIGrid itemGrid_grid;
    [HideInInspector]
    public List<JiXianItemData> buttonList = new List<JiXianItemData>();
    public GameObject bossItem;
    /***********大类ID**************/
    [HideInInspector]
    public int mSmall_type;
    [HideInInspector]
    public int mSmall_ID;
    [HideInInspector]
    public string mNowBossName;
    [HideInInspector]
    public string pos;
    [HideInInspector]
    public int nowBossId;
    public int DespID;
    private int mGroupType;
    ExperiencePanelLogic logic;
    private int selectTypeId;

    public const string SwordPoolTip = "TIP_TEAM_SWORDPOOL";

    //普通角色专用的ModelTrans和ui3dModel
    public UISprite modelTrans_spr;
    /// <summary>
    /// Viewer taken from UI3DModelMgr.Pool in Awake; SetBoss does nothing while it is null.
    /// </summary>
    UI3DModel ui3DModel = null;

    public UILabel power_lbl;
    public UILabel type_lbl;
    public UITexture type_tex;
    private string selectStr = "img_fshhkxz2_2";
    private string unselectStr = "img_fshhkxz1_1";

    /// <summary>
    /// 设置模型
    /// </summary>
    /// <param name="ModelID"></param>
    [DoNotToLua]
    public void SetBoss(int ModelID)
    {
        // Loads the selected row's model around modelTrans_spr at half scale; rows call this from
        // Button_Click with their ModelID.
        if (ui3DModel != null)
        {
            PlayerSculptParam param = new PlayerSculptParam();
            param.instanceID = ModelID;
            param.systemUId = 1015;
            param.centerSprite = modelTrans_spr;
            param.controlShowByRenderQ = true;
            param.scale = 0.5f;
            ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// 设置战力
    /// </summary>
    /// <param name="need_power"></param>
    public void ShowPower(string need_power)
    {
        type_lbl.text = Global.GetTip("S_DO_7");
        // int.Parse throws if need_power is not an integer string.
        if (int.Parse(need_power) > Global.mInterClient.mMainCharacter.power)
        {
            power_lbl.effectStyle = UILabel.Effect.Outline;
            power_lbl.applyGradient = true;
            power_lbl.text = "[ffffff]" + need_power + "[-]";
        }
        else
        {
            power_lbl.effectStyle = UILabel.Effect.Outline;
            power_lbl.applyGradient = true;
            power_lbl.text = "[ffffff]" + need_power + "[-]";
        }
    }

    /// <summary>
    /// 处理模型加载
    /// </summary>
    void Awake()
    {
        if (ui3DModel == null)
        {
            // Each panel pools its own viewer, attached to modelTrans_spr's object.
            ui3DModel = UI3DModelMgr.Pool(modelTrans_spr.gameObject);
        }

        // Paired with RemoveListener in OnDestroy so a destroyed panel stops receiving 219
        // messages.
        MsgDispatch.AddListener(219, CommonLuaMsg);
    }

    [DoNotToLua]
    private void OnEnable()
    {
    }

    [DoNotToLua]
    private void OnDisable()
    {

    }

    [DoNotToLua]
    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(219, CommonLuaMsg);
    }

    /// <summary>
    /// 加载传入的经验本
    /// </summary>
    /// <param name="typeid"></param>
    public void InitItem(int typeid)
    {
        // Kept for TeamButtonClick, which hands it to UIMsgReceive; logic is fetched once here and
        // later used by Desp and SetAwardList.
        selectTypeId = typeid;
        if (logic == null)
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
    }

    public void Init()
    {
        LoadJson();
        tip_lbl.text = Global.GetTip(SwordPoolTip);
    }

    /// <summary>
    /// 发送加载Json请求
    /// </summary>
    void LoadJson()
    {
        // Nothing here waits for a reply; rows appear only when CommonLuaMsg receives a matching
        // message.
        Global.mInterClient.LuaMsg("bosswindow", 100, "4000");
    }


    /// <summary>
    /// 接收要显示的详细数据
    /// </summary>
    /// <param name="param"></param>
    private void CommonLuaMsg(object param)
    {

        // The payload must be a dictionary with "windowid", "talkid" and "msg" keys; a missing key
        // or a value of another type makes these lines throw.
        Dictionary<object, object> data = (Dictionary<object, object>)param;
        int windowid = (int)data["windowid"];
        int talkid = (int)data["talkid"];
        System.IO.Stream Msg = (System.IO.Stream)data["msg"];
        // Only window 14 with a stream is handled, and within it only talk 4; other ids fall
        // through silently.
        if (windowid == 14 && Msg != null)
        {
            switch (talkid)
            {
                case 4:
                    JiXian proto = Global.ProtoDeserialize<Bosswindow.JiXian>(Msg);
                    var bossId = proto.nBossId.bossId;
                    if (proto != null)
                    {
                        // Passes the boss id list along with the whole proto, which also carries
                        // pass flags, player level and the remaining enter and assist counts.
                        InitItem(bossId, proto);
                    }
                    break;
            }
        }
    }
    

    /// <summary>
    /// 生成Boss列表并记录默认选中的下标
    /// </summary>
    /// <param name="bossId"></param>
    /// <param name="msg"></param>
    private void InitItem(List<int> bossId, JiXian msg)
    {
        // autoIndex is the row to select, isPass turns true once any unpassed stage is seen, once
        // locks the first choice, and myCounter counts boss ids visited, including the one that
        // ends the loop.
        int autoIndex = 0;
        int count = buttonList.Count;
        bool isPass = false;
        bool once = false;
        int myCounter = 0;
        for (int i = 0; i < bossId.Count; i++)
        {
            bool isBreak = false;
            // Linear scan for the table row whose _id matches; an id with no match builds no row
            // but still counts in myCounter.
            foreach (var val in JsonDB.bosswindowDBDict.Values)
            {
                if (val._id == bossId[i])
                {
                    //生成
                    JiXianItemData item = null;
                    // Indexes below the old pool size reuse and re-show an existing row; later
                    // ones instantiate bossItem under the grid and append it.
                    if (i < count)
                    {
                        item = buttonList[i];
                        GameObjectExpand.AFShow(buttonList[i].gameObject);
                    }
                    else
                    {
                        item = Global.AddWidget<JiXianItemData>(itemGrid_grid.transform, bossItem);
                        buttonList.Add(item);
                    }
                    item.SetJsonData(val, this, i);
                    List<object> tempData = new List<object>();
                    item.SetServerData(tempData, msg.level, msg.nBossId.bPass[i]);
                    // The counts are the same for every row, so repeated calls only rewrite the
                    // same labels.
                    SetDownTimes(msg.nRemainEnterNum, msg.nRemainAssistNum);
                    //记录第一个未通关的
                    if (msg.nBossId.bPass[i] == false && once == false)
                    {
                        if (i == 0)
                        {
                            isPass = true;
                            once = true;
                        }
                        else
                        {
                            isPass = true;
                            if (val._level <= Global.mInterClient.mMainCharacter.mLevel && i > 0 && msg.nBossId.bPass[i - 1] == true && msg.nBossId.bPass[i] == false)
                            {
                                autoIndex = i;
                                once = true;
                            }
                            else if (val._level > Global.mInterClient.mMainCharacter.mLevel && i > 0)
                            {
                                autoIndex = i - 1;
                                once = true;
                            }
                        }
                    }
                    // The first stage above the player's level is still shown, then the outer loop
                    // stops; levels 10, 20, 30 with player level 15 show two rows.
                    if (val._level > Global.mInterClient.mMainCharacter.mLevel)
                    {
                        isBreak = true;
                    }
                    break;
                }
            }
            myCounter++;
            if (isBreak)
            {
                break;
            }
        }

        // Hides pooled rows left over from a longer earlier list.
        for (int i = myCounter; i < buttonList.Count; i++)
        {
            GameObjectExpand.AFHide(buttonList[i].gameObject);
        }

        if (isPass == false)
        {
            // When every shown stage is cleared, the last button is selected. Hidden pooled
            // buttons are not counted.
            autoIndex = myCounter - 1;
        }

        //默认挑战未通关的副本
        if (autoIndex >= 0 && buttonList.Count > autoIndex)
        {
            // Simulated click so the panel's model, power, awards and shared ids show the default
            // row.
            buttonList[autoIndex].ItemButtonClick();
        }

        //刷新scrollview
        itemGrid_grid.Reposition();
        // Targets the row before the selected one: autoIndex 2 scrolls to row 1, while 0 or -1
        // scroll to row 0.
        autoIndex = autoIndex <= 0 ? 0 : autoIndex - 1;
        StartCoroutine(DelaySetScroll(autoIndex));
    }


    IEnumerator DelaySetScroll(int autoIndex)
    {
        // Waits one frame before reading the row's transform to compute the scroll bar value.
        yield return null;
        itemSbar_sbar.value = Global.GetScrollBarValue(itemGrid_grid, itemPanel_sv, buttonList[autoIndex].transform);
    }

    /// <summary>
    /// 当点击挑战按钮进入队伍检查操作  如果副本没有队伍直接挑战
    /// </summary>
    public void SendButton()
    {
        //检查队伍状态
        if (InterMsg.InterGroupMember.hasTeam())
        {
            // Only the team leader may start; other members get the 11588 alert.
            if (InterMsg.InterGroupMember.mIsCommder())
            {
                string mLimitName = InterMsg.InterGroupMember.ActivityName(mSmall_type, false);
                int mLimitLevel = InterMsg.InterGroupMember.LimitLevel(mSmall_type);
                //对比等级
                int mNowLevel = 0;
                // Falls back to level 0 when the client or character is missing, which fails any
                // positive level limit.
                if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
                {
                    mNowLevel = Global.mInterClient.mMainCharacter.mLevel;
                }
                if (mNowLevel >= mLimitLevel)
                {
                    //如果相等的话  直接进入副本，否则转换副本类型
                    if (mGroupType == mSmall_type)
                    {
                        Global.mInterClient.LuaMsg("zdfb", 400, mSmall_ID.ToString());
                        UIManager.GetInstance().Close("afmenu");
                        return;
                    }
                    else
                    {
                        ChangeGroupType();
                    }
                    return;
                }
                else
                {
                    // Alert shows the required level, formatted by GetTotalLevelString, and the
                    // activity name.
                    Global.Alert(Global.GetTip("J_X_B_D_11587", new object[] {
                        Global.GetTotalLevelString(mLimitLevel),
                        mLimitName,
                   }));
                    return;
                }
            }
            else
            {
                Global.Alert(Global.GetTip("J_X_B_D_11588"));
            }
            return;
        }
        // Without a team the enter message goes out at once for the current mSmall_ID.
        Global.mInterClient.LuaMsg("zdfb", 400, mSmall_ID.ToString());
    }

    /// <summary>
    /// 转换副本类型  进入新的副本
    /// </summary>
    private void ChangeGroupType()
    {
        Global.mInterClient.LuaMsg("zdfb", 400, mSmall_ID.ToString());
    }

    /// <summary>
    /// 查看玩法说明  帮助提示
    /// </summary>
    public void Desp()
    {
        // Relies on logic fetched in InitItem(int); 52 is the help entry id.
        logic.ShowHelp(52);
    }

    public void SetAwardList(List<CommonAwardInfo> awardInfo)
    {
        // Fills the award grid with the clicked row's list; rows reach this through DropItem.
        logic.SetAwardItemList(awardGrid_grid, awardInfo, true, awardBar_sbar);
    }

    private void SetDownTimes(int allCount, int helpCount)
    {
        // Counts above zero turn green, zero or below red, e.g. 0 remaining entries shows in red.
        allCount_lbl.text = allCount.ToString() + Global.GetTip("X_Y_Z_P_P_3");
        
        if (allCount > 0)
            allCount_lbl.color = ColorFormatHelper.CreateColor(84, 234, 49, 255);
        else
            allCount_lbl.color = ColorFormatHelper.CreateColor(204, 52, 54, 255);
        helpGiftCount_lbl.text = helpCount.ToString() + Global.GetTip("X_Y_Z_P_P_3");
        if (helpCount > 0)
            helpGiftCount_lbl.color = ColorFormatHelper.CreateColor(84, 234, 49, 255);
        else
            helpGiftCount_lbl.color = ColorFormatHelper.CreateColor(204, 52, 54, 255);
    }

    public void SetSelectScale(int index)
    {
        // Compares each row's mId with index, then MakePixelPerfect resizes the swapped sprite to
        // its native size.
        for (int i = 0; i < buttonList.Count; i++)
        {
            if (buttonList[i].mId == index)
            {
                buttonList[i].selectBg.spriteName = selectStr;
                buttonList[i].selectBg.MakePixelPerfect();
            }
            else
            {
                buttonList[i].selectBg.spriteName = unselectStr;
                buttonList[i].selectBg.MakePixelPerfect();
            }
        }
    }

    /// <summary>
    /// 当点击查看队伍时触发  记录下当前点击的ID
    /// </summary>
    public void TeamButtonClick()
    {
        // Stores the type id from InitItem(int) before opening panel 998 for mSmall_type.
        UIMsgReceive.instance.mAutoGroupTypeID = selectTypeId;
        SystemOpenUtil.OpenPanel(998, mSmall_type);
    }

    public void ChallengeButtonClick()
    {
        SendButton();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
