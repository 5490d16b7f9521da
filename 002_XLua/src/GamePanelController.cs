/*
 * Drives in-game overlays from dispatcher messages subscribed in Awake. Server messages arrive as
 * a dictionary of window id, talk id and stream, are deserialized in CommonLuaMsg, and are routed
 * to one of several outcomes: the boss effect, PK banner or camp-war countdown coroutines, the
 * ground road effect, a mount invite confirm window, or back through TOPTIPS_SHOW to ShowTopTips.
 * When map loading ends, the PK tip shows if the map info asks for it, and listed maps raise an
 * alert. Each countdown kind keeps its Coroutine handle so that a new message stops the running
 * one first. Queued horn entries are shown one at a time, oldest first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LogicLibrary;
using MessageLibrary;

public class GamePanelController : MonoBehaviour
{
    public bool mIsShowTask;
    public UIJoystickView Joystick;
    public AFAnchor rotaryAnchor;
    public Transform expPanel;

    public RotaryContrillerView _rotaryContrillers;

    public TopTips mTopTips;

    public GameObject mBossEffectPrefab;
    private GameObject mBossEffect;//首领boss出现特效
    public GameObject BOSSPK;

    public GameObject bagButton;

    public UILabel campWarCountTime_lbl;

    //建立一个需要控制是否显示边框的队列
    private string[] alertMapID = { "dfdj", "calbevo1", "crosswar", "crossfightwar", "sauna" };
    //建立一个Timer的cor
    Coroutine BossEffectCoroutine;
    Coroutine ShowPKTipCoroutine;
    Coroutine ShowCampWarTimeCoroutine;
    /// <summary>
    /// Queue of horn entries that ShowNextLabaContent consumes from the front.
    /// </summary>
    [HideInInspector]
    public List<Dictionary<string, object>> mLabaDataTb = new List<Dictionary<string, object>>();

    void Awake()
    {
        // CommonLuaMsg's default branch also raises TOPTIPS_SHOW, so those server countdowns reach
        // ShowTopTips through the dispatcher.
        AllaNor.MsgDispatch.AddListener(LocalMsgType.TOPTIPS_SHOW, ShowTopTips);
		AllaNor.MsgDispatch.AddListener(219, CommonLuaMsg);
        AllaNor.MsgDispatch.AddListener("ShowNextLabaContent", ShowNextLabaContent);

        AllaNor.MsgDispatch.AddListener(LocalMsgType.END_MAP_LOADING, QuitMapLoading);
    }

    // Use this for initialization
    void Start()
    {

    }

	void CommonLuaMsg(object param)
	{
		// The param must hold an int windowid, an int talkid and a Stream under msg; otherwise
		// these casts throw.
		Dictionary<object,object> tDict = (Dictionary<object,object>)param;
		int windowid = (int)tDict["windowid"];
		int talkid = (int)tDict["talkid"];
		System.IO.Stream stream = (System.IO.Stream)tDict["msg"];
		if (windowid == 36)
		{
            if (talkid == 9)
            {
                var msg = Global.ProtoDeserialize<FuBenDisplayInfo.TopTipsType>(stream);
                if (null == msg) return;
                LoggerHelper.Debug("倒计时类型==333==" + msg.nType);
                switch (msg.nType)
                {
                    // Type 4 stops any running boss effect countdown and instantiates the effect
                    // under the center panel only once, reusing it afterwards.
                    case 4:
                            if (BossEffectCoroutine != null)
                            {
                                StopCoroutine(BossEffectCoroutine);
                            }
                            if (mBossEffect == null)
                            {
                                mBossEffect = GameObject.Instantiate(mBossEffectPrefab, MainPanel._instance.centerPanel);
                            }
                            BossEffectCoroutine = StartCoroutine(ShowBossCome_Effect(msg.nTime));
                            break;
                    case 5:
                            // Type 5 restarts the PK banner countdown.
                            if (ShowPKTipCoroutine != null)
                            {
                                StopCoroutine(ShowPKTipCoroutine);
                            }
                            ShowPKTipCoroutine = StartCoroutine(ShowPKTip(msg.nTime));
                            break;
                    case 7:
                        // Type 7 hides all little-map icons, and restarts the camp-war countdown
                        // only when the label is assigned.
                        if (ShowCampWarTimeCoroutine != null)
                        {
                            StopCoroutine(ShowCampWarTimeCoroutine);
                        }
                        AllaNor.MsgDispatch.SendMsg("littleMap_ShowHideAllIcon", false);
                        if (campWarCountTime_lbl != null)
                        {
                            ShowCampWarTimeCoroutine = StartCoroutine(ShowCampWarCountTime(msg.nTime));
                        }
                        break;
                    default:
                            {
                                // Other types go to ShowTopTips as key and second, so nType 3 with
                                // nTime 30 becomes key 3, second 30.
                                Dictionary<string, object> info = new Dictionary<string, object>();
                                info.Add("key", (int)msg.nType);
                                info.Add("second", (int)msg.nTime);
                                AllaNor.MsgDispatch.SendMsg(LocalMsgType.TOPTIPS_SHOW, info);
                                break;
                            }
                }
            }
            else if (talkid == 11)
            {
                // Talk 11 shows or clears the ground road guide effect according to bDisplay.
                var msg = Global.ProtoDeserialize<FuBenDisplayInfo.Msg_S2C_Guide_Line_Display>(stream);
                if (msg.bDisplay)
                {
                    DisplayMap.mGround.ShowNormalRoadEffect();
                }
                else
                {
                    DisplayMap.mGround.ClearRoadEffect();
                }
                
            }
		}

		if (windowid == 2012)
		{
			if (talkid == 1)
            {
				var msg = Global.ProtoDeserialize<Mount.Msg_S2C_Mount_Be_Notify_Love>(stream);
                // Opens a confirm window for the named role's mount invite, with a countdown of 10
                // on the Left button. Right sends the agree message (mount, 201) and Left sends
                // the forbid message (mount, 203), each carrying the inviter's role ID captured
                // from msg.
                var tTipParam = new TipParam();
                tTipParam.Width = 468;
                tTipParam.Height = 330;
                tTipParam.Title = Global.GetTip("A_U_G_P_L_10119");
                tTipParam.Text = Global.GetTip("TIP_DOUBLE_MOUNT_REQ", StringHelper.GetShortName(msg.strSrcRoleName));
                tTipParam.LButtonFont = Global.GetTip("M_P_N_P_2");
                tTipParam.RButtonFont = Global.GetTip("t_1");
                tTipParam.nCountDown = 10;
                tTipParam.countDownButton = "Left";
                tTipParam.RCallBack = () =>
                {
                    var tParam = new Mount.Msg_C2S_Mount_Agree_Love()
                    {
                        strInviteRoleID = msg.strSrcRoleID
                    };
                    Global.SendLuaMsg<Mount.Msg_C2S_Mount_Agree_Love>("mount", 201, tParam);

                };
                tTipParam.LCallBack = () =>
                {
                    var tParam = new Mount.Msg_C2S_Mount_Forbid_Love()
                    {
                        strInviteRoleID = msg.strSrcRoleID
                    };
                    Global.SendLuaMsg<Mount.Msg_C2S_Mount_Forbid_Love>("mount", 203, tParam);

                };
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tTipParam);
            }
		}
	}

    public void OnLineClick()
    {
        AllaNor.MsgDispatch.SendMsg("ZaiXianJiangLi_ICON_Click");
    }


    public void ChangJoystaic(bool isJoyLeft)
    {
        // Nothing changes when the requested side already matches the current direction; otherwise
        // the rotary controller changes direction and isAnchorTran is cleared.
        if (isJoyLeft && RotaryContrillerView.JoyDir == RotaryContrillerView.Dir.Left || !isJoyLeft && RotaryContrillerView.JoyDir == RotaryContrillerView.Dir.Right)
        {
            return;
        }

        _rotaryContrillers.ChangeJoyDir();
        Joystick.isAnchorTran = false;
    }

    private void ShowTopTips(object param)
    {
        // A null param shows an alert tip instead of the top tips.
        if (param == null)
        {
            Global.Alert(Global.GetTip("G_P_C_11404"));
            return;
        }
        LoggerHelper.Debug("地图名称=="+ Global.mInterClient.mMap.mMap_ID+"=="+LogicLibrary.ZhanJiangDuoQiPanelLogic.showCutDownTimeIs);
        // On maps whose ID contains dqz, the tips show only while the static flag is set, and
        // clearing the flag makes the next call hide them; other maps always show and init the
        // tips.
        if (Global.mInterClient.mMap.mMap_ID.Contains("dqz"))
        {
            if (ZhanJiangDuoQiPanelLogic.showCutDownTimeIs)
            {
                ZhanJiangDuoQiPanelLogic.showCutDownTimeIs = false;
                mTopTips.gameObject.AFShow();
                mTopTips.FBStartCountDown.gameObject.AFShow();
                mTopTips.InitData(param);
            }
            else
            {
                mTopTips.gameObject.AFHide();
            }
        }
        else
        {
            mTopTips.gameObject.AFShow();
            mTopTips.InitData(param);
        }
        
    }

    public void QuitMapLoading(object param)
    {
        if (null != Global.mInterClient.mMap)
        {
            var tInfo = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            // The PK tip needs map info with _map_if_showpk equal to 1 and hides the start icon
            // and countdown; the alert check runs whenever a map exists.
            if (null != tInfo && tInfo._map_if_showpk == 1)
            {
                mTopTips.gameObject.AFShow();
                mTopTips.startIcon.AFHide();
                mTopTips.FBStartCountDown.gameObject.AFHide();
                mTopTips.ShowPKTip();
            }

            CheckIfShowMapAlert();
        }
    }

    //检查要显示边框的队列
    private void CheckIfShowMapAlert()
    {
        // Alerts once, on the first exact match in alertMapID; an empty map ID skips the loop.
        string map_name = Global.GetMapID();
        if(!string.IsNullOrEmpty(map_name))
        for (int i = 0; i < alertMapID.Length; i++)
        {
            if (alertMapID[i].Equals(map_name))
            {
                    Global.Alert(Global.GetTip("ID_INFO_PVP_FRIST_NEWS_FORHIDE_EFFECT"));
                    return;
            }
        }
    }

    IEnumerator ShowBossCome_Effect(int time)
    {
        // Except on ghcj, NPC talk slides out while the effect shows.
        if (!Global.mInterClient.mMap.mMap_ID.Equals("ghcj"))
        {
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.NPCTALK_SLIDE_OUT);
        }


        mBossEffect.AFShow();
        // Counts down one second per step, and at zero hides the effect and slides NPC talk in.
        // With time 0 or less, the loop is skipped and the effect hides at once without the
        // slide-in message.
        while (time > 0)
        {
            yield return new WaitForSeconds(1);
            time--;
           
            if (time == 0)
            {
                mBossEffect.AFHide();
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.NPCTALK_SLIDE_IN);
            }
        }
        mBossEffect.AFHide();
    }

    IEnumerator ShowPKTip(int time)
    {
        // Shows the PK banner for time seconds; a non-positive time hides it immediately.
        BOSSPK.AFShow();
        while (time > 0)
        {
            yield return new WaitForSeconds(1);
            time--;

            if (time == 0)
            {
                BOSSPK.AFHide();

            }
        }
        BOSSPK.AFHide();
    }

    IEnumerator ShowCampWarCountTime(int time)
    {
        campWarCountTime_lbl.gameObject.AFShow();
        // The first child effect stays hidden during the countdown.
        var tTxtEffect = campWarCountTime_lbl.transform.GetChild(0);
        if (tTxtEffect != null)
        {
            tTxtEffect.gameObject.AFHide();
        }

        // The text is written before each wait, so time 3 shows 3, 2, 1 and then clears after
        // three seconds.
        while (time > 0)
        {
            campWarCountTime_lbl.text = Global.GetTip("P&T_A&10") + "：" + TimeFormatHelper.Second2DisplayNew(time);
            yield return new WaitForSeconds(1);
            time--;
        }
        campWarCountTime_lbl.text = "";
        // The child effect then shows, and its scale tween replays from the start before the label
        // hides after the cached wait.
        if (tTxtEffect != null)
        {
            tTxtEffect.gameObject.AFShow();
            var scale = tTxtEffect.GetComponent<TweenScale>();
            if (scale != null)
            {
                scale.ResetToBeginning();
                scale.PlayForward();
            }
        }
        yield return WaitForSecondsCache.WaitForSeconds_2;

        campWarCountTime_lbl.gameObject.AFHide();
    }

    public void StopCampWarCountTime()
    {
        // Acts only while the label is visible, restarting with 0 so the countdown jumps straight
        // to the end effect and hide.
        if (campWarCountTime_lbl.gameObject.activeSelf)
        {
            if (ShowCampWarTimeCoroutine != null)
            {
                StopCoroutine(ShowCampWarTimeCoroutine);
            }
            StartCoroutine(ShowCampWarCountTime(0));
        }
    }

    private void ShowNextLabaContent(object param)
    {
        // The horn item is loaded lazily.
        if (Global.uiMsgReceive.GetChatHornItemData() == null)
        {
            Global.uiMsgReceive.LoadChatHornItemData();
        }
        ChatHornItemData ItemData = Global.uiMsgReceive.GetChatHornItemData();
        // An empty queue or a missing item leaves everything unchanged.
        if (ItemData != null && this.mLabaDataTb.Count > 0)
        {
            ItemData.gameObject.AFShow();
            ItemData.InitMsg(this.mLabaDataTb[0]);
            this.mLabaDataTb.RemoveAt(0);
        }
    }
}
