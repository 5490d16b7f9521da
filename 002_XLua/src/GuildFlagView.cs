/*
 * Lets the player change the guild flag text. Awake finds the input, loads the placeholder tip,
 * draws the frame, and reads the cost and length limit from row 1 of the misc table. Init shows
 * the level passed as "level|tip" along with that level's flag icon. While the player types, input
 * over the limit is trimmed. On confirm, input containing _, #, : or ? is rejected and reset;
 * otherwise a change-flag request is sent and the panel closes.
 */
using System;
using UnityEngine;
using ObnoRio;
using DataLibrary;

public class GuildFlagView : CustomBehavior
{
    //设置标题
    private void SetBg()
    {
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("G_FLAG_T"), bg_tf, OnClickClose, PubBgPrefabType.BgType1, 538, 605);
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }
    private void OnClickClose()
    {
        UIManager.GetInstance().Close("guildflag");
    }
    private UIInput mInput_flag;

    private string defaultInput_flag;
    /// <summary>
    /// Maximum flag length as counted by StringHelper.GetCharNum. It is 3 until SetPrice replaces
    /// it with the table value.
    /// </summary>
    private int limitChar_flag = 3;
    private void SetPrice()
    {
        GuildMiscDB miscDB = JsonDB.Get_GuildMiscDB(1);
        limitChar_flag = miscDB._flagLengthLimit;
        // The consume field reads "sprite;amount". The first part names the price icon sprite and
        // the second is shown as the price text.
        string[] temp = miscDB._changeGuildFlagConsume.Split(';');
        priceIcon_spr.spriteName = temp[0];
        price_lbl.text = temp[1];
    }
    //公会旗帜输入框，限制字符数
    public void OnChange_Flag()
    {
        // Input equal to the placeholder text is ignored. Longer input raises an alert and is cut
        // to the limit with SubCNstring.
        if (mInput_flag.value != defaultInput_flag && StringHelper.GetCharNum(mInput_flag.value) > limitChar_flag)
        {
            Global.Alert(Global.GetTip("F_T_1").ToString(), false);
            mInput_flag.value = StringHelper.SubCNstring(mInput_flag.value, limitChar_flag);
        }
    }
    //当输入文字不合法时，将文字框的值重置为默认值
    private void DefaultInput_flag()
    {
        mInput_flag.value = "";
        // Clears the value and shows the placeholder text in the label instead.
        mInput_flag.label.text = defaultInput_flag;
    }
    private bool hasLegalChar(string str)
    {
        // Returns true when the text contains any of these characters; OnClickChange treats true
        // as a reason to reject the input.
        if (str.Contains("_") || str.Contains("#") || str.Contains("##") || str.Contains(":") || str.Contains("?"))
        {
            return true;
        }
        return false;
    }
    //改变旗帜
    private void OnClickChange()
    {
        if (hasLegalChar(mInput_flag.value))
        {
            Global.Alert(Global.GetTip("C_U_L_11070"), false);
            DefaultInput_flag();
            return;
        }

        //发送改变公会旗帜请求
        GuildSystemViewData action = ModelManager.Instance.Get<GuildSystemViewData>();
        string flagStr = mInput_flag.value;
        action.Send_ChangeFlag(flagStr);

        OnClickClose();
    }
    public UILabel lv_lbl;
    public UILabel flag_lbl;
    public GameObject input_go;
    public UISprite icon_spr;
    public UILabel tip_lbl;
    public GameObject cancel_go;
    public UILabel price_lbl;
    public UISprite priceIcon_spr;
    public GameObject sure_go;

    //初始化
    //格式：等级|提示
    public override void Init(object param)
    {
        // The level in part 0 is parsed with int.Parse, so non-numeric text throws. The tip is
        // shown only when that level has a table row.
        string[] tempStr = param.ToString().Split('|');
        lv_lbl.text = tempStr[0];
        Guild_levelDB guildLeveldb = JsonDB.Get_Guild_levelDB((int.Parse(tempStr[0])));

        if (guildLeveldb != null)
        {
            icon_spr.spriteName = guildLeveldb._flag;
            tip_lbl.text = tempStr[1];
        }
    }
    public Transform bg_tf;

    private void Awake()
    {
        mInput_flag = input_go.GetComponent<UIInput>();

        defaultInput_flag = Global.GetTip("P&G_F&2");

        SetBg();
        SetPrice();
        AddUIListeners();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(sure_go).onClick = SureClick;
    }

    private void AddListeners()
    { }

    private void RemoveListeners()
    { }

    public void CancelClick(GameObject go)
    {
        PlaySound();
        OnClickClose();
    }
    public void SureClick(GameObject go)
    {
        // On success OnClickChange closes the panel, but after rejecting the input it leaves the
        // panel open so the player can retype.
        OnClickChange();
        PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
