/*
 * Shows one shared confirm/tip dialog and runs it from messages: Awake subscribes to an open
 * message and a close message, then resets the view. pubConfirm casts the message payload to
 * TipParam and builds either a magnifier layout or a normal layout with no, one or two buttons. It
 * stores the tip's callbacks in the Click* delegate fields, sizes and positions widgets, and may
 * start a countdown coroutine that presses a button when it ends. The button handlers read those
 * fields, and Close and auto-closing clicks call InitDefault. InitDefault clears the delegates,
 * stops the countdown, removes scroll components and hides the panel, so every tip starts from the
 * same state.
 */
using System;
using System.Collections;
using UnityEngine;
using AllaNor;

public class CommTipData : MonoBehaviour
{
    /// <summary>
    /// Content root that SetTextDrag turns into a clipped vertical scroll view; ResetTestDrag
    /// strips those components again.
    /// </summary>
    public Transform drag_tf;

    public GameObject itemType_go;

    public Transform item_tf;

    public GameObject otherObj_go;

    public UILabel other_lbl;

    public UITexture otherIcon_tex;

    public UISprite otherIcon_spr;

    public UILabel otherNum_lbl;

    public GameObject mObj_go;

    public GameObject mCloseButton_go;

    public GameObject normal_go;

    public GameObject magnifier_go;

    /// <summary>
    /// Full-screen blocker whose BoxCollider is switched on or off per tip; it is off while loading
    /// is shown, with no buttons, and in one-button mode.
    /// </summary>
    public GameObject black_go;

    public UITexture bg_tex;

    public UISprite blackClip_spr;

    public Transform lButton_tf;

    public Transform rButton_tf;

    public Transform mButton_tf;

    public UILabel title_lbl;

    public UILabel content_lbl;

    public UILabel lButtonFont_lbl;

    public UILabel rButtonFont_lbl;

    public UILabel mButtonFont_lbl;

    public GameObject gouObj_go;

    public GameObject gou_go;

    public UILabel gouFont_lbl;

    public CommTipData.ButtonClick ClickLButton;

    public CommTipData.ButtonClick ClickRButton;

    public CommTipData.ButtonClick ClickMButton;

    /// <summary>
    /// Checkbox callback, set from TipParam.GCallBack; the checkbox row is shown only while it is
    /// non-null.
    /// </summary>
    public CommTipData.GouClick ClickGou;
    /// <summary>
    /// Invoked by Close before the reset, whether the close came from the close button or from a
    /// background prefab's close action.
    /// </summary>
    public CommTipData.ButtonClick ClickXXButton;

    public UISprite mBg_spr;

    public UISprite mClip_spr;

    public UILabel mTitle_lbl;

    public UILabel mContent_lbl;

    public UISprite mBtnLoading_spr;

    /// <summary>
    /// Static flag that InitDefault sets to false on every reset.
    /// </summary>
    public static bool leaveLineIs;

    /// <summary>
    /// Payload for MCalk; it is set only when a tip supplies mCallBackData and cleared after MCalk
    /// uses it.
    /// </summary>
    private string buttonData;

    /// <summary>
    /// When true, each button click resets the dialog before running its callback.
    /// </summary>
    private bool isAutoClose;

    /// <summary>
    /// Running countdown, kept so that a new tip or InitDefault can stop it and no earlier
    /// countdown presses a button of the current tip.
    /// </summary>
    private Coroutine TimeDownCoroutine;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Listeners are added before InitDefault, so the view is hidden and reset from the start and
    /// reacts to the first message.
    /// </summary>
    private void Awake()
    {
        MsgDispatch.AddListener(LocalMsgType.PUBCONFIRMWINDOWS, new Action<object>(this.pubConfirm));
        MsgDispatch.AddListener(LocalMsgType.CLOSE_PUBCONFIRMWINDOWS, new Action<object>(this.ClosePubConfirm));
        this.InitDefault();
    }

