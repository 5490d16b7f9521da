/*
 * Shows an editor where the player writes a short message and sends it to chat with a link
 * attached. Init must run first, with a MarryChatType value. It sets the panel title and the
 * placeholder text, and builds hrefStr. SendClick later joins that link onto the typed text, or
 * onto the placeholder when nothing was typed. It posts the result to the world channel, and also
 * to the guild channel if the player has a guild. OnInputChange keeps the text within the input's
 * characterLimit and updates the counter label.
 */
using UnityEngine;
using LogicLibrary;
using XLua;
using AllaNor;

/// <summary>
/// MarryEditChatPanelDataView.cs
/// 婚礼编辑仙女传情面板
/// </summary>
[Hotfix]
public class MarryEditChatPanelDataView : CustomBehavior
{
    #region 控件
    /// <summary>
    /// 总背景
    /// </summary>
    public Transform bg_tf;

    /// <summary>
    /// 字符数
    /// </summary>
    public UILabel fontNum_lbl;

    /// <summary>
    /// 发送按钮
    /// </summary>
    public UIButton send_btn;

    /// <summary>
    /// 输入框
    /// </summary>
    public UIInput editorInput;
    #endregion

    #region 字段
    /// <summary>
    /// Link markup appended after the message text. It is built in Init and read in SendClick, so
    /// it stays null until Init handles a Flower or Concern type.
    /// </summary>
    private string hrefStr;

    /// <summary>
    /// Chosen in Init. SendClick reads it to decide which alert to show and whether to send the
    /// extra flower message.
    /// </summary>
    private MarryChatType chatType;
    #endregion

    #region 周期方法
    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
        this.Reset();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }
    #endregion

    #region 方法
    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {    
    }

    private void RemoveListeners()
    {
    }

    private void Reset()
    {
        // Shows an empty counter before any typing; with a limit of 50 the label reads "0/50".
        fontNum_lbl.text = StringHelper.BuildString("0/", editorInput.characterLimit);
    }
    #endregion

    #region 接口
    public override void Init(object param)
    {
        long roleId = Global.mInterClient.mMainCharacter.roleID;
        string name = Global.mInterClient.mMainCharacter.mName;
        string titleStr = "";
        string tipStr = "";
        // The param must box a MarryChatType value, otherwise the cast throws. Any type other than
        // Flower or Concern leaves the title and tip key empty and hrefStr unchanged.
        this.chatType = (MarryChatType)param;
        if (this.chatType == MarryChatType.Flower)
        {
            titleStr = Global.GetTip("M_E_C_P_D_11521");
            tipStr = "TIP_MARRY_FLOWER_CHAT_DEFAULT_INFO";
            string ftStr = Global.GetTip("M_E_C_P_D_11522");
            // For roleId 42 and name "A", this produces "[url=event:local_flower_42_A]", then the
            // colour prefix and ftStr, then "[-][/url]".
            hrefStr = StringHelper.BuildString("[url=event:local_flower_", roleId, "_", name, "]", ColorFormatHelper.GetPanelColorStr(PanelColor.purple_light_20, true), ftStr, "[-][/url]");
        }
        else if (this.chatType == MarryChatType.Concern)
        {
            titleStr = Global.GetTip("M_E_C_P_D_11523");
            tipStr = "TIP_MARRY_CONCERN_CHAT_DEFAULT_INFO";
            string ftStr = Global.GetTip("M_E_C_P_D_11524");
            // The concern link carries only the role id, not the name.
            hrefStr = StringHelper.BuildString("[url=event:local_concern_", roleId, "]", ColorFormatHelper.GetPanelColorStr(PanelColor.purple_light_20, true), ftStr, "[-][/url]");
        }
        // This placeholder also becomes the message body if the player sends without typing.
        editorInput.defaultText = Global.GetTip(tipStr);

        // Close is passed as the callback, so the shared background prefab can shut this panel.
        PubBgPrefabParam param_pub = PubBgPrefabView.BuildPubBgPrefabParam(titleStr, bg_tf, Close);
        MsgDispatch.SendMsg(ECommand.InitPubBgPrefab, param_pub);
    }

    /// <summary>
    /// 输入框改变方法
    /// </summary>
    public void OnInputChange()
    {
        // Text over the limit is cut to its first characterLimit characters, and an alert is
        // shown. With a limit of 50 and 53 typed characters, 50 remain.
        if (editorInput.value.Length > editorInput.characterLimit)
        {
            editorInput.value = editorInput.value.Substring(0, editorInput.characterLimit);
            Global.Alert(Global.GetTip("M_E_C_P_D_11525", editorInput.characterLimit));
        }

        // The count comes from the label's displayed text, not from editorInput.value.
        this.fontNum_lbl.text = StringHelper.BuildString(editorInput.label.text.Length, "/", editorInput.characterLimit);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    private void Close()
    {
        UIManager.GetInstance().Close("marryeditchatpanel");
    }
    /// <summary>
    /// 在这点击发送
    /// </summary>
    public void SendClick()
    {
        string word;
        // An empty input falls back to the defaultText that Init set.
        if (string.IsNullOrEmpty(editorInput.value))
        {
            word = editorInput.defaultText;
        }
        else
        {
            word = editorInput.value;
        }
        string info = word + hrefStr;
        UIMsgReceive.instance.SendChatMsg(NewChatType.WORLD, info);

        // The guild copy is sent only when the player belongs to a guild. The world copy is always
        // sent.
        if(GuildUtil.IsInGuild())
        {
            UIMsgReceive.instance.SendChatMsg(NewChatType.GUILD, info);
        }
        if (this.chatType == MarryChatType.Flower)
        {
            Global.Alert(Global.GetTip("TIP_ASKFOR_FLOWER_ALERT"));
            // Only the Flower type sends this extra command, with an empty payload.
            Global.SendLuaMsg("flower", (int)MarrySystem.Cmd.Recv_QiHuangBroadCast, "");
        }
        if(this.chatType == MarryChatType.Concern)
        {
            Global.Alert(Global.GetTip("TIP_ASKFOR_CONCERN_ALERT"));
        }
        // The panel closes after sending, whatever the chat type.
        Close();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
