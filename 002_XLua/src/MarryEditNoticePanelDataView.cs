/*
 * Panel where the player writes a personal marriage notice and publishes it by paying with one of
 * two currencies. Awake fills the input with a default notice text, clears both cost labels and
 * subscribes to the "MarrySystemLogic_SET_EDIT_NOTICE_STATUS" message. OnDestroy unsubscribes.
 * Start reads the costs from marriageDB record 1 and sets up the shared background with this
 * panel's Close. The gold and diamond buttons send the same C_S_MarriageSeeking request and differ
 * only in money type. The panel does not close when the button is clicked; it closes only when a
 * successful result arrives through the subscribed message.
 */
using UnityEngine;
using LogicLibrary;
using XLua;
using AllaNor;

/// <summary>
/// MarryEditNoticePanelDataView.cs
/// 婚礼编辑个人征婚面板
/// </summary>
[Hotfix]
public class MarryEditNoticePanelDataView : CustomBehavior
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
    /// 征婚所需金币发布按钮
    /// </summary>
    public UIButton gold_btn;
    /// <summary>
    /// Shows the cost read from marriageDB _normal_need.
    /// </summary>
    public UILabel goldNum_lbl;

    /// <summary>
    /// 征婚所需钻石发布按钮
    /// </summary>
    public UIButton diamond_btn;
    /// <summary>
    /// Shows the cost read from marriageDB _up_need.
    /// </summary>
    public UILabel diamondNum_lbl;

    /// <summary>
    /// 输入框
    /// </summary>
    public UIInput editorInput;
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

    private void Start()
    {
        // Record 1 holds both costs. If it is missing, the labels stay empty, as Reset left them.
        marriageDB marryDB = JsonDB.Get_marriageDB(1);
        if (marryDB != null)
        {
            goldNum_lbl.text = marryDB._normal_need._value.ToString();
            diamondNum_lbl.text = marryDB._up_need._value.ToString();
        }

        PubBgPrefabParam param_pub = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("M_E_N_P_D_11526"), bg_tf, Close);
        MsgDispatch.SendMsg(ECommand.InitPubBgPrefab, param_pub);
    }
    #endregion

    #region 方法
    /// <summary>
    /// 重置
    /// </summary>
    private void Reset()
    {
        // The input starts with this default text, so a publish click without editing sends it as
        // the notice.
        editorInput.value = Global.GetTip("TIP_MARRY_DEFAULT_INPUT_NOTICE");
        // The trailing "[-]" closes an NGUI colour tag, which the counter label presumably opens.
        fontNum_lbl.text = StringHelper.BuildString("0/", editorInput.characterLimit, "[-]");

        goldNum_lbl.text = "";
        diamondNum_lbl.text = "";
    }

    /// <summary>
    /// 绑定界面按钮事件方法
    /// </summary>
    private void AddUIListeners()
    {
    }
    /// <summary>
    /// 注册事件监听相应方法
    /// </summary>
    private void AddListeners()
    {
		// Paired with the removal in RemoveListeners. Leaving a listener registered after
		// OnDestroy would call Close on a destroyed panel.
		MsgDispatch.AddListener("MarrySystemLogic_SET_EDIT_NOTICE_STATUS", UpdateEditNoticeStatus);
    }
    /// <summary>
    /// 移除事件监听相应方法
    /// </summary>
    private void RemoveListeners()
    {
		MsgDispatch.RemoveListener("MarrySystemLogic_SET_EDIT_NOTICE_STATUS", UpdateEditNoticeStatus);
    }

    private void UpdateEditNoticeStatus(object cmd)
    {
        // Payloads that are not an S_C_MarrySeekingResult become null and are ignored. A false
        // bResult leaves the panel open, so the player can try again.
        MarrySystem.S_C_MarrySeekingResult result = cmd as MarrySystem.S_C_MarrySeekingResult;
        if (result != null && result.bResult)
        {
            Close();
        }
    }

    /// <summary>
    /// 输入框改变方法
    /// </summary>
    public void OnInputChange()
    {
        // Text over the limit is trimmed to characterLimit characters, and an alert is shown. For
        // a limit of 40 and 45 typed characters, 40 remain.
        if (editorInput.value.Length > editorInput.characterLimit)
        {
            editorInput.value = editorInput.value.Substring(0, editorInput.characterLimit);
            Global.Alert(Global.GetTip("M_E_N_P_D_11527", editorInput.characterLimit));
        }

        // The count uses the label's displayed text length, not editorInput.value.
        this.fontNum_lbl.text = StringHelper.BuildString(editorInput.label.text.Length, "/", editorInput.characterLimit, "[-]");
    }

    /// <summary>
    /// 关闭面板事件方法
    /// </summary>
    private void Close()
    {
        UIManager.GetInstance().Close("marryeditnoticepanel");
    }

    /// <summary>
    /// 金币发布
    /// </summary>
    public void GoldClick()
    {
        // Empty input shows an alert and sends nothing. Whether the player can afford the cost is
        // not checked here.
        if (!string.IsNullOrEmpty(editorInput.value))
        {
            MarrySystem.C_S_MarriageSeeking request = new MarrySystem.C_S_MarriageSeeking();
            request.strLable = editorInput.value;
            // YinLiang is the money type for this button; DiamondClick differs only by using
            // YuanBao.
            request.nMoneyType = (int)MoneyType.YinLiang;
            Global.SendLuaMsg(ECommandSystem.ECmdMarry, request);
        }
        else
        {
            Global.Alert(Global.GetTip("ALERT_MARRY_NO_INPUT_NOTICE"));
        }
    }

    /// <summary>
    /// 钻石发布
    /// </summary>
    public void DiamondClick()
    {
        if (!string.IsNullOrEmpty(editorInput.value))
        {
            MarrySystem.C_S_MarriageSeeking request = new MarrySystem.C_S_MarriageSeeking();
            request.strLable = editorInput.value;
            request.nMoneyType = (int)MoneyType.YuanBao;
            Global.SendLuaMsg(ECommandSystem.ECmdMarry, request);
        }
        else
        {
            Global.Alert(Global.GetTip("ALERT_MARRY_NO_INPUT_NOTICE"));
        }
    }

    /// <summary>
    /// 音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion

}
