/*
 * Drives an end-of-activity reward panel. Init reads a string-keyed dictionary to choose the title
 * sprite, background texture, effect, tips and reward items, then shows the button group. An
 * optional countdown coroutine refreshes a label every second and closes the panel when it runs
 * out. Every exit goes through Close, which shuts "activityrewardpanel" and, when asked, calls Fly
 * to move the character unless the current map id is "ghcj". Message 1073 also closes the panel;
 * its listener is added in Awake and removed in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using LogicLibrary;

public class ActivityRewardData : CustomBehavior
{
    public UISprite winEff_spr;
    public UITexture bg_tex;
    public GameObject rankBg_go;
    public GameObject title_go;
    public UILabel downTip_lbl;
    public UILabel otherTip_lbl;

    public UISprite title_spr;
    public UILabel emptyTip_lbl;
    public UILabel otherScaleTip_lbl;
    //平常
    public GameObject normalButton_go;

    public UIButton leaveButton_btn;
    public UILabel leave_lbl;

    public UILabel time_lbl;

    public UIGrid awardGrid_grid;

    public Transform mObj;

    public UIScrollView mScroll;  

    public UIPanel ItemPanel;

    public UISprite titleBg_spr;

    /// <summary>
    /// Seconds left on the countdown; Init resets it to 0 and CountTime decrements it.
    /// </summary>
    private int time = 0;

    private ExperiencePanelLogic logic;

    private int typeId;
    int configId;  //活动ID

    /// <summary>
    /// Set by CreatItem and read by SetButtons, so CreatItem must run first.
    /// </summary>
    private bool hasReward = false;

    /// <summary>
    /// When true, the leave button closes with Fly. Init overrides it only when the
    /// "clickLeaveNeedSendMsg" key is present, so otherwise the value from an earlier Init carries
    /// over.
    /// </summary>
    private bool clickLeaveNeedSendMsg = true;

    private const string dreamBuyScaleTip = "TIP_EXPERIENCE_DREAM_BUY_SCALE";

    /// <summary>
    /// Kept so a repeated Init can stop the running countdown before starting a new one.
    /// </summary>
    private Coroutine timeCoroutine;

    public void OneScaleButtonClick()
    {
        Close();
    }

    public void OtherScaleButtonClick()
    {
        Close();
    }

    /// <summary>
    /// Only this button checks clickLeaveNeedSendMsg; the scale buttons always close without Fly.
    /// </summary>
    public void LeaveButtonClick()
    {
        if (clickLeaveNeedSendMsg)
        {
            Close(true);
        }
        else
        {
            Close();
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        MsgDispatch.AddListener(1073, cNotifyMapLeave);
        MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "activitydone");
        // More than 10 award items pins the scroll content to the top so the list starts at its
        // first item; 10 or fewer are centred. For example, 12 items gives Top.
        awardGrid_grid.onReposition = () =>
        {
            mScroll.contentPivot = awardGrid_grid.GetChildList().Count > 10 ? UIWidget.Pivot.Top : UIWidget.Pivot.Center;
            mScroll.ResetPosition();
        };
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(1073, cNotifyMapLeave);
    }

    /// <summary>
    /// Only a param whose type is exactly Dictionary&lt;string, object&gt; is used; any other type
    /// is logged and closes the panel. Any exception in the try block, such as a failed cast or a
    /// null param, is logged and also closes the panel. The "hook" message is still sent afterwards
    /// unless configId is 1142.
    /// </summary>
    public override void Init(object param)
    {
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }

        try
        {
            time = 0;
            // Stops the previous countdown so that two coroutines never decrement time together.
            if (timeCoroutine != null)
            {
                StopCoroutine(timeCoroutine);
            }

            List<int> reward = new List<int>();
            int commonAward = 0;

            // Defaults to img_hdjsdd1 and changes only for the word_shoufangsheng title.
            string imgPath;
            if (param.GetType() == typeof(Dictionary<string, object>))
            {
                imgPath = AssetsManager.data_CommonTexPath + "img_hdjsdd1";
                Dictionary<string, object> con = param as Dictionary<string, object>;
                if (con.ContainsKey("nCopyTypeID"))
                    typeId = (int)con["nCopyTypeID"];
                if (con.ContainsKey("nCopyID"))
                    configId = (int)con["nCopyID"];
                if (con.ContainsKey("rewards"))
                    reward.AddRange((List<int>)con["rewards"]);
                if (con.ContainsKey("commonAward"))
                    commonAward = (int)con["commonAward"];

                if (con.ContainsKey("time"))
                {
                    time = (int)con["time"];
                    if (time > 0)
                    {
                        timeCoroutine = StartCoroutine(CountTime());
                    }
                }

                if (con.ContainsKey("title"))
                {
                    title_spr.gameObject.AFShow();
                    string titleStr = con["title"] as string;
                    // For rank titles the last character picks the sprite: a title ending in "2"
                    // parses to 2 and gives word_er. A non-digit parses to 0, which matches no
                    // case and leaves the previous sprite name.
                    if (titleStr.Contains("img_diyiming"))
                    {
                        switch (AFUtil.ParseInt(titleStr.Substring(titleStr.Length - 1), 0))
                        {
                            case 1:
                                title_spr.spriteName = "word_yi";
                                break;
                            case 2:
                                title_spr.spriteName = "word_er";
                                break;
                            case 3:
                                title_spr.spriteName = "word_san";
                                break;
                        }
                        rankBg_go.AFShow();
                        Global.LoadEffect("tongyong_effect", winEff_spr);
                    }
                    else
                    {
                        title_spr.spriteName = titleStr;
                        if (titleStr.Equals("word_shoufangsheng"))
                        {
                            imgPath = AssetsManager.data_CommonTexPath + "img_hdjsdd2";
                            Global.LoadEffect("shoufangshengli_effect", winEff_spr);
                        }
                        else
                        {
                            Global.LoadEffect("tongyong_effect", winEff_spr);
                        }
                    }
                    title_spr.MakePixelPerfect();
                    // When a title sprite is shown, title_go is hidden; without a title, title_go
                    // is shown and Type_TZ picks its background.
                    title_go.AFHide();
                }
                else
                {
                    title_go.AFShow();
                    if (con.ContainsKey("Type_TZ"))
                    {
                        // Convert.ToInt32 also accepts boxed numeric types other than int. A
                        // positive value gives img_tiaozhanjieshu; zero or less gives
                        // img_jieshuhuodong.
                        int type = Convert.ToInt32(con["Type_TZ"]);
                        print("是否是活动------------------>" + type);
                        if (type > 0)
                        {
                            titleBg_spr.spriteName = "img_tiaozhanjieshu";
                        }
                        else
                        {
                            titleBg_spr.spriteName = "img_jieshuhuodong";
                        }
                    }
                    title_spr.gameObject.AFHide();
                }
                if (con.ContainsKey("otherTip"))
                {
                    otherTip_lbl.text = con["otherTip"] as string;
                }
                if (con.ContainsKey("downTip"))
                {
                    downTip_lbl.text = con["downTip"] as string;
                }
                if (con.ContainsKey("clickLeaveNeedSendMsg"))
                {
                    clickLeaveNeedSendMsg = (bool)(con["clickLeaveNeedSendMsg"]);
                }

                // Loaded after the title branch because that branch may change imgPath.
                UITextureParam utp = new UITextureParam(bg_tex.gameObject);
                utp.texturePath = imgPath;
                utp.texture = bg_tex;
                utp.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(utp);
            }
            else
            {
                LoggerHelper.Info("param type error!!! param type = " + param.GetType());
                Close();
                return;
            }

            // CreatItem must come before SetButtons, which reads the hasReward value it sets.
            CreatItem(reward, commonAward);
            SetButtons();
        }
        catch (Exception ex)
        {
            LoggerHelper.Info(ex.Message);
            Close();
        }

        //1142为青丘或神战比分解体界面不需要挂机
        if(configId != 1142)
            MsgDispatch.SendMsg("hook", null);
    }

    /// <summary>
    /// Runs only when AccountNeedSpecial returns 1 and there are rewards. It takes Vip and ExpScala
    /// from the first vipfunc entry, in dictionary order, whose BossRank is 2. Players at or above
    /// that VIP level get an empty tip; others get the buy-scale tip. If no entry matches, dreamVip
    /// stays 0 and every player gets the empty tip.
    /// </summary>
    private void SetButtons()
    {
        if (logic.AccountNeedSpecial(typeId) == 1 && hasReward)
        {
            int dreamVip = 0;
            float dreamScale = 1f;
            foreach (var item in JsonDB.vipfuncDBDict)
            {
                if (item.Value.BossRank == 2)
                {
                    dreamVip = item.Value.Vip;
                    dreamScale = item.Value.ExpScala;
                    break;
                }
            }
            if (Global.mInterClient.mMainCharacter.mVip >= dreamVip)
            {
                otherScaleTip_lbl.text = "";
            }
            else
            {
                otherScaleTip_lbl.text = Global.GetTip(dreamBuyScaleTip, Global.GetVipName(dreamVip, true), dreamScale);
            }
        }

        normalButton_go.AFShow();
    }

    public void Close_Click()
    {
        Global.CloseButtonSound();
        Close(true);
    }

    /// <summary>
    /// The label is written before each wait, so time 3 shows 3, 2, 1 and ends after three seconds.
    /// When it ends, special accounts close without Fly. Config 1142 goes through LeaveButtonClick,
    /// where clickLeaveNeedSendMsg decides about Fly. All others close with Fly.
    /// </summary>
    private IEnumerator CountTime()
    {
        while (true)
        {
            time_lbl.text = Global.GetTip("U_L_P_D_11774", time); //U_L_P_D_11774 活动挂机倒计时 秒的时候加绿色

            yield return new WaitForSeconds(1f);

            time -= 1;
            if (time < 1)
            {
                if (logic.AccountNeedSpecial(typeId) == 1)
                {
                    OneScaleButtonClick();
                }
                else
                {
                    //1142为青丘或神战比分解体界面不需要挂机
                    if (configId == 1142)
                    {
                        LeaveButtonClick();
                    }
                    else
                        Close(true);
                }
                yield break;
            }
        }
    }

    /// <summary>
    /// The reward list is read as flat pairs: typeId, count, typeId, count. Pairs whose count is 0
    /// or less are skipped, and so is a trailing unpaired id. For example, [5,2,7,0,9] yields one
    /// item, type 5 ×2. commonAward is used only when the list is empty. A non-empty list with no
    /// positive counts leaves hasReward false and shows the empty tip.
    /// </summary>
    private void CreatItem(List<int> reward, int commonAward)
    {
        hasReward = false;
        if (reward.Count > 0)
        {
            List<CommonAwardInfo> rewardList = new List<CommonAwardInfo>();
            for (int i = 0; i < reward.Count; i += 2)
            {
                if (reward.Count > i + 1 && reward[i + 1] > 0)
                {
                    var awardInfo = new CommonAwardInfo();
                    awardInfo.typeId = reward[i];
                    awardInfo.num = reward[i + 1];
                    rewardList.Add(awardInfo);
                    hasReward = true;
                }
            }

            logic.SetAwardItemList(awardGrid_grid, rewardList, true);
        }
        else if (commonAward > 0)
        {
            List<CommonAwardInfo> conAwardList = Global.ParseAwardMsg(commonAward);
            logic.SetAwardItemList(awardGrid_grid, conAwardList, true);
            hasReward = true;
        }
        if (hasReward)
        {
            emptyTip_lbl.gameObject.AFHide();
            ItemPanel.gameObject.AFShow();
        }
        else
        {
            emptyTip_lbl.gameObject.AFShow();
            ItemPanel.gameObject.AFHide();
        }
    }

    /// <summary>
    /// The panel is closed before Fly runs, so Fly happens only after the UI is gone.
    /// </summary>
    private void Close(bool sendmsg = false)
    {
        UIManager.GetInstance().Close("activityrewardpanel");
        if (sendmsg)
        {
            Fly();
        }
    }

    /// <summary>
    /// Handler for message 1073; it closes the panel without Fly.
    /// </summary>
    private void cNotifyMapLeave(object param)
    {
        UIManager.GetInstance().Close("activityrewardpanel");
    }

    private void Fly()
    {
        try
        {
            // Fly is skipped on map "ghcj". Any exception from the map lookup or the fly call is
            // swallowed.
            if (!Global.mInterClient.mMap.mMap_ID.Equals("ghcj"))
            {
                Global.mInterClient.Fly("any", 0, 0, 1, "", 10);
            }
        }
        catch
        { }
    }
}