    /// <summary>
    /// Order matters: the view is configured for the chosen mode first, then OnEnablemObj moves it
    /// to its layer and shows it, and the left-button sprite and text alignment are applied last.
    /// </summary>
    private void pubConfirm(object param)
    {
        // Stops any countdown still running from an earlier tip before this one sets its own.
        if (TimeDownCoroutine != null)
        {
            StopCoroutine(TimeDownCoroutine);
        }
        // Enabled first as the default; the loading, no-button and one-button branches below may
        // turn it off again.
        black_go.GetComponent<BoxCollider>().enabled = true;
        TipParam tipParam = (TipParam) param;
        // Requests two background prefabs with the same title and size, one under bg_tex and one
        // under magnifier_go; both get Close as their close action.
        PubBgPrefabParam pubBgPrefabParam = PubBgPrefabView.BuildPubBgPrefabParam(tipParam.Title, this.bg_tex.transform, new Action(this.Close), PubBgPrefabType.BgType1, tipParam.Width, tipParam.Height);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubBgPrefabParam, true);
        PubBgPrefabParam pubBgPrefabParam2 = PubBgPrefabView.BuildPubBgPrefabParam(tipParam.Title, this.magnifier_go.transform, new Action(this.Close), PubBgPrefabType.BgType1, tipParam.Width, tipParam.Height);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubBgPrefabParam2, true);
        this.isAutoClose = tipParam.isAutoClose;
        // While loading is shown, the right button and the blocker stop taking clicks.
        if (tipParam.mShowLoading)
        {
            mBtnLoading_spr.enabled = true;
            rButton_tf.GetComponent<BoxCollider>().enabled = false;
            black_go.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            mBtnLoading_spr.enabled = false;
            rButton_tf.GetComponent<BoxCollider>().enabled = true;
            black_go.GetComponent<BoxCollider>().enabled = true;
        }
        content_lbl.fontSize = tipParam.TextFontSize;
        // Magnifier mode uses only the m* title and content labels and SetBGAndPos2; buttons,
        // checkbox, extra row, item and drag setup are skipped.
        if (tipParam.isFDJ)
        {
            normal_go.AFHide();
            magnifier_go.AFShow();
            mTitle_lbl.text = tipParam.Title;
            mContent_lbl.text = tipParam.Text;
            SetBGAndPos2(tipParam.Width, tipParam.Height, tipParam.TextPivot);
        }
        else
        {
            normal_go.AFShow();
            magnifier_go.AFHide();
            title_lbl.text = tipParam.Title;
            SetContent(tipParam.Text);
            gouFont_lbl.text = tipParam.GouFont;
            // Three layouts: no buttons at all, two buttons (left, right and close), or only the
            // middle button.
            if (tipParam.mIsNoButton)
            {
                lButton_tf.gameObject.AFHide();
                rButton_tf.gameObject.AFHide();
                mButton_tf.gameObject.AFHide();
                mCloseButton_go.AFHide();
                black_go.GetComponent<BoxCollider>().enabled = false;
            }
            else if (!tipParam.isOneButton)
            {
                lButton_tf.gameObject.AFShow();
                rButton_tf.gameObject.AFShow();
                mButton_tf.gameObject.AFHide();
                mCloseButton_go.AFShow();
                if (!string.IsNullOrEmpty(tipParam.LButtonFont))
                {
                    lButtonFont_lbl.text = tipParam.LButtonFont;
                }
                else
                {
                    // Empty button texts fall back to localized tips looked up by key.
                    lButtonFont_lbl.text = Global.GetTip("C_cancel2");
                }
                if (!string.IsNullOrEmpty(tipParam.RButtonFont))
                {
                    rButtonFont_lbl.text = tipParam.RButtonFont;
                }
                else
                {
                    rButtonFont_lbl.text = Global.GetTip("Sure_tip2");
                }
                this.ClickLButton = tipParam.LCallBack;
                // A non-empty mCallBackData makes the right button run MCalk with that data and
                // ignore RCallBack.
                if (!string.IsNullOrEmpty(tipParam.mCallBackData))
                {
                    this.ClickRButton = new CommTipData.ButtonClick(this.MCalk);
                    this.buttonData = tipParam.mCallBackData;
                }
                else
                {
                    this.ClickRButton = tipParam.RCallBack;
                }
                if (TimeDownCoroutine != null)
                {
                    StopCoroutine(TimeDownCoroutine);
                }
                // Any nonzero count starts TimeDown; a negative count still starts it, but its
                // loop ends at once without pressing anything.
                if (tipParam.nCountDown != 0)
                {
                    TimeDownCoroutine = StartCoroutine(this.TimeDown(tipParam));
                }
                // Only this two-button branch sets ClickXXButton; in the other layouts it keeps
                // the null left by the last reset.
                this.ClickXXButton = tipParam.XXCallBack;
            }
            else
            {
                mCloseButton_go.AFHide();
                lButton_tf.gameObject.AFHide();
                rButton_tf.gameObject.AFHide();
                mButton_tf.gameObject.AFShow();
                black_go.GetComponent<BoxCollider>().enabled = false;
                // In one-button mode a countdown starts only for a positive nCountDown, and
                // TimeDown later writes the button text itself.
                if (tipParam.nCountDown > 0)
                {
                    if (!string.IsNullOrEmpty(tipParam.mCallBackData))
                    {
                        this.buttonData = tipParam.mCallBackData;
                        this.ClickMButton = new CommTipData.ButtonClick(this.MCalk);
                        // This first text with the full count is replaced at once, because
                        // TimeDown writes count minus one before its first wait.
                        mButtonFont_lbl.text = tipParam.MButtonFont + "[FF0000FF](" + tipParam.nCountDown.ToString() + ")";
                    }
                    else
                    {
                        this.ClickMButton = tipParam.MCallBack;
                        mButtonFont_lbl.text = tipParam.MButtonFont;
                    }
                    // The coroutine is stored in TimeDownCoroutine so a later tip or a reset can
                    // stop it.
                    TimeDownCoroutine = StartCoroutine(this.TimeDown(tipParam));
                }
                else
                {
                    this.ClickMButton = tipParam.MCallBack;
                    mButtonFont_lbl.text = tipParam.MButtonFont;
                }
            }
            // SetGouObj has to run before SetBGAndPos, because the clip height loses 50 when the
            // checkbox row is active.
            this.SetGouObj(tipParam);
            LoggerHelper.Debug("宽度==" + tipParam.Width.ToString() + "==高度==" + tipParam.Height.ToString(), null, false);
            this.SetBGAndPos(tipParam.Width, tipParam.Height, tipParam.TextPivot, tipParam.btnOffset);
            // The content label's Y is set by several later steps, and the last one wins:
            // SetBGAndPos, then SetOther, then SetItemType, then the overflow case below.
            this.SetOther(tipParam.otherTip, tipParam.otherIconName, tipParam.otherNum, tipParam.Height);
            if (tipParam.itemType > 0)
            {
                this.SetItemType(tipParam.itemType);
            }
            else
            {
                itemType_go.AFHide();
            }
            if (tipParam.isShowDrag)
            {
                this.SetTextDrag();
            }
            // With any overflow mode other than ResizeHeight, the label is placed at the vertical
            // centre of the clip sprite. This overrides the earlier placements.
            if (tipParam.TextOverFlow != UILabel.Overflow.ResizeHeight)
            {
                content_lbl.overflowMethod = tipParam.TextOverFlow;
                float contentY = blackClip_spr.transform.localPosition.y - blackClip_spr.height / 2;
                content_lbl.transform.AFSetY(contentY);
            }
        }
        this.OnEnablemObj(tipParam.isSystemTip);
        // Runs in every mode, including magnifier and no-button tips. Type 0 selects one sprite;
        // any other value selects the other sprite and gives the left text the right text's color.
        UISprite componentInChildren = lButton_tf.GetComponentInChildren<UISprite>();
        if (componentInChildren != null)
        {
            if (tipParam.LBtnIconType == 0)
            {
                componentInChildren.spriteName = "btn_anniu2";
            }
            else
            {
                componentInChildren.spriteName = "btn_anniu1";
                lButtonFont_lbl.color = rButtonFont_lbl.color;
            }
        }
        this.SetAlignment(tipParam);
    }

    private void SetAlignment(TipParam date)
    {
        content_lbl.alignment = date.TextAlignment;
    }

    private void SetContent(string content)
    {
        content_lbl.color = Color.white;
        // Prefixes the text with an inline color tag, which takes priority over the white set just
        // above.
        content_lbl.text = StringHelper.BuildString(new object[]
        {
            "[381414]",
            content
        });
    }

    private void SetGouObj(TipParam date)
    {
        this.ClickGou = date.GCallBack;
        // The row is shown only when a checkbox callback exists, and layout measures it through
        // activeSelf.
        this.gouObj_go.SetActive(date.GCallBack != null);
    }

    private void ClosePubConfirm(object param)
    {
        this.InitDefault();
    }

    /// <summary>
    /// Data is split on '#' if it contains one, otherwise on '_'. Part 0 is the message name and
    /// part 1 is an int parsed with a default of 0. Part 2 is optional and defaults to an empty
    /// string. Example: "abc#5#x" sends ("abc", 5, "x"), and "abc_5" sends ("abc", 5, ""). The data
    /// is then cleared, so a second call sends nothing.
    /// </summary>
    private void MCalk()
    {
        if (!string.IsNullOrEmpty(this.buttonData))
        {
            string[] array;
            if (this.buttonData.Contains("#"))
            {
                array = this.buttonData.Split(new char[]
                {
                    '#'
                });
            }
            else
            {
                array = this.buttonData.Split(new char[]
                {
                    '_'
                });
            }
            if (array.Length > 2)
            {
                Global.mInterClient.LuaMsg(array[0], AFUtil.ParseInt(array[1], 0), array[2]);
            }
            else
            {
                Global.mInterClient.LuaMsg(array[0], AFUtil.ParseInt(array[1], 0), "");
            }
            this.buttonData = "";
        }
    }

    /// <summary>
    /// Picks the label and base text from the layout: the middle button in one-button mode,
    /// otherwise the side named by countDownButton ("Left" or "Right").
    /// </summary>
    private IEnumerator TimeDown(TipParam date)
    {
        int count = date.nCountDown;
        string font = null;
        UILabel label = null;
        if (date.isOneButton)
        {
            font = date.MButtonFont;
            label = this.mButtonFont_lbl;
        }
        else if (date.countDownButton == "Left")
        {
            font = date.LButtonFont;
            label = this.lButtonFont_lbl;
        }
        else if (date.countDownButton == "Right")
        {
            font = date.RButtonFont;
            label = this.rButtonFont_lbl;
        }
        // For nCountDown 3 the label shows 2, 1 and 0, one second apart. After the third wait the
        // chosen button's click runs, so the whole countdown takes 3 seconds.
        while (count > 0)
        {
            count--;
            label.text = font + "[FF0000FF](" + count.ToString() + ")";
            yield return new WaitForSeconds(1f);
            if (count == 0)
            {
                if (date.isOneButton)
                {
                    this.MButton_Click(null);
                }
                else if (date.countDownButton == "Left")
                {
                    this.LButton_Click(null);
                }
                else if (date.countDownButton == "Right")
                {
                    this.RButton_Click(null);
                }
            }
        }
    }

    private void LButton_Click(object param = null)
    {
        this.ButtonSound();
        // The callback is copied before the auto-close reset, because InitDefault sets
        // ClickLButton to null and the callback would otherwise be lost.
        CommTipData.ButtonClick buttonClick = null;
        if (this.ClickLButton != null)
        {
            buttonClick = this.ClickLButton;
        }
        // The reset comes before the callback, so a callback that opens a new tip is not wiped
        // afterwards.
        if (this.isAutoClose)
        {
            this.InitDefault();
        }
        if (buttonClick != null)
        {
            buttonClick();
        }
    }

    private void RButton_Click(object param = null)
    {
        this.ButtonSound();
        CommTipData.ButtonClick buttonClick = null;
        if (this.ClickRButton != null)
        {
            buttonClick = this.ClickRButton;
        }
        if (this.isAutoClose)
        {
            this.InitDefault();
        }
        if (buttonClick != null)
        {
            buttonClick();
        }
    }

    private void MButton_Click(object param = null)
    {
        this.ButtonSound();
        CommTipData.ButtonClick buttonClick = null;
        if (this.ClickMButton != null)
        {
            buttonClick = this.ClickMButton;
        }
        if (this.isAutoClose)
        {
            this.InitDefault();
        }
        if (buttonClick != null)
        {
            buttonClick();
        }
    }

    /// <summary>
    /// Only toggles while a checkbox callback is set; it flips gou_go and passes the new checked
    /// state to the callback.
    /// </summary>
    private void Gou_Click(object param)
    {
        this.ButtonSound();
        if (this.ClickGou != null)
        {
            bool isChecked = !this.gou_go.activeSelf;
            this.gou_go.SetActive(isChecked);
            this.ClickGou(isChecked);
        }
    }

    private void Close_Click(object param)
    {
        this.Close();
    }

    /// <summary>
    /// The close callback runs before InitDefault, which clears it.
    /// </summary>
    private void Close()
    {
        Global.CloseButtonSound();
        if (this.ClickXXButton != null)
        {
            this.ClickXXButton();
        }
        this.InitDefault();
    }

    /// <summary>
    /// Shared reset, called from Awake, from the close message, from Close and from auto-closing
    /// clicks. It restores default label settings (font size 24, spacing 1 and 4, ResizeHeight) and
    /// clears every text and callback.
    /// </summary>
    private void InitDefault()
    {
        if (TimeDownCoroutine != null)
        {
            StopCoroutine(TimeDownCoroutine);
            TimeDownCoroutine = null;
        }
        this.OnDisablemObj();
        this.normal_go.AFShow();
        CommTipData.leaveLineIs = false;
        this.magnifier_go.AFHide();
        this.title_lbl.text = "";
        this.content_lbl.overflowMethod = UILabel.Overflow.ResizeHeight;
        this.content_lbl.fontSize = 24;
        this.content_lbl.useFloatSpacing = false;
        this.content_lbl.spacingX = 1;
        this.content_lbl.spacingY = 4;
        this.content_lbl.text = "";
        this.lButtonFont_lbl.text = "";
        this.rButtonFont_lbl.text = "";
        this.mButtonFont_lbl.text = "";
        this.gouFont_lbl.text = "";
        this.gou_go.AFHide();
        this.gouObj_go.AFHide();
        this.ClickLButton = null;
        this.ClickRButton = null;
        this.ClickMButton = null;
        this.ClickGou = null;
        this.ClickXXButton = null;
        // Any TweenScale left on a button is destroyed and its scale set back to one, so the next
        // tip does not start with the scale a tween left behind.
        TweenScale tweenScale = this.lButton_tf.GetComponent<TweenScale>();
        if (tweenScale != null)
        {
            UnityEngine.Object.Destroy(tweenScale);
        }
        tweenScale = this.rButton_tf.GetComponent<TweenScale>();
        if (tweenScale != null)
        {
            UnityEngine.Object.Destroy(tweenScale);
        }
        tweenScale = this.mButton_tf.GetComponent<TweenScale>();
        if (tweenScale != null)
        {
            UnityEngine.Object.Destroy(tweenScale);
        }
        this.lButton_tf.localScale = Vector3.one;
        this.rButton_tf.localScale = Vector3.one;
        this.mButton_tf.localScale = Vector3.one;
        // All children of bg_tex are destroyed, so the background of the last tip does not pile up
        // under the next one.
        NGUITools.DestroyChildren(this.bg_tex.transform);
        this.ResetTestDrag();
    }

    /// <summary>
    /// Example for 600 by 400 with no checkbox: the clip is 461 by 196 at y 117 and the content
    /// width is 421. buttonX is 600*111/500 = 133.2, with a minimum of 107, and the buttons sit at
    /// y -113 plus btnOffsetY.
    /// </summary>
    private void SetBGAndPos(int width, int height, UIWidget.Pivot pivot, int btnOffsetY = 0)
    {
        this.blackClip_spr.width = width - 63 - 76;
        // Integer math throughout: odd heights lose the half in height / 2.
        this.blackClip_spr.height = height - 83 - 76 - 45 - (this.gouObj_go.activeSelf ? 50 : 0);
        this.blackClip_spr.transform.localPosition = new Vector3(0f, (float)(height / 2 - 83));
        this.content_lbl.width = this.blackClip_spr.width - 40;
        this.content_lbl.pivot = pivot;
        if (pivot == UIWidget.Pivot.TopLeft)
        {
            this.content_lbl.transform.localPosition = new Vector3((float)(-this.content_lbl.width / 2), this.blackClip_spr.transform.localPosition.y - 20f);
        }
        else if (pivot == UIWidget.Pivot.Center)
        {
            float y = this.blackClip_spr.transform.localPosition.y - this.blackClip_spr.height / 2;
            this.content_lbl.transform.localPosition = new Vector3(0f, y);
        }
        else if (pivot == UIWidget.Pivot.Left)
        {
            this.content_lbl.transform.localPosition = new Vector3((float)(-this.content_lbl.width / 2), this.blackClip_spr.transform.localPosition.y - this.blackClip_spr.height / 2);
        }
        else
        {
            // Any pivot other than TopLeft, Center or Left places the label centred in X, 20 below
            // the clip top.
            this.content_lbl.transform.localPosition = new Vector3(0f, this.blackClip_spr.transform.localPosition.y - 20f, 0f);
        }
        // The checkbox row sits 40 below the clip's bottom edge.
        this.gouObj_go.transform.localPosition = new Vector3(0f, this.blackClip_spr.transform.localPosition.y - this.blackClip_spr.height - 40f);
        float buttonX = width * 111 / 500f;
        if (buttonX < 107f)
        {
            buttonX = 107f;
        }
        this.lButton_tf.localPosition = new Vector3(-buttonX, (float)(-height / 2 + 87 + btnOffsetY));
        this.rButton_tf.localPosition = new Vector3(buttonX, (float)(-height / 2 + 87 + btnOffsetY));
        this.mButton_tf.localPosition = new Vector3(0f, (float)(-height / 2 + 87 + btnOffsetY));
    }

    /// <summary>
    /// Example for 500 by 300: the background sits at (-251, 135) and the clip is 496 by 262 at y
    /// 131. The title is 394 wide at (-200, 92) and the content is 364 wide. Content placement is
    /// set only for the TopLeft and Center pivots.
    /// </summary>
    private void SetBGAndPos2(int width, int height, UIWidget.Pivot pivot)
    {
        this.mBg_spr.width = width;
        this.mBg_spr.height = height;
        this.mBg_spr.transform.localPosition = new Vector3((float)(-width / 2) - 1f, (float)(height / 2) - 15f);
        this.mClip_spr.width = width - 4;
        this.mClip_spr.height = height - 38;
        this.mClip_spr.transform.localPosition = new Vector3(0f, this.mBg_spr.transform.localPosition.y - 4f);
        this.mTitle_lbl.width = width - 106;
        this.mTitle_lbl.transform.localPosition = new Vector3(this.mBg_spr.transform.localPosition.x + 51f, this.mBg_spr.transform.localPosition.y - 43f);
        this.mContent_lbl.width = width - 136;
        this.mContent_lbl.pivot = pivot;
        if (pivot == UIWidget.Pivot.TopLeft)
        {
            this.mContent_lbl.transform.localPosition = new Vector3(this.mTitle_lbl.transform.localPosition.x + 19f, this.mTitle_lbl.transform.localPosition.y - this.mTitle_lbl.height - 16f);
        }
        else if (pivot == UIWidget.Pivot.Center)
        {
            this.mContent_lbl.transform.localPosition = new Vector3(0f, this.mTitle_lbl.transform.localPosition.y - this.mTitle_lbl.height - 16f - this.mContent_lbl.height / 2f);
        }
        // If title and content together are taller than the background minus 59, the background
        // grows to their sum plus 76.
        if (this.mTitle_lbl.height + this.mContent_lbl.height > this.mBg_spr.height - 59)
        {
            this.mBg_spr.height = this.mTitle_lbl.height + this.mContent_lbl.height + 76;
        }
    }

    /// <summary>
    /// Moves the content down to y -24 and the item holder up to y 35. It reuses the PubItemView on
    /// the holder's first child, or asks uiMsgReceive to create a new item.
    /// </summary>
    private void SetItemType(int itemType)
    {
        this.itemType_go.AFShow();
        UtilItemParam param = new UtilItemParam();
        param.mParent = this.item_tf;
        param.mTypeID = itemType;
        this.content_lbl.transform.AFSetY(-24f);
        this.item_tf.AFSetY(35f);
        if (this.item_tf.childCount > 0)
        {
            this.item_tf.GetChild(0).GetComponent<PubItemView>().Create(param);
        }
        else
        {
            Global.uiMsgReceive.CreatPubItem(param);
        }
    }

    /// <summary>
    /// The scroll panel clips to the clip sprite minus 30 in width and 20 in height, centred on the
    /// clip's middle. Its depth is two above this object's panel.
    /// </summary>
    private void SetTextDrag()
    {
        int clipWidth = this.blackClip_spr.width - 30;
        int clipHeight = this.blackClip_spr.height - 20;
        float y = this.blackClip_spr.transform.localPosition.y - this.blackClip_spr.height / 2;
        UIPanel uIPanel = this.drag_tf.gameObject.GetComponent<UIPanel>();
        if (uIPanel == null)
        {
            uIPanel = this.drag_tf.gameObject.AddComponent<UIPanel>();
        }
        uIPanel.depth = base.GetComponent<UIPanel>().depth + 2;
        uIPanel.clipping = UIDrawCall.Clipping.SoftClip;
        uIPanel.clipOffset = new Vector2(0f, y);
        uIPanel.baseClipRegion = new Vector4(0f, 0f, (float)clipWidth, (float)clipHeight);
        uIPanel.clipSoftness = Vector2.one;
        UIScrollView uIScrollView = this.drag_tf.gameObject.GetComponent<UIScrollView>();
        if (uIScrollView == null)
        {
            uIScrollView = this.drag_tf.gameObject.AddComponent<UIScrollView>();
        }
        uIScrollView.movement = UIScrollView.Movement.Vertical;
        uIScrollView.showScrollBars = UIScrollView.ShowCondition.OnlyIfNeeded;
        uIScrollView.disableDragIfFits = true;
        this.drag_tf.AFSetXYZ(0f, 0f, 0f);
        uIScrollView.ResetPosition();
        // A collider fitted to the clip sprite, plus a UIDragScrollView, lets drags on the text
        // area move the scroll view.
        BoxCollider boxCollider = this.blackClip_spr.gameObject.GetComponent<BoxCollider>();
        if (boxCollider == null)
        {
            boxCollider = this.blackClip_spr.gameObject.AddComponent<BoxCollider>();
        }
        boxCollider.AFAdjustToMatchNGUIWidget();
        this.blackClip_spr.gameObject.AddComponent<UIDragScrollView>().scrollView = uIScrollView;
        base.StopCoroutine(this.SetSv(uIScrollView));
        // SetSv sets vertical movement once more after a short cached wait.
        base.StartCoroutine(this.SetSv(uIScrollView));
    }

    private IEnumerator SetSv(UIScrollView sv)
    {
        yield return WaitForSecondsCache.WaitForSeconds_02;
        sv.movement = UIScrollView.Movement.Vertical;
    }

    /// <summary>
    /// Cleanup only runs when a UIScrollView exists. It then removes the scroll view, the drag
    /// helper, the SpringPanel, the panel and the collider that the drag setup uses.
    /// </summary>
    private void ResetTestDrag()
    {
        UIScrollView component = this.drag_tf.gameObject.GetComponent<UIScrollView>();
        if (component != null)
        {
            base.StopCoroutine(this.SetSv(component));
            UnityEngine.Object.Destroy(component);
            UnityEngine.Object.Destroy(this.blackClip_spr.gameObject.GetComponent<UIDragScrollView>());
            UnityEngine.Object.Destroy(this.drag_tf.gameObject.GetComponent<SpringPanel>());
            UnityEngine.Object.Destroy(this.drag_tf.GetComponent<UIPanel>());
            UnityEngine.Object.Destroy(this.blackClip_spr.gameObject.GetComponent<BoxCollider>());
        }
    }

    /// <summary>
    /// An empty tip hides the extra row and returns. Otherwise the content goes to height/2 - 157
    /// and the row to height/2 - 177 - content height/2. Example: height 400 with content 60 gives
    /// y 43 and y -7.
    /// </summary>
    private void SetOther(string tip = "", string iconName = "", int num = 0, int height = 0)
    {
        if (string.IsNullOrEmpty(tip))
        {
            this.otherObj_go.SetActive(false);
            return;
        }
        this.otherObj_go.SetActive(true);
        this.other_lbl.text = tip;
        this.SetOtherIcon(iconName);
        this.content_lbl.transform.AFSetY((float)(height / 2 - 157));
        this.otherObj_go.transform.AFSetY((float)(height / 2 - 177 - this.content_lbl.height / 2));
        // The count label changes only for a positive num; otherwise it keeps its earlier text.
        if (num > 0)
        {
            this.otherNum_lbl.text = num.ToString();
        }
    }

    private void SetOtherIcon(string name = "")
    {
        if (!string.IsNullOrEmpty(name))
        {
            this.otherIcon_spr.spriteName = name;
            // If the name is not in the sprite's atlas, the sprite is hidden and a texture is
            // loaded from the common texture path plus the name.
            if (this.otherIcon_spr.GetAtlasSprite() == null)
            {
                this.otherIcon_spr.gameObject.SetActive(false);
                UITextureParam uITextureParam = new UITextureParam(this.otherIcon_tex.gameObject);
                uITextureParam.texture = this.otherIcon_tex;
                uITextureParam.texturePath = AssetsManager.data_CommonTexPath + name;
                UITextureManager.Instance.LoadTexture(uITextureParam, true);
                this.otherIcon_tex.gameObject.SetActive(true);
            }
            else
            {
                this.otherIcon_spr.gameObject.SetActive(true);
            }
        }
        else
        {
            // With no icon, both icon widgets are hidden and the label is centred at x 0.
            this.otherIcon_spr.gameObject.AFHide();
            this.otherIcon_tex.gameObject.AFHide();
            this.other_lbl.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Center;
            this.other_lbl.transform.AFSetX(0f);
        }
    }

    private void ButtonSound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// System tips go to the SystemTip layer and other tips to the Foreground layer, before the
    /// panel is shown.
    /// </summary>
    private void OnEnablemObj(bool isSystemTip)
    {
        if (isSystemTip)
        {
            UIManager.GetInstance().ChangeSpecificLayer(base.gameObject, UIManager.UILayerType.SystemTip);
        }
        else
        {
            UIManager.GetInstance().ChangeSpecificLayer(base.gameObject, UIManager.UILayerType.Foreground);
        }
        this.mObj_go.AFShow();
    }

    private void OnDisablemObj()
    {
        this.mObj_go.AFHide();
    }

    public delegate void ButtonClick();

    public delegate void GouClick(bool gou);

    /// <summary>
    /// MsgDispatch ids of the confirm tip: OPEN_PANEL is 100095, the id pubConfirm listens on
    /// (sent with a TipParam).
    /// </summary>
    public enum CommTipEvent
    {
        OPEN_PANEL = 100095
    }
}
