/*
 * Drives a 12-slot prize wheel panel: it asks a Lua-side handler for its setup through IconTalk,
 * fills the panel from talk-window messages, and fetches draw records over HTTP. Startup waits for
 * talk id 1 to load the prize texture, and that load's callback runs StartOk to show the content
 * and start the pollers. A click sends a signed draw request; a code 2 reply sets targetPosition
 * and resets action to 0, which Rotate in FixedUpdate then steps through acceleration, two
 * full-speed turns, a run to the target and a deceleration. Each spin ends by snapping the
 * pointer, refreshing records and sending "102" to Lua, while the running flag blocks new draws
 * until a talk id 10 result or a failure code clears it. Lamp blinking runs in Update and pauses
 * while the wheel turns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ChouJiang;
using LitJson;
using UnityEngine;

public class ChouJiangPanel : MonoBehaviour
{
    //正常页面上的控件
    public GameObject mContent;
    public UITexture mRewardTexture;
    public UILabel mCountText;
    public UILabel mShareText;
    public UIPanel mRightUpPanel;
    public UILabel mRightUpText;
    public UILabel mRightDownText;
    public GameObject mBtnQueDing;
    public GameObject mShareButton;
    //抽奖的过程控件
    public GameObject mWhite;
    public GameObject mPointer;
    //抽奖结果控件
    public GameObject mJieGuo;
    public RewardItem mItem;
    //跑马灯部分的滑动条
    public UIScrollBar mRightUpSlider;
    public UIScrollBar mRightDownSlider;

    //注意表里怎么排的灯
    public List<UISprite> mDengList1;
    public List<UISprite> mDengList2;
    /// <summary>
    /// When true, DengShan alternates the two lamp lists; a code 2 draw reply sets it false and
    /// ShowResult sets it back to true.
    /// </summary>
    private bool isDengShan = true;

    //转的圈数
    private const int RUNNING_COUNT = 2;
    //开始转的时候的静止物品
    private int nowPosition = 1;
    //转完后该在的物品
    private int targetPosition = 1;

    private int rewardId;
    private string rewardName;
    //判断是否正在抽奖
    private bool running;

    /// <summary>
    /// Chooses which lamp list is lit on the next blink: true lights mDengList1 and darkens
    /// mDengList2.
    /// </summary>
    private bool alpha1 = true;
    //灯闪烁的计时器
    private float dengTime = 0;

    /// <summary>
    /// Spin phase read by Rotate: 0 accelerate, 1 full speed, 2 run to target, 3 decelerate; any
    /// value above 3 means the wheel is idle, so 4 is the resting state.
    /// </summary>
    private int action = 4;//抽奖的动作
    private float ttime = 0;//动作的变化计时
    /// <summary>
    /// Counts 30-degree slots passed in the current phase, starting at 1, and also scales the speed
    /// in phases 0 and 3.
    /// </summary>
    private int now = 1;//减速动画用到的顺序

    /// <summary>
    /// Event id taken from the fourth field of the talk id 1 message and sent back to Lua by
    /// shareCallBack after a successful share.
    /// </summary>
    private string mShareEvent;

    private ChouJiangHelper helper = new ChouJiangHelper();
    public delegate void ShareCallBack(bool successful);

    //started
    #region
    private void Start()
    {
        // Blocks RollAllChouJiang until DelayStartRoll, started from StartOk, sets it true two
        // seconds later.
        canRoll = false;
        GameObjectExpand.AFHide(mContent);
        // Asks Lua for the panel setup; the reply comes back through OnNpcTalkWindow as talk id 1,
        // whose texture load then calls StartOk.
        TalkLua("100");
    }

    private void StartOk()
    {
        GameObjectExpand.AFShow(mContent);
        PHPLoadMyChouJiang();
        PHPLoadAllChouJiang();

        mRightUpSlider.value = 0.1f;
        mRightUpSlider.barSize = 0.16f;
        mRightUpSlider.Karl_IsChange = true;

        mRightDownSlider.barSize = 0.32f;
        mRightDownSlider.Karl_IsChange = true;

        GameObjectExpand.AFHide(mWhite.gameObject);
        // Holds the top scroll text still for two seconds before auto-scrolling may start.
        StartCoroutine(DelayStartRoll());

        StartCoroutine(DelayLoadAllChouJiang());
    }

    private IEnumerator DelayStartRoll()
    {
        yield return new WaitForSeconds(2f);
        canRoll = true;
    }
    #endregion

    //update
    #region
    private void Update()
    {
        DengShan();
    }

    void FixedUpdate()
    {
        Rotate();
    }
    #endregion

    //event_add
    #region
    void OnEnable()
    {
        // Registered on enable and removed on disable, so talk-window messages reach this panel
        // only while it is active.
        AllaNor.MsgDispatch.AddListener((int)MsgDispatctherId.MOD_TALK_WINDOW, OnNpcTalkWindow);
    }

    void OnDisable()
    {
        AllaNor.MsgDispatch.RemoveListener((int)MsgDispatctherId.MOD_TALK_WINDOW, OnNpcTalkWindow);
    }

    void OnDestroy()
    {
        // If a spin was under way when the panel is destroyed, Lua still gets the same "102" that
        // ShowResult sends at the end of a spin.
        if (running)
        {
            TalkLua("102");
        }

    }
    #endregion

    //抽奖
    #region
    private void Rotate()//抽奖过程的逻辑
    {
        if (action > 3) return;
        ttime += Time.fixedDeltaTime;
        // Each case advances the pointer and counts a step in now only when RotatePointer reports
        // a 30-degree slot boundary.
        switch (action)
        {
            // Speed factor now/12 rises from about 0.08 to 1 across 12 slots, which is one full
            // turn of acceleration.
            case 0:
                ttime = 0;
                if (RotatePointer((float)now / 12))
                {
                    now++;
                }
                if (now > 12)
                {
                    now = 1;
                    action = 1;
                }
                break;
            // RUNNING_COUNT * 12 = 24 slots, so two full turns at full speed.
            case 1:
                ttime = 0;
                if (RotatePointer(1))
                {
                    now++;
                }
                if (now > RUNNING_COUNT * 12)
                {
                    now = 1;
                    action = 2;
                }
                break;
            // Keeps full speed until the slot counter reaches the server's target; the target must
            // lie in 1 to 12 for this phase to end.
            case 2:
                ttime = 0;
                RotatePointer(1);
                if (nowPosition == targetPosition)
                {
                    action = 3;
                }
                break;
            case 3:
                ttime = 0;
                // Speed factor (1.1 - now/12)/2 falls from about 0.51 at now = 1 to 0.05 at now =
                // 12. Because these are 12 more slots, one full turn, the pointer stops back on
                // targetPosition.
                if (RotatePointer((1.1f - (float)now / 12) / 2))
                {
                    now++;
                }
                if (now > 12)
                {
                    // Snaps away the leftover angle so the pointer sits exactly on its slot before
                    // the result is shown.
                    AdjustPointerAngle();
                    StartCoroutine(ShowResult());
                    action = 4;
                    now = 1;
                }
                break;
        }
    }

    private void AdjustPointerAngle()
    {
        float x = 0;
        float y = 180;
        // Each slot spans 30 degrees, with slot 1 at 0; for example, slot 5 gives z = 120.
        float z = 30 * (nowPosition - 1);
        mPointer.transform.localEulerAngles = new Vector3(x, y, z);
    }

    private IEnumerator ShowResult()
    {
        yield return new WaitForSeconds(0.5f);
        PHPLoadMyChouJiang();
        PHPLoadAllChouJiang();
        TalkLua("102");
        isDengShan = true;
    }

    /// <summary>
    /// Degrees turned since the last slot boundary, kept between 0 and 30; the code 2 reply resets
    /// it to 0 before a spin.
    /// </summary>
    private float nowAngle = 0;
    private bool isCross15 = false;
    /// <summary>
    /// Turns the pointer by a speed factor and returns true only on the step that crosses into the
    /// next 30-degree slot.
    /// </summary>
    private bool RotatePointer(float xishu)
    {
        // At 700 degrees per second times the factor; with a 0.02 s fixed step and factor 1, that
        // is 14 degrees per step, so a slot takes about three steps.
        float rotateOffset = Time.fixedDeltaTime * 700 * xishu;

        mPointer.transform.Rotate(0, 0, rotateOffset);
        nowAngle += rotateOffset;
        // Moves the white highlight once per slot, at its midpoint; isCross15 stops a repeat on
        // the later steps within the same slot.
        if (!isCross15 && nowAngle >= 15)
        {
            isCross15 = true;
            RotateWhite();
        }
        // Subtracting 30 rather than zeroing keeps the overshoot, so the total rotation stays
        // matched to the slot count.
        if (nowAngle >= 30)
        {
            nowAngle -= 30;
            // Wraps slot 12 back to 1.
            nowPosition = (++nowPosition > 12 ? 1 : nowPosition);
            isCross15 = false;
            return true;
        }
        return false;
    }

    private void RotateWhite()
    {
        GameObjectExpand.AFShow(mWhite.gameObject);
        mWhite.transform.Rotate(0, 0, 30);
    }
    #endregion

    //网络
    #region
    private void PHPLoadMyChouJiang()
    {
        string account = DisplayMap.mLoginName;
        string player = Global.mInterClient.mMainCharacter.mName;
        player = helper.UrlEncode(player);
        // The player name is URL-encoded, but the account is appended as it is.
        string url = ChouJiangHelper.URL_MY + "?account=" + account + "&playername=" + player;
        Global.netload.LoadText(url, PHPLoadMyChouJiangDone, null, false);
    }

    private void PHPLoadMyChouJiangDone(object retVal, object param)
    {
        string content = (string)retVal;
        string texts = "";
        JsonData json = JsonMapper.ToObject(content);
        JsonData records = json["record"];
        // Expects a "record" array whose entries have "time" and "msg"; each entry becomes one
        // line, with time and message joined without a separator.
        for (int i = 0; i < records.Count; i++)
        {
            string time = records[i]["time"].ToString();
            string msg = records[i]["msg"].ToString();
            texts = texts + time + msg + "\n";
        }
        mRightDownText.text = texts;
        mRightDownSlider.value = 0.1f;
    }

    private void PHPLoadAllChouJiang()
    {
        string url = ChouJiangHelper.URL_NEW;
        Global.netload.LoadText(url, (object retVal, object param) =>
        {
            mRightUpText.text = (string)retVal;
        }, null, false);
    }

    private void shareCallBack(bool successful)
    {
        if (!successful)
            return;
        TalkLua(mShareEvent);
    }

    private void PHPChouJiang()
    {
        string account = DisplayMap.mLoginName;
        string player = Global.mInterClient.mMainCharacter.mName;
        string serverId = DisplayMap.mServerId;
        string timestamp = helper.GetTimeStamp(true);
        // The MD5 sign covers account, raw player name, server id and timestamp in that order,
        // plus a fixed suffix, so it is computed before the name is URL-encoded.
        string sign = helper.GetMD5(account + player + serverId + timestamp + "YOUR_SIGN_TOKEN");
        string url = ChouJiangHelper.URL_CJ + "?account=" + account + "&playername=" + helper.UrlEncode(player) + "&zoneid=" + serverId + "&tstamp=" + timestamp + "&sign=" + sign;
        Global.netload.LoadText(url, PHPChouJiangDone, null, false);
    }

    /*
code = 0，‘抽奖失败’
code = 1，‘未参与’，
code = 2，成功，返回一个数字id，这是转盘应该在的位置
    */
    private void PHPChouJiangDone(object retVal, object param)
    {
        string content = (string)retVal;
        JsonData json = JsonMapper.ToObject(content);
        // A missing or non-numeric code becomes 0 through AFToInt and is treated as a failed draw;
        // any code above 2 leaves running set.
        int code = StringExpand.AFToInt(json["code"].ToString(), 0);
        switch (code)
        {
            case 0:
                Global.Alert(Global.TIP_ERROE);
                running = false;
                break;
            case 1:
                Global.Alert(Global.TIP_ALREADY);
                running = false;
                break;
            case 2:
                //这个action影响Rotate转圈逻辑
                targetPosition = StringExpand.AFToInt(json["id"].ToString(), 0);
                // Starts the spin that Rotate advances on each fixed step; running stays true
                // until the talk id 10 result reaches ShowJieGuo.
                action = 0;
                ttime = 0;
                now = 1;
                //重置一些转完圈后要变的东西
                nowAngle = 0;
                // Turns off lamp blinking during the spin; OnChouJiangClick has already set every
                // lamp fully lit.
                isCross15 = false;
                isDengShan = false;
                break;
            default:
                break;
        }
    }
    #endregion

    //talk_handle
    #region
    private void OnNpcTalkWindow(object param)
    {
        // The message must carry int "windowid" and "talkid" and a string "msg"; messages for any
        // window other than 60 are ignored.
        Dictionary<object, object> eventParam = (Dictionary<object, object>)param;
        int windowId = (int)eventParam["windowid"];
        int byTalkId = (int)eventParam["talkid"];
        string content = (string)eventParam["msg"];
        if (windowId != 60) return;
        // Keeps only the text before the first '?', so "a_b?x" becomes "a_b". Empty pieces are
        // dropped, so text with no characters other than '?' leaves no entry and indexing it
        // throws.
        content = content.Split(new char[] { '?' }, StringSplitOptions.RemoveEmptyEntries)[0];
        switch (byTalkId)
        {
            case 1:
                HandleTalkid_1(content);
                break;
            case 2:
                SetCountText(content);
                break;
            case 10:
                ShowJieGuo(content);
                break;
            case 3:
                break;
        }
    }

    private void HandleTalkid_1(string content)
    {
        // Fields in order: texture file name, draw count text, optional share text, optional share
        // event. At least two fields are required.
        string[] strs = content.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
        LoadRewardTexture(strs[0]);
        SetCountText(strs[1]);
        if (strs.Length >= 3)
        {
            SetShareText(strs[2]);
        }
        if (strs.Length >= 4)
        {
            mShareEvent = strs[3];
            SetShareButtonActive(true);
        }
    }

    private IEnumerator DelayLoadAllChouJiang()
    {
        while (true)
        {
            yield return new WaitForSeconds(30);
            PHPLoadAllChouJiang();
        }
    }
    #endregion

    //button
    #region
    public void Sound()
    {
        Global.OpenCloseSound();
    }

    public void OnChouJiangClick()
    {
        if (running)
        {
            Global.Alert(Global.GetTip("C_J_P_11301"));
            return;
        }
        // Set before the request goes out, so repeated clicks during the network round trip are
        // refused by the check above.
        running = true;
        // Fully lights both lamp lists, so the spin starts with every lamp lit instead of in
        // mid-blink.
        foreach (UISprite sprite in mDengList1)
        {
            sprite.alpha = 1;
        }
        foreach (UISprite sprite in mDengList2)
        {
            sprite.alpha = 1;
        }
        PHPChouJiang();
    }

    public void OnHelpClick()
    {
        TalkLua("101");
    }

    public void OnQueDing()
    {
        GameObjectExpand.AFHide(mJieGuo);
    }

    public void OnFenxiang()
    {

    }

    public void OnRightUpTextPressDown()
    {
        canRoll = false;
    }

    public void OnRightUpTextPressUp()
    {
        canRoll = true;
    }
    #endregion

    //talk_set
    #region
    private void SetCountText(string text)
    {
        mCountText.text = text;
    }

    private void SetShareText(string text)
    {
        mShareText.text = text;
    }

    private void SetShareButtonActive(bool active)
    {
        mShareButton.SetActive(active);
    }

    private void HandleTypeId(string typeIdStr, string numberStr)
    {
        int typeId = StringExpand.AFToInt(typeIdStr, 0);
        mItem.ClearData();
        mItem.AutoSetData(typeId, numberStr);
    }
    #endregion

    //reward_texture
    #region
    private void LoadRewardTexture(string fileName)
    {
        // Loads from the wheel data path plus the name given by Lua; the completion callback
        // continues startup through StartOk.
        UITextureParam texParam = new UITextureParam(mRewardTexture.gameObject);
        texParam.texturePath = AssetsManager.data_zpcjPath + fileName;
        texParam.texture = mRewardTexture;
        texParam.isMakePixelPerfect = true;
        texParam.loadDoneAction = LoadRewardTextureDone;
        UITextureManager.Instance.LoadTexture(texParam, true);
    }

    private void LoadRewardTextureDone(Texture tex, UITextureParam texParam)
    {
        StartOk();//开始逻辑处在最后StartOK()
    }
    #endregion

    //talk_handle_2
    #region
    private void ShowJieGuo(string msg)
    {
        GameObjectExpand.AFShow(mJieGuo);
        running = false;
        string[] strs = msg.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
        // Expects "typeId_number", where the first part is parsed to an int (0 if invalid) and the
        // second is passed on as text.
        HandleTypeId(strs[0],strs[1]);
    }
    #endregion

    //lua_tell
    #region
    private void TalkLua(string talkId)
    {
        // Every request to Lua goes to the "luckwheel" handler with only the talk id; replies come
        // back through OnNpcTalkWindow.
        Global.mInterClient.IconTalk("luckwheel", "", talkId);
    }
    #endregion

    //deng_shan
    #region
    private void DengShan()
    {
        if (isDengShan)
        {
            dengTime += Time.deltaTime;
            // Swaps the lit list every 0.25 s, so each list is on for 0.25 s and off for 0.25 s.
            if (dengTime >= 0.25f)
            {
                dengTime = 0;
                if (alpha1)
                {
                    ChangeDengAlpha(1,0);
                }
                else
                {
                    ChangeDengAlpha(0,1);
                }
                alpha1 = !alpha1;
            }
        }
    }

    private void ChangeDengAlpha(float a1, float a2)
    {
        foreach (UISprite sprite in mDengList1)
        {
            sprite.alpha = a1;
        }
        foreach (UISprite sprite in mDengList2)
        {
            sprite.alpha = a2;
        }
    }
    #endregion

    //slider
    #region
    private float mRollTime = 0.02f;
    private float mRollGet = 0;
    private bool canRoll = true;
    /// <summary>
    /// Moves the top slider 0.001 every 0.02 s, about 20 seconds from 0 to 1; on reaching the end
    /// it resets to 0 and pauses two seconds through DelayStartRoll.
    /// </summary>
    private void RollAllChouJiang()
    {
        if (!canRoll) { return; }
        mRollGet += Time.deltaTime;
        if (mRollGet >= mRollTime)
        {
            mRollGet = 0;
            mRightUpSlider.value += 0.001f;
            if (mRightUpSlider.value >= 1)
            {
                mRightUpSlider.value = 0;
                canRoll = false;
                StartCoroutine(DelayStartRoll());
            }
        }
    }
    #endregion
}
