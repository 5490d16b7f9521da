/*
 * Runs the guild creation dialog: it collects a guild name and a short badge text, shows the
 * creation price, and asks the client to create the guild. Awake loads the prompt texts and length
 * limits from guild misc row 1 and subscribes to "Guild_CreateSucc", which OnDestroy unsubscribes.
 * Init builds the shared background, sets the price and fetches the two UIInput components, so it
 * must run before any input change or create click. The change handlers trim over-long text. The
 * create button validates both fields before it sends CreateGuild and ChangeGuildSet. The success
 * message stores the new guild name on the main character and closes the dialog.
 */
using System;
using UnityEngine;
using AllaNor;
using UnityEngine.UI;
using System.Linq;
using DataLibrary;
using guildpack;
using InterMsg;
using XLua;

public class guildCreateView : CustomBehavior
{
    /// <summary>
    /// These starting values are replaced in Awake by the limits from the guild misc table.
    /// </summary>
    int limitChar = 12, limitChar_flag = 3;
    UIInput mInput;
    UIInput mInput_flag;

    string defaultInput, defaultInput_flag;
    //======================================
    public UILabel tip_lbl;//提示

    public UILabel flagText_lbl;
    public GameObject inputFlag_go;//INPUTFIELD

    public UILabel nameText_lbl;
    public GameObject inputName_go;//INPUTFIELD
    //====================================================
    public UILabel flag_lbl;//徽章

    public UILabel price_lbl;//文本
    public UISprite price_spr;//货币图标

    //====================================



    public GameObject sure_go;
    public Transform bg_tf;

    public override void Init(object param)
    {
        SetBg();
        SetPrice();
        mInput = inputName_go.GetComponent<UIInput>();
        mInput_flag = inputFlag_go.GetComponent<UIInput>();
    }
    void SetBg()
    {
        PubBgPrefabParam pubBgPrefabParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("u_27"), this.bg_tf, this.OnClickClose, PubBgPrefabType.BgType1, 642, 392);
        // The background view is built by whoever handles message 100202; the close callback
        // passed in lets it close this dialog.
        MsgDispatch.SendMsg((object)100202, (object)pubBgPrefabParam, true);
    }
    void SetPrice()
    {
        // The config value is expected as "sprite;amount"; e.g. "X;200" sets sprite X and label
        // 200, extra parts are ignored, and a value without ";" leaves the price UI unchanged.
        string[] str = Global.GetGlobalConfig("CREATE_GUILD_COST").Split(new string[] { ";" }, StringSplitOptions.None);
        if (str.Length > 1)
        {
            price_spr.spriteName = str[0];
            price_lbl.text = str[1];
        }
    }
    /// <summary>
    /// 名字文本改变
    /// </summary>
    public void OnChange_Name()
    {

        // Text equal to the prompt is skipped; otherwise, if the StringHelper character count
        // exceeds the limit, the player is alerted and the text is cut back to limitChar.
        if (mInput.value != defaultInput)
        {
            if (StringHelper.GetCharNum(mInput.value) > limitChar)
            {
                Global.Alert(Global.GetTip("u_1"), false);
                mInput.value = StringHelper.SubCNstring(mInput.value, limitChar);
            }
        }
    }
    /// <summary>
    /// 徽章文本改变
    /// </summary>
    public void OnChange_Flag()
    {
        if (mInput_flag.value != defaultInput)
        {
            if (StringHelper.GetCharNum(mInput_flag.value) > limitChar_flag)
            {
                Global.Alert(Global.GetTip("F_T_1"), false);
                mInput_flag.value = StringHelper.SubCNstring(mInput_flag.value, limitChar_flag);
            }
            // The badge preview mirrors the input after any trimming, so it never shows more than
            // the limit.
            flag_lbl.text = mInput_flag.value;
        }
    }
    private bool hasLegalChar(string str)
    {
        // Returns true when any of _, #, : or ? appears, and true means the text is rejected; the
        // "##" test can only match when "#" already did.
        if (str.Contains("_") || str.Contains("#") || str.Contains("##") || str.Contains(":") || str.Contains("?"))
        {
            return true;
        }
        return false;
    }
    void DefaultInput()
    {
        mInput.value = "";
        mInput.label.text = defaultInput;
    }
    void DefaultInput_flag()
    {
        mInput_flag.value = "";
        mInput_flag.label.text = defaultInput_flag;
    }
    void OnClickCreatBtn()
    {
        // Checks run in order: empty name, forbidden characters in the name (the name is reset),
        // empty badge, then forbidden characters in the badge (the badge is reset). Only the first
        // failure is reported.
        if (string.IsNullOrEmpty(mInput.value))
        {
            Global.Alert(Global.GetTip("C_U_L_11069"), false);
            return;
        }
        if (hasLegalChar(mInput.value))
        {
            Global.Alert(Global.GetTip("C_U_L_11070"), false);
            DefaultInput();
            return;
        }
        if (string.IsNullOrEmpty(mInput_flag.value))
        {
            Global.Alert(Global.GetTip("F_T_2"), false);
            return;
        }
        if (hasLegalChar(mInput_flag.value))
        {
            Global.Alert(Global.GetTip("C_U_L_11070"), false);
            DefaultInput_flag();
            return;
        }
        // The name sent to the server is the typed name formatted into tip C_U_L_11071 together
        // with the game area, and both requests below use it.
        string name = Global.GetTip("C_U_L_11071", DisplayMap.mGameArea, mInput.value);
        string mark = mInput_flag.value;
        Global.mInterClient.CreateGuild(name, 0, mark);//第二个参数是图标
        // Sent right after CreateGuild without waiting for the success message.
        Global.mInterClient.ChangeGuildSet(name, 1, 0, 0);
    }
    private void GuildStateChange(object param)
    {
        // The param must be a boxed int; only 1 closes this dialog and opens panel 1058.
        if ((int)param == 1)
        {
            OnClickClose();
            SystemOpenUtil.OpenPanel(1058);
        }
    }
    private void GuildCreatSuss(object param)
    {
        // The main character's guild name is updated from the server reply so that other views
        // read the new guild, then the dialog closes.
        var g = param as S_C_CreateGuildSucc;
        Global.mInterClient.mMainCharacter.mGuildName = g.sGuildName;
        OnClickClose();
    }
    void OnClickClose()
    {
        UIManager.GetInstance().Close("guildcreate");
    }
    void Awake()
    {
        AddUIListeners();
        defaultInput = Global.GetTip("C_U_L_11067");
        defaultInput_flag = Global.GetTip("C_U_L_11066");
        // Assumes row 1 exists, because its fields are read without a null check.
        var guildmiscdb = JsonDB.Get_GuildMiscDB(1);
        limitChar_flag = guildmiscdb._flagLengthLimit;
        limitChar = guildmiscdb._nameWordLimit;
        AddListeners();
    }
    private void OnDestroy()
    {
        // Unsubscribing prevents the dispatcher from calling back into a destroyed dialog.
        RemoveListeners();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(sure_go).onClick = SureClick;//确定
    }
    /// <summary>
    /// 添加listener监听
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("Guild_CreateSucc", GuildCreatSuss);
    }

    /// <summary>
    /// 移除listener监听
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Guild_CreateSucc", GuildCreatSuss);
    }
    /// <summary>
    /// 确定
    /// </summary>
    /// <param name="go"></param>
    public void SureClick(GameObject go)
    {
        OnClickCreatBtn();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
