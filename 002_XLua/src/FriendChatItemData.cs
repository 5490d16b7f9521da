/*
 * Builds and lays out one friend-chat bubble, either a text message or a voice message, and
 * handles taps on its links and its voice playback. GetData posts its arguments through
 * MsgDispatch, and every live item receives the message, but only the item whose DataClass matches
 * the payload acts on it. GetDataLogic parses the message and fills in the avatar and frame.
 * ChangePositionLogic then sizes the label and background and stacks the item under the previous
 * one, using nowChatPositionY and isFristChat on the owning FriendPanelView. Voice playback
 * toggles between the PlaySoundEffect coroutine and StopPlaySound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DG.Tweening;
using UnityEngine.UI;
using AllaNor;
using MessageLibrary;
using LogicLibrary;
using XLua;
///===============================
//----2019/2/22
///----社交聊天Item
///--------------------------
public class FriendChatItemData : MonoBehaviour
{
    #region 定义
    /// <summary>
    /// 头像框1 gameObject
    /// </summary>
    public GameObject headBg1_go;
    /// <summary>
    /// 头像框2 gameObject
    /// </summary>
    public GameObject headBg2_go;
    /// <summary>
    /// 头像icon 
    /// </summary>
    public UISprite headIcon_spr;

    /// <summary>
    /// 聊天容器素材
    /// </summary>
    public GameObject mContent;
    /// <summary>
    /// 聊天内容
    /// </summary>
    public UILabel mMsg;
    /// <summary>
    /// 聊天内容背景
    /// </summary>
    public UISprite mMsg_Bg;
    /// <summary>
    /// 用户头像
    /// </summary>
    public UISprite mTouXIang;
    /// <summary>
    /// 头像框
    /// </summary>
    public UISprite mTouXiangKuang;
    /// <summary>
    /// 头像框Texture
    /// </summary>
    public UITexture mTouXiangKuangTex;
    /// <summary>
    /// 语音icon
    /// </summary>
    public Transform mSoundIcon;
    /// <summary>
    /// 国家ID
    /// </summary>
    public int countryId;
    /// <summary>
    /// 聊天消息头像框默认宽度（除去扩展内容）
    /// </summary>
    public const int mMsg_BgDefaultWidth = 54;
    /// <summary>
    /// 聊天消息头像框默认高度（除去扩展内容）
    /// </summary>
    public const int mMsg_BgDefaultHeight = 64;
    /// <summary>
    /// 聊天消息头像框默认扩展高度（默认1/4行）
    /// </summary>
    public const int mMsg_BgDefaultHeightAdd = 25;
    /// <summary>
    /// 聊天消息头像框默认扩展宽度（文字宽度为0）
    /// </summary>
    public const int mMsg_BgDefaultWidthAdd = 10;
    /// <summary>
    /// 聊天消息头像框默认坐标高度
    /// </summary>
    public const float mMsg_BgDefaultOffsetY = -110f;
    /// <summary>
    /// 聊天消息头像框默认坐标宽度=左
    /// </summary>
    public const float mMsg_BgDefaultLeftOffsetX = 50f;
    /// <summary>
    /// 聊天消息头像框默认坐标宽度=右
    /// </summary>
    public const float mMsg_BgDefaultRightOffsetX = 492f;
    /// <summary>
    /// 聊天消息头像框最大宽度
    /// </summary>
    public const int bgMaxWidth = 535;
    /// <summary>
    /// 聊天消息默认高度（除去扩展内容）
    /// </summary>
    const float mMsgDefaultOffsetY = -128f;
    /// <summary>
    /// 聊天消息默认坐标宽度=左
    /// </summary>
    const float mMsgDefaultLeftOffsetX = 83f;
    /// <summary>
    /// 聊天消息默认坐标宽度=右
    /// </summary>
    const float mMsgDefaultRightOffsetX = 465f;
    /// <summary>
    /// 聊天消息宽度
    /// </summary>
    const int mMsgWidthOther = 480;
    /// <summary>
    /// 语音偏移=右
    /// </summary>
    const int yuYinIffsetR = 50;
    /// <summary>
    /// 语音偏移=左
    /// </summary>
    const int yuYinIffsetL = 20;
    /// <summary>
    /// 用户头像默认坐标高度
    /// </summary>
    public const float mTouXiangDefaulyOffsetY = -134f;
    /// <summary>
    /// 用户头像默认坐标宽度=左
    /// </summary>
    public const float mTouXiangDefaulyLeftOffsetX = 5f;
    /// <summary>
    /// 用户头像默认坐标宽度=右
    /// </summary>
    public const float mTouXiangDefaulyRightOffsetX = 535f;

    /// <summary>
    /// 语音icon默认坐标高度
    /// </summary>
    public const float mSoundIconDefaultOffsetY = -137f;
    /// <summary>
    /// 语音icon默认坐标宽度=左
    /// </summary>
    public const float mSoundIconDefaultLeftOffsetX = 65f;
    /// <summary>
    /// 语音icon默认坐标宽度=右
    /// </summary>
    public const float mSoundIconDefaultRightOffsetX = 475f;

    /// <summary>
    /// 语音时间默认坐标高度
    /// </summary>
    public const float mSoundTimeLabDefaultOffsetY = -145f;
    /// <summary>
    /// 语音时间默认坐标宽度=左
    /// </summary>
    public const float mSoundTimeLabDefaultLeftOffsetX = 50f;
    /// <summary>
    /// 语音时间默认坐标宽度=右
    /// </summary>
    public const float mSoundTimeLabDefaultRightOffsetX = -465f;
    /// <summary>
    /// 红点坐标高度
    /// </summary>
    public const float mRedPointDefaultOffsetY = -118f;

    /// <summary>
    /// 聊天头像框背景名称-左
    /// </summary>
    public const string liaoTianKuangDefaultName1 = "img_duihua_di";
    /// <summary>
    /// 聊天头像框背景名称-右
    /// </summary>
    public const string liaoTianKuangDefaultName2 = "img_duihua_di";

    /// <summary>
    /// 动画图标资源
    /// </summary>
    public List<UISprite> mSoundEffect_Icons = new List<UISprite>();

    /// <summary>
    /// 新语音标记
    /// </summary>
    public UISprite mNewSoundRedpoint;
    /// <summary>
    /// 语音时间背景
    /// </summary>
    public UISprite mSoundTimeBg;
    /// <summary>
    /// 语音时间
    /// </summary>
    public UILabel mSoundTimeLab;
    /// <summary>
    /// 聊天数据
    /// </summary>
    private FriendChatItemData DataClass;


    #endregion
    /// <summary>
    /// 所属方向
    /// </summary>
    private bool right;

    /// <summary>
    /// Owning panel. It holds the vertical cursor nowChatPositionY and the isFristChat flag, which
    /// ChangePositionLogic reads and updates, and it is asked to reposition and reset its scroll
    /// bar after each item is placed.
    /// </summary>
    private FriendPanelView mTarget;

    /// <summary>
    /// Set only when the message contained soundKey. It selects the layout branch in
    /// ChangePositionLogic and gates PlaySoundLogic and the stop in OnDestroy.
    /// </summary>
    private bool isSoundMsg;

    /// <summary>
    /// 音频KEY
    /// </summary>
    private string soundKey;

    /// <summary>
    /// Text of a plain message after the link-tag rewrite in GetDataLogic.
    /// </summary>
    private string msg;

    /// <summary>
    /// 播放声音中
    /// </summary>
    private bool mPlayingSound;

    /// <summary>
    /// 播放声音时间
    /// </summary>
    private int playSoundTime;
    /// <summary>
    /// 聊天参数
    /// </summary>
    private FriendChatParam Chatparam;


    #region Function
    private void AddUIListeners()
    {
    }
    /// <summary>
    /// Every item subscribes to the same three message names, so each dispatch reaches all live
    /// items; the handlers filter by comparing the payload against DataClass.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("FriendChatItemData_GetData", GetDataLogic);
        MsgDispatch.AddListener("FriendChatItemData_Label_Event", Label_EventLogic);
        MsgDispatch.AddListener("FriendChatItemData_playSound", PlaySoundLogic);
    }
    /// <summary>
    /// Must mirror AddListeners name for name; it runs from OnDestroy so a destroyed item stops
    /// receiving dispatches.
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("FriendChatItemData_GetData", GetDataLogic);
        MsgDispatch.RemoveListener("FriendChatItemData_Label_Event", Label_EventLogic);
        MsgDispatch.RemoveListener("FriendChatItemData_playSound", PlaySoundLogic);
    }
    #region mono
    void Awake()
    {
        // DataClass is the identity token that the dispatch handlers compare against, so it is set
        // before the listeners are added.
        DataClass = this;
        AddListeners();
    }
    void OnDestroy()
    {
        RemoveListeners();
        // A voice bubble destroyed during playback stops the coroutine and the audio player
        // instead of leaving them running.
        if (isSoundMsg && mPlayingSound)
            StopPlaySound(null);
    }
    #endregion

    /// <summary>
    /// Entry point for filling the item. countryId is stored directly, while the rest travels
    /// through the GetData message as a dictionary keyed this, param and target, so the layout runs
    /// in GetDataLogic on the listener that owns the matching this.
    /// </summary>
    public void GetData(FriendChatParam param, FriendPanelView target)
    {
        countryId = param.countryId;
        var p = new Dictionary<string, object>();
        p.Add("this", this);
        p.Add("param", param);
        p.Add("target", target);
        MsgDispatch.SendMsg("FriendChatItemData_GetData", p, true);
    }

    /// <summary>
    /// Fills in either the voice layout or the text label, then the avatar and frame by side, then
    /// calls ChangePositionLogic to size and stack the bubble, and finally places the new-voice red
    /// point. Voice messages are split on '#': for a message such as soundKey#5#k1#hi, index 1
    /// gives 5 seconds, index 2 gives the key k1, and an optional index 3 gives text shown beside
    /// the icon.
    /// </summary>
    public void GetDataLogic(object param1)
    {
        var param = (Dictionary<string, object>)param1;
        // Items other than the addressed one return here; the cast throws if the this entry is not
        // a FriendChatItemData.
        if (DataClass != (FriendChatItemData)param["this"])
        {
            return;
        }
        Chatparam = (FriendChatParam)param["param"];
        var target = (FriendPanelView)param["target"];

        // Assigns the global NGUIText dynamic font only when none is set yet, taking it from the
        // A750-14 entry of Global.FontDic.
        if (null == NGUIText.dynamicFont)
        {
            NGUIText.dynamicFont = Global.FontDic["A750-14"].dynamicFont;
        }
        mTarget = target;

        right = Chatparam.right;
        // Own messages (right) anchor the label at its top-right so the text grows leftward from
        // the avatar side; the other side grows rightward.
        mMsg.pivot = right ? UIWidget.Pivot.TopRight : UIWidget.Pivot.TopLeft;

        if (Chatparam.msg.Contains("soundKey"))
        {
            mSoundIcon.gameObject.AFShow();
            // Indexes 1 and 2 are read unconditionally, so a voice message needs at least three
            // '#'-separated parts.
            var _msg = Chatparam.msg.Split('#');
            playSoundTime = AFUtil.ParseInt(_msg[1], 0);
            // The icon sits at the side's default x, shifted toward the center by the label width
            // when the label already holds text.
            if (right)
            {
                if (string.IsNullOrEmpty(mMsg.text))
                {
                    mSoundIcon.localPosition = new UnityEngine.Vector3(mSoundIconDefaultRightOffsetX, mSoundIconDefaultOffsetY, 0);
                }
                else
                {
                    mSoundIcon.localPosition = new UnityEngine.Vector3(mSoundIconDefaultRightOffsetX - mMsg.width, mSoundIconDefaultOffsetY, 0);
                }
                // A 180° turn about Y mirrors the icon and the time label for the right side, so
                // the label's pivot and local offset are set in that mirrored frame.
                mSoundIcon.localEulerAngles = new UnityEngine.Vector3(0, 180);
                mSoundTimeLab.transform.localEulerAngles = new UnityEngine.Vector3(0, 180);
                mSoundTimeLab.pivot = UIWidget.Pivot.Right;
                mSoundTimeLab.transform.localPosition = new UnityEngine.Vector3(24, -4, 0);
            }
            else
            {
                if (string.IsNullOrEmpty(mMsg.text))
                {
                    mSoundIcon.localPosition = new UnityEngine.Vector3(mSoundIconDefaultLeftOffsetX, mSoundIconDefaultOffsetY, 0);
                }
                else
                {
                    mSoundIcon.localPosition = new UnityEngine.Vector3(mSoundIconDefaultLeftOffsetX + mMsg.width, mSoundIconDefaultOffsetY, 0);
                }
            }

            // The duration label is the raw seconds field followed by the localized unit tip; its
            // width feeds every background width below.
            mSoundTimeLab.text = _msg[1] + Global.GetTip("P_S_10285");
            soundKey = _msg[2];
            isSoundMsg = true;
            // The red point reflects the unplayed flag carried on the FriendChatParam, which
            // PlaySoundLogic clears.
            mNewSoundRedpoint.enabled = Chatparam.isNewSound;
            //测试Tag
            if (_msg.Length > 3)
            {
                // Only a fourth field puts text in the label, using the same font setup as plain
                // messages.
                mMsg.bitmapFont = Global.FontDic["A750-14"];
                mMsg.fontSize = 22;
                mMsg.keepCrispWhenShrunk = UILabel.Crispness.Never;
                mMsg.text = _msg[3];
            }

            if (right)
            {

                if (string.IsNullOrEmpty(mMsg.text))
                {
                    // Voice-only bubble: 54 + time label width + 20. For example, a 40-wide label
                    // gives 114, with the fixed height of 64.
                    mMsg_Bg.width = mMsg_BgDefaultWidth + mSoundTimeLab.width + yuYinIffsetL;
                    mMsg_Bg.height = mMsg_BgDefaultHeight;
                }
                else
                {
                    LoggerHelper.Debug("社交聊天消息==mSoundTimeLabWidth-->" + mSoundTimeLab.width);
                    mMsg.transform.localPosition = new Vector3(mMsg_BgDefaultRightOffsetX - mSoundTimeLab.width, mMsgDefaultOffsetY, 0);
                    // Voice plus text: 10 + time + 20 + (text − 10) + 54 reduces to time + text +
                    // 74, so 40 and 100 give 214. ChangePositionLogic later recomputes this with a
                    // cap of 535.
                    mMsg_Bg.width = mMsg_BgDefaultWidthAdd + mSoundTimeLab.width + yuYinIffsetL + (mMsg.width - mMsg_BgDefaultWidthAdd) + mMsg_BgDefaultWidth;
                    mMsg_Bg.height = mMsg_BgDefaultHeight;
                }

                mMsg_Bg.spriteName = liaoTianKuangDefaultName2;
                headBg1_go.AFHide();
                headBg2_go.AFShow();
            }
            else
            {
                if (string.IsNullOrEmpty(mMsg.text))
                {
                    mMsg_Bg.width = mMsg_BgDefaultWidth + mSoundTimeLab.width + yuYinIffsetL;
                    mMsg_Bg.height = mMsg_BgDefaultHeight;
                }
                else
                {
                    mMsg.transform.localPosition = new Vector3(mMsgDefaultLeftOffsetX + mSoundTimeLab.width, mMsgDefaultOffsetY, 0);
                    mMsg_Bg.width = mMsg_BgDefaultWidthAdd + mSoundTimeLab.width + yuYinIffsetL + (mMsg.width - mMsg_BgDefaultWidthAdd) + mMsg_BgDefaultWidth;
                    mMsg_Bg.height = mMsg_BgDefaultHeight;
                }
                mMsg_Bg.spriteName = liaoTianKuangDefaultName1;
                headBg2_go.AFHide();
                headBg1_go.AFShow();
            }
        }
        else
        {
            mNewSoundRedpoint.enabled = false;
            mSoundIcon.gameObject.AFHide();
            msg = Chatparam.msg;

            // Plain messages without an event: marker get the label's collider disabled, so the
            // label no longer takes taps.
            if (!msg.Contains("event:"))
                mMsg.gameObject.GetComponent<BoxCollider>().enabled = false;

            // The two replacements turn the [**l and **l] markers into NGUI [url and url] link
            // tags, which GetUrlAtPosition reads in Label_EventLogic.
            msg = msg.Replace("[**l", "[url");
            msg = msg.Replace("**l]", "url]");

            mMsg.bitmapFont = Global.FontDic["A750-14"];
            mMsg.fontSize = 22;
            mMsg.keepCrispWhenShrunk = UILabel.Crispness.Never;
            mMsg.text = msg;
        }

        if (right)
        {
            // The right side always shows the local main character's head and frame; the left side
            // uses the friend icon and frame stored in FriendPanelView's static fields.
            mTouXIang.spriteName = Global.GetPlayerHeadIconName(Global.mInterClient.mMainCharacter.GetAppearanceID(2200), Global.mInterClient.mMainCharacter.mGender, Global.mInterClient.mMainCharacter.mJob, false);
            SettingHeadKuangIcon(Global.GetPlayerHeadIconBgName(Global.mInterClient.mMainCharacter.GetAppearanceID(2000)));
            mMsg_Bg.spriteName = liaoTianKuangDefaultName2;
            headBg1_go.AFHide();
            headBg2_go.AFShow();
        }
        else
        {
            mTouXIang.spriteName = FriendPanelView.mFriendIcon;
            mMsg_Bg.spriteName = liaoTianKuangDefaultName1;
            LoggerHelper.Debug("头像框名称==左-->" + FriendPanelView.mFriendHeadBg);
            SettingHeadKuangIcon(Global.GetPlayerHeadIconBgName(FriendPanelView.mFriendHeadBg));
            headBg2_go.AFHide();
            headBg1_go.AFShow();
        }
        // Layout must run after the text and sprites are final, because it measures mMsg and
        // overwrites the background size set above.
        ChangePositionLogic();
        // The red point sits 5 units inside the bubble's far edge. Right bubbles extend leftward
        // from their x and left bubbles rightward, so a 214-wide right bubble at 492 puts it at
        // 283. The text check gives the same position either way.
        if (right)
        {
            if (string.IsNullOrEmpty(mMsg.text))
            {
                mNewSoundRedpoint.transform.localPosition = new UnityEngine.Vector3(mMsg_Bg.transform.localPosition.x - mMsg_Bg.width + 5, mRedPointDefaultOffsetY, 0);
            }
            else
            {
                mNewSoundRedpoint.transform.localPosition = new UnityEngine.Vector3(mMsg_Bg.transform.localPosition.x - mMsg_Bg.width + 5, mRedPointDefaultOffsetY, 0);
            }
        }
        else
        {
            if (string.IsNullOrEmpty(mMsg.text))
            {
                mNewSoundRedpoint.transform.localPosition = new UnityEngine.Vector3(mMsg_Bg.transform.localPosition.x + mMsg_Bg.width - 5, mRedPointDefaultOffsetY, 0);
            }
            else
            {
                mNewSoundRedpoint.transform.localPosition = new UnityEngine.Vector3(mMsg_Bg.transform.localPosition.x + mMsg_Bg.width - 5, mRedPointDefaultOffsetY, 0);
            }
        }
    }

    /// <summary>
    /// 解析头像框
    /// </summary>
    /// <param name="nameIcon"></param>
    private void SettingHeadKuangIcon(string nameIcon = "")
    {
        LoggerHelper.Debug("头像框名称-->" + nameIcon);
        string mIconName = nameIcon;
        // Prefers a sprite from the frame widget's atlas. When the atlas is missing or lacks the
        // name, it loads a texture of the same name from the goods icon path and swaps which of
        // the two widgets is visible. With no texture widget, nothing changes.
        if (mTouXiangKuang.atlas != null && mTouXiangKuang.atlas.GetSprite(mIconName) != null)
        {
            mTouXiangKuang.spriteName = mIconName;
            mTouXiangKuang.gameObject.AFShow();
            if (mTouXiangKuangTex != null)
                mTouXiangKuangTex.gameObject.AFHide();
        }
        else
        {
            if (mTouXiangKuangTex != null)
            {
                UITextureParam mUITexParam = new UITextureParam(mTouXiangKuangTex.gameObject);
                mUITexParam.texturePath = AssetsManager.data_GoodIconPath + mIconName;
                mUITexParam.texture = mTouXiangKuangTex;
                UITextureManager.Instance.LoadTexture(mUITexParam, true);

                mTouXiangKuang.gameObject.AFHide();
                mTouXiangKuangTex.gameObject.AFShow();
            }
        }
    }

    /// <summary>
    /// Lays out the voice icon as GetDataLogic does, sets a fixed 30-second label, and only logs
    /// the width the background would get; no size is applied.
    /// </summary>
    private void VoiceTestFunction()
    {
        if (right)
        {
            mSoundTimeLab.pivot = UIWidget.Pivot.Right;
            if (string.IsNullOrEmpty(mMsg.text))
            {
                mSoundIcon.localPosition = new Vector3(mSoundIconDefaultRightOffsetX, mSoundIconDefaultOffsetY, 0);
            }
            else
            {
                mSoundIcon.localPosition = new Vector3(mSoundIconDefaultRightOffsetX - mMsg.width, mSoundIconDefaultOffsetY, 0);
            }
            mSoundIcon.localEulerAngles = new UnityEngine.Vector3(0, 180);
            mSoundTimeLab.transform.localEulerAngles = new UnityEngine.Vector3(0, 180);
            mSoundTimeLab.pivot = UIWidget.Pivot.Right;
            mSoundTimeLab.transform.localPosition = new Vector3(24, -4, 0);
        }
        else
        {
            if (string.IsNullOrEmpty(mMsg.text))
            {
                mSoundIcon.localPosition = new UnityEngine.Vector3(mSoundIconDefaultLeftOffsetX, mSoundIconDefaultOffsetY, 0);
            }
            else
            {
                mSoundIcon.localPosition = new UnityEngine.Vector3(mSoundIconDefaultLeftOffsetX + mMsg.width, mSoundIconDefaultOffsetY, 0);
            }
        }
        //测试 设定长度30
        mSoundTimeLab.text = 30 + Global.GetTip("P_S_10285");

        if (right)
        {
            var width = mMsg_BgDefaultWidthAdd + mSoundTimeLab.width + yuYinIffsetL + (mMsg.width - mMsg_BgDefaultWidthAdd) + mMsg_BgDefaultWidth;
            LoggerHelper.Debug("语音消息==右==" + width);
        }
        else
        {
            var width = mMsg_BgDefaultWidthAdd + mSoundTimeLab.width + yuYinIffsetL + (mMsg.width - mMsg_BgDefaultWidthAdd) + mMsg_BgDefaultWidth;
            LoggerHelper.Debug("语音消息==左==" + width);
        }
    }

    /// <summary>
    /// 移动坐标
    /// </summary>
    private void ChangePositionLogic()
    {
        // The original text is kept so it can replace the measuring text once the width decision
        // is made.
        var _msg = mMsg.text;

        if (!isSoundMsg)
        {
            // Measuring pass: the text returned by GetTextOutEmotion with height 64 and 0.5 is
            // set, so mMsg.width reflects that text before the overflow mode is chosen.
            mMsg.text = ColorFormatHelper.NewChangeSingleColor(mMsg.GetTextOutEmotion(mMsg.text, mMsg_BgDefaultHeight, 0.5f), 16);
            // Text wider than 480 switches to ResizeHeight with the width pinned at 480, so it
            // wraps onto more lines; narrower text sizes freely to its content.
            if (mMsg.width > mMsgWidthOther)
            {
                mMsg.overflowMethod = UILabel.Overflow.ResizeHeight;
                mMsg.width = mMsgWidthOther;
            }
            else
            {
                mMsg.overflowMethod = UILabel.Overflow.ResizeFreely;
            }
            // The original text goes back in, recolored, and ShowEmotionLabel lays out emotions
            // for the side.
            mMsg.text = ColorFormatHelper.NewChangeSingleColor(_msg, 16);
            mMsg.ShowEmotionLabel(mMsg, right, 0);
        }
        else
        {
            mMsg.text = ColorFormatHelper.NewChangeSingleColor(mMsg.GetTextOutEmotion(mMsg.text, mMsg_BgDefaultHeight, 0.5f), 16);
            if (mMsg.width > mMsgWidthOther)
            {
                mMsg.overflowMethod = UILabel.Overflow.ResizeHeight;
                mMsg.width = mMsgWidthOther;
            }
            else
            {
                mMsg.overflowMethod = UILabel.Overflow.ResizeFreely;
            }
            mMsg.text = ColorFormatHelper.NewChangeSingleColor(_msg, 16);
            mMsg.ShowEmotionLabel(mMsg, right, 0);
        }

        mContent.AFShow();

        if (right)
        {
            mMsg_Bg.pivot = UIWidget.Pivot.TopRight;
            mTouXIang.transform.localPosition = new Vector3(mTouXiangDefaulyRightOffsetX, mTouXiangDefaulyOffsetY, 0);
            mMsg_Bg.transform.localPosition = new Vector3(mMsg_BgDefaultRightOffsetX, mMsg_BgDefaultOffsetY, 0);
            mMsg_Bg.GetComponent<BoxCollider>().AFAdjustToMatchNGUIWidget();

            if (!isSoundMsg)
            {
                mMsg.transform.localPosition = new Vector3(mMsgDefaultRightOffsetX, mMsgDefaultOffsetY, 0);
                // Text bubble: text width + 54 (the −10 and +10 cancel) and text height + 25.
                mMsg_Bg.width = mMsg.width - mMsg_BgDefaultWidthAdd + mMsg_BgDefaultWidthAdd + mMsg_BgDefaultWidth;
                mMsg_Bg.height = mMsg.height + mMsg_BgDefaultHeightAdd;
            }
            else
            {
                // Voice bubble: time + text + 74, capped at 535, so time 40 and text 480 give 594,
                // clamped to 535. The text moves left of 492 by the time label width plus 50.
                mMsg.transform.localPosition = new Vector3(mMsg_BgDefaultRightOffsetX - mSoundTimeLab.width - yuYinIffsetR, mMsgDefaultOffsetY, 0);
                var tLongX = mMsg_BgDefaultWidthAdd + mSoundTimeLab.width + yuYinIffsetL + (mMsg.width - mMsg_BgDefaultWidthAdd) + mMsg_BgDefaultWidth;
                if (tLongX > bgMaxWidth)
                    tLongX = bgMaxWidth;
                mMsg_Bg.width = tLongX;
                mMsg_Bg.height = mMsg.height + mMsg_BgDefaultHeightAdd;
            }
        }
        else
        {
            mTouXIang.transform.localPosition = new Vector3(mTouXiangDefaulyLeftOffsetX, mTouXiangDefaulyOffsetY, 0);
            mMsg_Bg.pivot = UIWidget.Pivot.Center;
            // The left bubble is mirrored by a 180° Y turn, so with a TopRight pivot at x 50 the
            // sprite extends rightward, which matches the red-point math in GetDataLogic.
            mMsg_Bg.transform.localEulerAngles = new UnityEngine.Vector3(0, 180);
            mMsg_Bg.pivot = UIWidget.Pivot.TopRight;
            mMsg_Bg.transform.localPosition = new Vector3(mMsg_BgDefaultLeftOffsetX, mMsg_BgDefaultOffsetY, 0);

            if (!isSoundMsg)
            {
                mMsg.transform.localPosition = new Vector3(mMsgDefaultLeftOffsetX, mMsgDefaultOffsetY, 0);
                mMsg_Bg.width = mMsg.width - mMsg_BgDefaultWidthAdd + mMsg_BgDefaultWidthAdd + mMsg_BgDefaultWidth;
                mMsg_Bg.height = mMsg.height + mMsg_BgDefaultHeightAdd;
            }
            else
            {
                mMsg.transform.localPosition = new Vector3(mMsgDefaultLeftOffsetX + mSoundTimeLab.width +
                    yuYinIffsetL, mMsgDefaultOffsetY, 0);

                var tLongX = mMsg_BgDefaultWidthAdd + mSoundTimeLab.width + yuYinIffsetL + (mMsg.width - mMsg_BgDefaultWidthAdd) + mMsg_BgDefaultWidth;
                if (tLongX > bgMaxWidth)
                    tLongX = bgMaxWidth;
                mMsg_Bg.width = tLongX;
                mMsg_Bg.height = mMsg.height + mMsg_BgDefaultHeightAdd;
            }
        }

        // Horizontal nudge for every item: −24 on the left, −14 on the right.
        float _changeLineMSG = -24f;

        if (right)
        {
            _changeLineMSG = -14f;
        }
        //玩家在以下情况下会有3行的差距 1、自己发出消息之后点击聊天系统的模版消息不会刷新 2、对方发消息时自己不在聊天系统不会刷新
        if (mTarget.isFristChat)
        {
            // The first item starts at y 0 and clears the panel flag. Each later item sits 30
            // below the panel's cursor, and the cursor then moves below this item by its label
            // height + 30. For example, a 28-high first item sets the cursor to −58, and a 56-high
            // second item lands at −88 and moves it to −174.
            mTarget.isFristChat = !mTarget.isFristChat;
            this.transform.localPosition = new Vector3(_changeLineMSG, 0, 0);
            mTarget.nowChatPositionY = this.transform.localPosition.y - (mMsg.height + 30);
        }
        else
        {
            // Adds the nudge to the item's current x, unlike the first-item branch, which sets x
            // outright.
            transform.localPosition = new Vector3(transform.localPosition.x + _changeLineMSG, mTarget.nowChatPositionY - 30,
                transform.localPosition.z);

            mTarget.nowChatPositionY = this.transform.localPosition.y - (mMsg.height + 30);
        }
        GetPanelLogic().MyDebugLog("聊天Item 当前Y==" + mTarget.nowChatPositionY + "==" + transform.localPosition.y);
        // Panel repositioning, collider sizing and the scroll-bar reset run after the cursor
        // update, when the final label size is known.
        mTarget.ChangePanelPosition();
        SetMsg_Coller();
        mTarget.ResetChatListSvBar();
    }

    private void SetMsg_Coller()
    {
        // Matches the label's collider to its size. The center is offset by half the size away
        // from the pivot corner: leftward for TopRight on the right side, rightward for TopLeft on
        // the left. The halves are integer division, so a 101-wide label gives center x ±50.
        BoxCollider _collider = mMsg.GetComponent<BoxCollider>();
        if (right)
        {
            _collider.center = new Vector3(-mMsg.width / 2, -mMsg.height / 2, 0);
            _collider.size = new Vector3(mMsg.width, mMsg.height, 0);
        }
        else
        {
            _collider.center = new Vector3(mMsg.width / 2, -mMsg.height / 2, 0);
            _collider.size = new Vector3(mMsg.width, mMsg.height, 0);
        }
    }

    /// <summary>
    /// 播放语音动画
    /// </summary>
    /// <returns></returns>
    IEnumerator PlaySoundEffect()
    {
        // Animates the icons for the voice duration: they light up one by one every 0.2 s, all
        // hide after the last, and cycles repeat while time remains. Time is checked only between
        // cycles, so with three icons (0.6 s per cycle) a 5 s clip runs nine cycles, 5.4 s. A
        // duration of 0 skips the loop, and all icons are left visible at the end.
        mPlayingSound = true;
        foreach (var spr in mSoundEffect_Icons)
            spr.gameObject.AFHide();

        float time = playSoundTime;

        while (time > 0)
        {
            for (int i = 0; i < mSoundEffect_Icons.Count; i++)
            {
                mSoundEffect_Icons[i].gameObject.AFShow();
                yield return new WaitForSeconds(0.2f);

                time -= 0.2f;

                if (i == mSoundEffect_Icons.Count - 1)
                {
                    foreach (var spr in mSoundEffect_Icons)
                    {
                        spr.gameObject.AFHide();
                    }
                }
            }
        }

        for (int i = 0; i < mSoundEffect_Icons.Count; i++)
        {
            mSoundEffect_Icons[i].gameObject.AFShow();
        }

        mPlayingSound = false;
    }

    /// <summary>
    /// 终止播放音频
    /// </summary>
    private void StopPlaySound(object param)
    {
        // StopAllCoroutines ends PlaySoundEffect mid-cycle, so mPlayingSound is reset and the
        // icons are shown here instead of by the coroutine's own ending.
        mPlayingSound = false;
        StopAllCoroutines();
        VoiceController.StopAudioPlayer();
        for (var i = 0; i < mSoundEffect_Icons.Count; i++)
        {
            mSoundEffect_Icons[i].gameObject.AFShow();
        }
    }

    /// <summary>
    /// Public hook that runs the tap logic directly for this item, bypassing MsgDispatch.
    /// </summary>
    public void Label_Event()
    {
        Label_EventLogic(this);
    }

    private void Label_EventLogic(object param = null)
    {
        // Same identity filter as GetDataLogic; a null payload fails the comparison and returns.
        if (DataClass != (FriendChatItemData)param)
        {
            return;
        }


        // Resolves the link under the last UI camera hit. An empty result does nothing; otherwise
        // the afmenu UI is closed and the link text is handed to XmlDataParse.
        var url = mMsg.GetUrlAtPosition(UICamera.lastHit.point);
        if (!string.IsNullOrEmpty(url))
        {
            UIManager.GetInstance().Close("afmenu");
            LoggerHelper.Debug("消息寻路==社交-->" + url);
            XmlDataParse.mInstance.ParseLinkText(url);
        }
    }

    private void PlaySoundLogic(object param = null)
    {
        if (DataClass != (FriendChatItemData)param)
        {
            return;
        }

        // A voice tap first clears the new marker on both the widget and the FriendChatParam, then
        // toggles: it stops if playing, otherwise it requests the clip and starts the animation.
        if (!isSoundMsg)
            return;

        if (mNewSoundRedpoint.enabled)
            mNewSoundRedpoint.enabled = false;
        Chatparam.isNewSound = false;

        if (isSoundMsg)
        {
            if (mPlayingSound)
            {
                StopPlaySound(null);
            }
            else
            {
                // The request carries the key under sounekey and the duration under time. The
                // background-music down and up messages follow, the up message carrying the
                // duration as a float. The animation then starts, and mPlayingSound is set inside
                // the coroutine.
                var p = new Dictionary<string, object>();
                p["sounekey"] = soundKey;
                p["time"] = playSoundTime;
                MsgDispatch.SendMsg("GetSoundMsg_Key", p, false);
                //关闭背景音乐

                MsgDispatch.SendMsg("ChatMessage_DownBgSound", null, false);

                MsgDispatch.SendMsg("ChatMessage_UpBgSound", (float)playSoundTime, false);

                //播放声音
                StartCoroutine(PlaySoundEffect());

            }
        }
    }

    /// <summary>
    /// Public hook that calls PlaySoundLogic with this, so the identity filter always passes.
    /// </summary>
    public void PlayVoice()
    {
        PlaySoundLogic(this);
    }

    /// <summary>
    /// Only forwards OverAutoMoveAnim through MsgDispatch, with no payload.
    /// </summary>
    public void OverAutoMoveAnim()
    {
        MsgDispatch.SendMsg("OverAutoMoveAnim", null, false);
    }

    /// <summary>
    /// 获取聊天逻辑层
    /// </summary>
    /// <returns></returns>
    FriendChatItemLogic GetChatItemLogic()
    {
        // Logic objects are fetched from ModelManager on first use and cached in the fields below.
        if (chatItemLogic == null)
        {
            chatItemLogic = ModelManager.Instance.Get<FriendChatItemLogic>();
        }
        return chatItemLogic;
    }

    FriendPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<FriendPanelLogic>();
        }
        return panelLogic;
    }

    public void PlaySound()
    {
        // Delegates to Global.OpenCloseSound and does not touch this item's voice state.
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 逻辑层
    /// </summary>
    FriendChatItemLogic chatItemLogic;

    FriendPanelLogic panelLogic;

    #endregion
}
