/*
 * Renders one chat message into an NGUI label: init builds the text from a channel prefix and the
 * message, rewrites link markers, turns a voice marker into a positioned play button with a
 * duration, and lays out emoticon and VIP sprites. init also registers a MsgDispatch listener that
 * OnDestroy removes, and it records its arguments in mInitParam. The layout helpers place the
 * label above another ChatText or at a panel's lower edge and size its collider. Voice playback is
 * coordinated through MsgDispatch messages and the PlaySoundEffect coroutine, which animates the
 * sound icons. The static verts and indices buffers are shared by every instance during fillEmo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using AllaNor;

/// <summary>
/// Three Type values select the layout: Trumpt gets recoloring in AfterFill, Chat and LittleChat
/// get sprite sizing and offsets, and a click that hits no link on LittleChat opens the chat panel.
/// </summary>
public class ChatText : MonoBehaviour
{
    public UIPanel panel;
    public UILabel label;
    public UISprite emoOrigin;
    public ChatText.Type type;
    public UISprite mChannelIcon;
    public UISprite mTitleIcon;
    public GameObject mSoundPlayer;
    public UILabel mSoundTimeLab;
    public UISprite mNewSoundRedPoint;
    public UISprite mVIPSpr;
    public List<UISprite> mSoundEffect_Icons;
    protected ChatEventHandler handler;
    protected List<KeyValuePair<int, string>> emos;
    /// <summary>
    /// These buffers are static and shared by all instances. fillEmo clears and refills them, and
    /// findXYWH reads them straight after, so they only describe the message filled most recently.
    /// </summary>
    protected static List<Vector3> verts = new List<Vector3>();
    protected static List<int> indices = new List<int>();
    protected int VIPIconIndex;
    protected string NonEmoString;
    /// <summary>
    /// Matches '#', one to five word characters, then '$', such as "#e01$". SaveIndex drops the
    /// first and last character of such a code, so "#e01$" becomes "e01".
    /// </summary>
    public static Regex regex = new Regex("#\\w{1,5}\\$");
    /// <summary>
    /// This is the character index of "[VIP]" in the symbol-stripped text, or -1 when there is
    /// none. BuildVIP acts only when the index is above 0.
    /// </summary>
    protected int vipindex;
    protected volatile bool isDecoded;
    /// <summary>
    /// This list collects every sprite that buildEmoticon clones, so Clear can destroy them.
    /// </summary>
    private List<GameObject> vipFaceSprite;
    private int fontSize;
    private bool isSoundMsg;
    private string soundKey;
    private int playSoundTime;
    /// <summary>
    /// This flag is true while PlaySoundEffect is animating. StopPlaySound and SetPlaySoundItem
    /// check it before they restore the icons.
    /// </summary>
    public bool mIsPlaySound;
    private ChatItemParam mSoundChatItemParam;
    public ChatText.InitDataParam mInitParam;

    /// <summary>
    /// The default of -1 for both VIP indexes means no VIP position is known.
    /// </summary>
    public ChatText()
    {
        this.mSoundEffect_Icons = new List<UISprite>();
        this.VIPIconIndex = -1;
        this.NonEmoString = "";
        this.vipindex = -1;
        this.vipFaceSprite = new List<GameObject>();
        this.mInitParam = new ChatText.InitDataParam();
    }

    /// <summary>
    /// Delegates compare equal by target and method, so this new Action removes the one that init
    /// added.
    /// </summary>
    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("ChatText_SetPlaySoundItem", new Action<object>(this.SetPlaySoundItem));
    }

    public void init(ChatItemParam param, ChatEventHandler handler, int type, string text, bool right = false, bool showVIP = false, int ChatTextListIndex = 0)
    {
        // The listener is added on every init call and removed only in OnDestroy.
        MsgDispatch.AddListener("ChatText_SetPlaySoundItem", new Action<object>(this.SetPlaySoundItem));
        this.mSoundChatItemParam = param;
        this.handler = handler;
        // The two replacements turn "[***=x]...[***]" into NGUI "[url=x]...[url]" markup. The
        // collider, and with it OnClick, is enabled only when a link is present.
        text = text.Replace("[***", "[url");
        text = text.Replace("***]", "url]");
        this.GetComponent<BoxCollider>().enabled = text.Contains("[url=");
        // Without a label the method returns here, leaving emos, sound state and mInitParam as
        // they were.
        if ((UnityEngine.Object) null == (UnityEngine.Object) this.label)
            return;
        if ((UnityEngine.Object) null == (UnityEngine.Object) this.label.bitmapFont)
        {
            this.label.bitmapFont = Global.FontDic["A750-14"];
            this.label.fontSize = 18;
        }
        if ((UnityEngine.Object) null == (UnityEngine.Object) NGUIText.dynamicFont)
            NGUIText.dynamicFont = Global.FontDic["A750-14"].dynamicFont;
        this.label.keepCrispWhenShrunk = UILabel.Crispness.Never;
        string channelPrefix = "";
        // Each known channel gets a colored prefix built from tip strings. Any other type gets no
        // prefix.
        switch ((NewChatType) type)
        {
            case NewChatType.FUJIN:
                channelPrefix = Global.GetTip("ChanelNear_M_Color", (object) Global.GetTip("chanel_near"));
                break;
            case NewChatType.TEAM:
                channelPrefix = Global.GetTip("ChanelTeam_M_Color", (object) Global.GetTip("chanel_team"));
                break;
            case NewChatType.GUILD:
                channelPrefix = Global.GetTip("ChanelGuild_M_Color", (object) Global.GetTip("chanel_guild"));
                break;
            case NewChatType.WORLD:
                channelPrefix = Global.GetTip("ChanelWorld_M_Color", (object) Global.GetTip("chanel_world"));
                break;
            case NewChatType.SYSTEM:
                channelPrefix = Global.GetTip("ChanelSystem_M_Color", (object) Global.GetTip("chanel_system"));
                break;
            case NewChatType.ZHUBO:
                channelPrefix = Global.GetTip("ChanelReportor_M_Color", (object) Global.GetTip("chanel_reportor"));
                break;
            case NewChatType.CountryAlly:
                channelPrefix = Global.GetTip("ChatCountryAlly_M_Color", (object) Global.GetTip("Chat_countryAlly"));
                break;
            case NewChatType.Country:
                channelPrefix = Global.GetTip("ChanelCountry_M_Color", (object) Global.GetTip("chanel_country"));
                break;
            default:
                channelPrefix = "";
                break;
        }
        this.label.text = channelPrefix;
        this.label.text += StringHelper.GetShortName(text);
        this.emos = new List<KeyValuePair<int, string>>();
        // Plain messages hide the voice player. Both branches use the same width and resize-height
        // overflow.
        if (!text.Contains("soundKey#"))
        {
            this.label.overflowMethod = UILabel.Overflow.ResizeHeight;
            this.label.width = 323;
            this.isSoundMsg = false;
            this.mSoundPlayer.AFHide();
        }
        else
        {
            this.label.overflowMethod = UILabel.Overflow.ResizeHeight;
            this.label.width = 323;
            // The sound marker is searched in the label text, which already carries the channel
            // prefix, so the prefix is left out of the split. The marker reads
            // "soundKey#<seconds>#<key>#<rest>". Index 3 is read later only when it is present.
            string[] strArray = this.label.text.Substring(this.label.text.IndexOf("soundKey#")).Split('#');
            // The marker needs at least a duration and a key. With fewer parts the text, marker
            // included, stays as it is.
            if (strArray.Length > 2)
            {
                this.isSoundMsg = true;
                this.playSoundTime = AFUtil.ParseInt(strArray[1]);
                UILabel mSoundTimeLab = this.mSoundTimeLab;
                string soundTimeText;
                // A duration over 60 seconds is shown as minutes and seconds, so 75 becomes 1'15".
                // Exactly 60 stays 60".
                if (this.playSoundTime > 60)
                {
                    int timePart = this.playSoundTime / 60;
                    string minutesText = timePart.ToString();
                    string minuteMark = "'";
                    timePart = this.playSoundTime % 60;
                    string secondsText = timePart.ToString();
                    string secondMark = "\"";
                    soundTimeText = minutesText + minuteMark + secondsText + secondMark;
                }
                else
                    soundTimeText = this.playSoundTime.ToString() + "\"";
                mSoundTimeLab.text = soundTimeText;
                this.soundKey = strArray[2];
                this.mSoundPlayer.AFShow();
                int soundKeyIndex = this.label.text.IndexOf("soundKey");
                // This estimates the sender name's width to place the player. A Chinese first
                // character sets the position to 80, each later Chinese character adds 20, each
                // later other character adds 10, and a non-Chinese first character leaves it at
                // 70. For example, two Chinese characters give 80+20=100.
                int soundPlayerX = 70;
                string shortName = StringHelper.GetShortName(param.name);
                for (int index = 0; index < shortName.Length; ++index)
                {
                    char ch = shortName[index];
                    if (StringHelper.StrIsChinese(ch.ToString()))
                    {
                        if (index == 0)
                            soundPlayerX = 80;
                        else
                            soundPlayerX += 20;
                    }
                    else if (index != 0)
                        soundPlayerX += 10;
                }
                // The pad is 18 spaces plus one per 20 units past 70, using integer division. With
                // x=100 this gives 18+30/20=19 spaces.
                int padCount = 18 + (soundPlayerX - 70) / 20;
                string pad = " ";
                string padding = "";
                for (int index = 0; index < padCount; ++index)
                    padding += pad;
                // The marker and everything after it are replaced by the spaces plus only
                // strArray[3], which is the text after the third '#' up to any further '#'.
                this.label.text = this.label.text.Substring(0, soundKeyIndex) + padding + (strArray.Length > 3 ? strArray[3] : "");
                this.mSoundPlayer.transform.localPosition = new Vector3((float) soundPlayerX, 2f, 0.0f);
            }
        }
        // The collider is fitted to the widget after RealDecodeEmo has changed the label.
        this.RealDecodeEmo();
        this.GetComponent<BoxCollider>().AFAdjustToMatchNGUIWidget();
        this.mInitParam.param = param;
        this.mInitParam.handler = handler;
        this.mInitParam.type = type;
        // The stored text has the link markers already rewritten and has no channel prefix.
        this.mInitParam.text = text;
        this.mInitParam.right = right;
        this.mInitParam.showVIP = showVIP;
    }

    /// <summary>
    /// This removes the cloned sprites and resets the VIP indexes so BuildVIP does nothing until
    /// DecodeVIP runs again. emos and the sound state are left untouched.
    /// </summary>
    public void Clear()
    {
        this.CancelInvoke();
        for (int index = 0; index < this.vipFaceSprite.Count; ++index)
        {
            if ((UnityEngine.Object) this.vipFaceSprite[index] != (UnityEngine.Object) null)
                UnityEngine.Object.Destroy((UnityEngine.Object) this.vipFaceSprite[index]);
        }
        this.vipFaceSprite.Clear();
        this.vipindex = -1;
        this.VIPIconIndex = -1;
        this.NonEmoString = "";
    }

    /// <summary>
    /// "[VIP]" is looked for only after the first ':'. Its index is taken in the symbol-stripped
    /// text so it lines up with the character positions that fillEmo prints. The tag is swapped for
    /// blank space the width of mVIPSpr only when the index is above 0 and the sprite exists.
    /// </summary>
    protected string DecodeVIP(string text)
    {
        int startIndex = text.IndexOf(":");
        if (startIndex < 0 || text.Substring(startIndex).IndexOf("[VIP]") < 0)
            return text;
        this.NonEmoString = NGUIText.StripSymbols(text);
        this.vipindex = this.NonEmoString.IndexOf("[VIP]");
        if (this.vipindex > 0 && (UnityEngine.Object) this.mVIPSpr != (UnityEngine.Object) null)
            text = text.Replace("[VIP]", this.label.GetSpaceTextOutPic(this.mVIPSpr.width));
        return text;
    }

    /// <summary>
    /// This collider sits on the label's own object and is 20 units taller than the label.
    /// </summary>
    public void UpdateCollider()
    {
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null))
            return;
        this.label.GetComponent<BoxCollider>().size = new Vector3((float) this.label.width, (float) (this.label.height + 20), 0.0f);
    }

    /// <summary>
    /// Here NGUI sizes the collider itself rather than using the fixed +20 of UpdateCollider.
    /// </summary>
    public void UpdateCollider2()
    {
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null))
            return;
        this.label.autoResizeBoxCollider = true;
        this.label.ResizeCollider();
    }

    /// <summary>
    /// This places the label directly above target: target's y plus target's current height. For
    /// example, a target at y=40 with height 60 puts this label at y=100.
    /// </summary>
    public void AttachChatTextTop(ChatText target)
    {
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null) || !((UnityEngine.Object) target != (UnityEngine.Object) null))
            return;
        Vector3 localPosition = target.transform.localPosition;
        Vector3 vector3 = new Vector3(localPosition.x, localPosition.y + (float) target.RealHeight(), 0.0f);
        this.label.transform.localPosition = vector3;
        this.label.GetComponent<BoxCollider>().size = new Vector3((float) this.label.width, (float) (this.label.height + 20), 0.0f);
    }

    /// <summary>
    /// boxColliderHeight only switches the collider off when it is below 1. The size always uses
    /// the label's height with no extra margin.
    /// </summary>
    public void LittleAttachTop(ChatText target, float boxColliderHeight)
    {
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null) || !((UnityEngine.Object) target != (UnityEngine.Object) null))
            return;
        Vector3 localPosition = target.transform.localPosition;
        Vector3 vector3 = new Vector3(localPosition.x, localPosition.y + (float) target.RealHeight(), 0.0f);
        this.label.transform.localPosition = vector3;
        BoxCollider component = this.label.GetComponent<BoxCollider>();
        if ((double) boxColliderHeight < 1.0)
            component.enabled = false;
        else
            component.enabled = true;
        component.size = new Vector3((float) this.label.width, (float) this.label.height, 0.0f);
    }

    /// <summary>
    /// This waits one frame and then does the same as AttachChatTextTop. It must be run through
    /// StartCoroutine.
    /// </summary>
    public IEnumerator AppendAttachChatTextTop(ChatText target)
    {
        yield return 0;
        if ((UnityEngine.Object) this.label != (UnityEngine.Object) null && (UnityEngine.Object) target != (UnityEngine.Object) null)
        {
            Vector3 localPosition = target.transform.localPosition;
            Vector3 vector3 = new Vector3(localPosition.x, localPosition.y + (float) target.RealHeight(), 0.0f);
            this.label.transform.localPosition = vector3;
            this.label.GetComponent<BoxCollider>().size = new Vector3((float) this.label.width, (float) (this.label.height + 20), 0.0f);
        }
    }

    /// <summary>
    /// This does nothing unless panel is already set, and then replaces it with target. The label
    /// goes to x=7 and to the bottom edge of the clip region: panel y + clip center y - half clip
    /// height. For example, 0 + 0 - 400/2 = -200.
    /// </summary>
    public void AttachPanel(UIPanel target)
    {
        if (!((UnityEngine.Object) this.panel != (UnityEngine.Object) null) || !((UnityEngine.Object) target != (UnityEngine.Object) null))
            return;
        this.panel = target;
        Vector4 baseClipRegion = target.baseClipRegion;
        Vector2 localPosition = (Vector2) target.transform.localPosition;
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null))
            return;
        this.label.transform.localPosition = new Vector3(7f, localPosition.y + baseClipRegion.y - baseClipRegion.w * 0.5f, 0.0f);
    }

    public void LittleAttachPanel(float x, float y, float boxcolHeight)
    {
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null))
            return;
        this.label.transform.localPosition = new Vector3(x, y, 0.0f);
        this.label.GetComponent<BoxCollider>().size = new Vector3((float) this.label.width, boxcolHeight, 0.0f);
    }

    /// <summary>
    /// The base version only waits one frame, and subclasses may override it.
    /// </summary>
    protected virtual IEnumerator decodeEmo()
    {
        yield return null;
    }

    protected void RealDecodeEmo()
    {
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null))
            return;
        this.label.ShowEmotionLabel(this.label, false, 0, 1f);
    }

    /// <summary>
    /// This stores the emoticon name without its first and last characters, keyed by the character
    /// index where it appears.
    /// </summary>
    protected void SaveIndex(int index, string emoCode)
    {
        string str = emoCode.Substring(1, emoCode.Length - 2);
        this.emos.Add(new KeyValuePair<int, string>(index, str));
    }

    /// <summary>
    /// The order matters. UpdateNGUIText loads this label's settings into NGUIText before the
    /// positions are printed, and the shared buffers are cleared first so findXYWH indexes this
    /// text only. A failed lookup returns at once, skipping the remaining lower-index emoticons and
    /// AfterFill.
    /// </summary>
    protected void fillEmo()
    {
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null))
            return;
        this.NonEmoString = NGUIText.StripSymbols(this.label.text);
        ChatText.verts.Clear();
        ChatText.indices.Clear();
        this.label.UpdateNGUIText();
        NGUIText.PrintExactCharacterPositions(this.NonEmoString, ChatText.verts, ChatText.indices);
        this.BuildVIP();
        Vector4 xywh = new Vector4();
        for (int index = this.emos.Count - 1; index >= 0; --index)
        {
            if (this.findXYWH(this.emos[index].Key, out xywh))
            {
                string emoName = this.emos[index].Value;
                this.buildEmoticon(xywh, emoName);
            }
            else
                return;
        }
        this.AfterFill();
    }

    private void BuildVIP()
    {
        // An index of 0 is treated the same as "no VIP".
        if (this.vipindex <= 0)
            return;
        Vector4 xywh = new Vector4();
        if (!this.findXYWH(this.vipindex, out xywh))
            return;
        this.buildEmoticon(xywh, "vip");
    }

    /// <summary>
    /// The shared emoOrigin template gets its sprite name changed and is then cloned as a child, so
    /// it keeps the last name used. The base y is label height + character y + half the character
    /// width (z, not w).
    /// </summary>
    private GameObject buildEmoticon(Vector4 xywh, string name)
    {
        this.emoOrigin.spriteName = name;
        GameObject gameObject = NGUITools.AddChild(this.gameObject, this.emoOrigin.gameObject);
        gameObject.AFShow();
        this.vipFaceSprite.Add(gameObject);
        gameObject.transform.localPosition = new Vector3(xywh.x, (float) this.label.height + xywh.y + xywh.z * 0.5f, 0.0f);
        gameObject.name = name;
        this.AdjustSize(gameObject, this.type);
        float halfWidth = (float) (this.label.width / 2);
        float labelHeight = (float) this.label.height;
        // The 0.5 scale set here replaces the scale AdjustSize just applied. With the label width
        // of 323 set in init, halfWidth is 161 by integer division.
        if (name == "vip")
        {
            gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
            if (this.type == ChatText.Type.LittleChat)
            {
                gameObject.transform.localPosition = new Vector3(xywh.x, (float) this.label.height + xywh.y + xywh.z * 0.5f);
                gameObject.transform.localPosition += new Vector3(halfWidth * -1f - 6f, 0.0f);
            }
            else if (this.type == ChatText.Type.Chat)
            {
                gameObject.transform.localPosition = new Vector3(xywh.x, (float) this.label.height + xywh.y + xywh.z * 0.5f);
                gameObject.transform.localPosition += new Vector3(halfWidth * -1f, labelHeight * -1f + 2f);
            }
        }
        else if (this.type == ChatText.Type.LittleChat)
        {
            gameObject.transform.localPosition = new Vector3(xywh.x + 1f, (float) this.label.height + xywh.y + xywh.z * 0.5f);
        }
        else
        {
            // A Trumpt emoticon keeps the base position, and AfterFill adjusts it later.
            if (this.type != ChatText.Type.Chat)
                return gameObject;
            gameObject.transform.localPosition = new Vector3(xywh.x + 1f, (float) this.label.height + xywh.y + xywh.z * 0.5f);
            gameObject.transform.localPosition += new Vector3(halfWidth * -1f, labelHeight * -1f);
        }
        return gameObject;
    }

    /// <summary>
    /// There are two verts per character, so character 3 reads verts[6] and verts[7]. x and y come
    /// from the first, and the width and height from their difference. An out-of-range index throws
    /// inside the try, is logged, and yields a zero vector and false.
    /// </summary>
    private bool findXYWH(int indices_index, out Vector4 xywh)
    {
        try
        {
            int index = indices_index << 1;
            xywh.x = ChatText.verts[index].x;
            xywh.y = ChatText.verts[index].y;
            xywh.z = ChatText.verts[index + 1].x - xywh.x;
            xywh.w = ChatText.verts[index + 1].y - xywh.y;
            return true;
        }
        catch (Exception ex)
        {
            if ((UnityEngine.Object) this.label != (UnityEngine.Object) null)
                LoggerHelper.Debug("error msg text:" + this.label.text);
            LoggerHelper.Warning("get character pos failed, when dealing with chat msg,error:" + ex.Message);
            xywh = Vector4.zero;
        }
        return false;
    }

    /// <summary>
    /// The touch point is converted to local space. If it hits no link exactly, points 20 units
    /// below and above are probed. If both hit different links, nothing is chosen; if only one
    /// hits, that link is used.
    /// </summary>
    private void OnClick()
    {
        if (!((UnityEngine.Object) this.transform != (UnityEngine.Object) null))
            return;
        Vector2 pos = (Vector2) this.transform.InverseTransformPoint(UICamera.lastWorldPosition);
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null))
            return;
        string urlBelow = (string) null;
        string urlAbove = (string) null;
        string url;
        if ((url = this.label.GetUrlAtPosition(pos)) == null)
        {
            urlBelow = this.label.GetUrlAtPosition(pos + new Vector2(0.0f, -20f));
            urlAbove = this.label.GetUrlAtPosition(pos + new Vector2(0.0f, 20f));
            if (urlBelow != null && urlAbove != null)
            {
                if (urlBelow == urlAbove)
                    url = urlBelow;
            }
            else if (urlBelow != null)
                url = urlBelow;
            else if (urlAbove != null)
                url = urlAbove;
        }
        if (url != null)
        {
            if (this.handler == null)
                return;
            this.handler.HadleLink(url, this);
        }
        else
        {
            // A click that hits no link opens the chat panel only for LittleChat.
            if (this.type != ChatText.Type.LittleChat || UIManager.GetInstance() == null)
                return;
            UIManager.GetInstance().Open("chatpanel", null);
        }
    }

    /// <summary>
    /// This refreshes NGUIText before reading the height so that the value reflects the current
    /// text. It returns 0 when there is no label.
    /// </summary>
    public int RealHeight()
    {
        if (!((UnityEngine.Object) this.label != (UnityEngine.Object) null))
            return 0;
        this.label.UpdateNGUIText();
        return this.label.height;
    }

    /// <summary>
    /// Only Chat and LittleChat are resized. The VIP sprite is made pixel perfect and scaled to 0.7
    /// for Chat or 0.6 for LittleChat. Other emoticons become squares with a side of fontSize minus
    /// 2.
    /// </summary>
    private void AdjustSize(GameObject obj, ChatText.Type type)
    {
        if (!((UnityEngine.Object) obj != (UnityEngine.Object) null) || type != ChatText.Type.LittleChat && type != ChatText.Type.Chat)
            return;
        UISprite component = obj.GetComponent<UISprite>();
        if (((UnityEngine.Object) component.gameObject).name == "vip")
        {
            if (type == ChatText.Type.Chat)
            {
                component.MakePixelPerfect();
                component.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
            }
            else
            {
                if (type != ChatText.Type.LittleChat)
                    return;
                component.MakePixelPerfect();
                component.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            }
        }
        else if (type == ChatText.Type.Chat)
        {
            component.height = this.fontSize - 2;
            component.width = this.fontSize - 2;
        }
        else
        {
            if (type != ChatText.Type.LittleChat)
                return;
            component.height = this.fontSize - 2;
            component.width = this.fontSize - 2;
        }
    }

    /// <summary>
    /// This applies to Trumpt only. It recolors the text, removes line spacing, and makes every
    /// active child sprite pixel perfect at 0.45 scale with y set to 0.
    /// </summary>
    public void AfterFill()
    {
        if (this.type != ChatText.Type.Trumpt || !((UnityEngine.Object) this.label != (UnityEngine.Object) null))
            return;
        this.label.text = "[cafc00]" + this.label.text + "[-]";
        this.label.spacingY = 0;
        foreach (UISprite componentsInChild in this.GetComponentsInChildren<UISprite>())
        {
            componentsInChild.MakePixelPerfect();
            componentsInChild.transform.localScale = new Vector3(0.45f, 0.45f, 1f);
            Vector3 localPosition = componentsInChild.transform.localPosition;
            componentsInChild.transform.localPosition = new Vector3(localPosition.x, 0.0f, localPosition.z);
        }
    }

    public void PlaySound()
    {
        // Playing marks the item as heard, whether or not it carries a voice clip.
        if (this.mNewSoundRedPoint.enabled)
            this.mNewSoundRedPoint.enabled = false;
        if (this.mSoundChatItemParam != null)
        {
            this.mSoundChatItemParam.isNewSound = false;
            // When the item belongs to the auto-play channel, its position in that channel's list
            // is recorded. IndexOf gives -1 if the item is absent, and an unlisted channel gives
            // 0.
            if (this.mSoundChatItemParam.itemType == (int) Global.mAutoChatSoundType)
            {
                switch (Global.mAutoChatSoundType)
                {
                    case NewChatType.Normal:
                        Global.mAutoSoundChatIndex = Global.ZongHeChatList.IndexOf(this.mSoundChatItemParam);
                        break;
                    case NewChatType.WORLD:
                        Global.mAutoSoundChatIndex = Global.ShiJieChatList.IndexOf(this.mSoundChatItemParam);
                        break;
                    case NewChatType.TEAM:
                        Global.mAutoSoundChatIndex = Global.DuiWuChatList.IndexOf(this.mSoundChatItemParam);
                        break;
                    case NewChatType.FUJIN:
                        Global.mAutoSoundChatIndex = Global.FuJinChatList.IndexOf(this.mSoundChatItemParam);
                        break;
                    case NewChatType.GUILD:
                        Global.mAutoSoundChatIndex = Global.GongHuiChatList.IndexOf(this.mSoundChatItemParam);
                        break;
                    case NewChatType.ZHUBO:
                        Global.mAutoSoundChatIndex = Global.ZhuBoChatList.IndexOf(this.mSoundChatItemParam);
                        break;
                    default:
                        Global.mAutoSoundChatIndex = 0;
                        break;
                }
            }
        }
        if (!this.isSoundMsg)
            return;
        VoiceController.StopAudioPlayer();
        // For an item in the auto-play channel, auto play is asked to start. Otherwise this item
        // broadcasts itself and its key, requests the clip by key and duration, lowers the
        // background sound with a restore after the duration, and animates.
        if (Global.mAutoChatSoundType == (NewChatType) this.mSoundChatItemParam.itemType)
        {
            MsgDispatch.SendMsg("ChatMessage_StartAutoPlaySoundChat", (object) null, true);
        }
        else
        {
            MsgDispatch.SendMsg("ChatMessage_SetPlayingChatSound", (object) this, true);
            MsgDispatch.SendMsg("ChatItemData_SetPlaySoundItem", (object) this.soundKey, false);
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["sounekey"] = (object) this.soundKey;
            data["time"] = (object) this.playSoundTime;
            MsgDispatch.SendMsg("GetSoundMsg_Key", (object) data, false);
            MsgDispatch.SendMsg("ChatMessage_DownBgSound", (object) null, false);
            MsgDispatch.SendMsg("ChatMessage_UpBgSound", (object) (float) this.playSoundTime, false);
            // The coroutine is started by name so that StopCoroutine("PlaySoundEffect") elsewhere
            // can stop it.
            this.StartCoroutine("PlaySoundEffect");
        }
    }

    public void StopPlaySound()
    {
        // This does nothing unless the animation is running. It then stops the clip and the
        // animation and shows all icons again.
        if (!this.mIsPlaySound)
            return;
        this.StopCoroutine("PlaySoundEffect");
        VoiceController.StopAudioPlayer();
        for (int index = 0; index < this.mSoundEffect_Icons.Count; ++index)
        {
            UISprite mSoundEffectIcon = this.mSoundEffect_Icons[index];
            mSoundEffectIcon.gameObject.AFShow();
        }
        this.mIsPlaySound = false;
    }

    /// <summary>
    /// Every live ChatText receives this broadcast. Each one stops its own animation, and only the
    /// instance whose non-empty key equals the broadcast key restarts it (only while the little
    /// chat panel is active) and hides its red point.
    /// </summary>
    private void SetPlaySoundItem(object param)
    {
        this.StopCoroutine("PlaySoundEffect");
        if (this.mIsPlaySound)
        {
            foreach (UISprite icon in this.mSoundEffect_Icons)
                icon.gameObject.AFShow();
            this.mIsPlaySound = false;
        }
        if (string.IsNullOrEmpty(this.soundKey) || !this.soundKey.Equals((string) param))
            return;
        if (LittleChatPanelData.Instance.gameObject.activeSelf)
            this.StartCoroutine("PlaySoundEffect");
        this.mNewSoundRedPoint.enabled = false;
    }

    /// <summary>
    /// Icons light up one at a time every 0.2 s of real time and are hidden after the last one,
    /// until the duration runs out. A pass always finishes, so 3 icons and 1 s run two passes,
    /// about 1.2 s. A duration of zero or less shows all icons at once.
    /// </summary>
    private IEnumerator PlaySoundEffect()
    {
        this.mIsPlaySound = true;
        foreach (UISprite icon in this.mSoundEffect_Icons)
            icon.gameObject.AFHide();
        float remainTime = (float) this.playSoundTime;
        while (remainTime > 0.0f)
        {
            for (int index = 0; index < this.mSoundEffect_Icons.Count; ++index)
            {
                this.mSoundEffect_Icons[index].gameObject.AFShow();
                yield return new WaitForSecondsRealtime(0.2f);
                remainTime -= 0.2f;
                if (index == this.mSoundEffect_Icons.Count - 1)
                {
                    foreach (UISprite icon in this.mSoundEffect_Icons)
                        icon.gameObject.AFHide();
                }
            }
        }
        for (int index = 0; index < this.mSoundEffect_Icons.Count; ++index)
            this.mSoundEffect_Icons[index].gameObject.AFShow();
        this.mIsPlaySound = false;
    }

    public enum Type
    {
        Trumpt,
        LittleChat,
        Chat,
    }

    /// <summary>
    /// This keeps the arguments of the last init call that reached the end of init.
    /// </summary>
    public class InitDataParam
    {
        public ChatItemParam param;
        public ChatEventHandler handler;
        public int type;
        public string text;
        public bool right;
        public bool showVIP;
    }
}
