/*
 * Shows one cross-server horn message for a limited time and reports its height to the small chat
 * view. InitMsg builds the text from server, title, VIP, country, office and name, sizes the
 * background to the line count, starts the timer and sends a positive size change. Update waits
 * showTime seconds before StateChange hides the item, sends the matching negative change and asks
 * for the next horn message. The same hide path runs on the account-change message, and showTime
 * is reloaded from config when the update check completes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using AllaNor;

public class ChatHornItemData : MonoBehaviour {
    /// <summary>
    /// Background height and Y position both start at one-line values and grow by a fixed step for
    /// each extra label line; InitMsg applies them at its end.
    /// </summary>
    public const int bgInitHeight = 36;
    public const int bgOffsetHeight = 20;
    public const int selfInitPosY = 18;
    public const int selfOffsetPosY = 20;

    public UISprite bg_spr;
    public UISprite spr_1_spr;
    public UISprite spr_2_spr;

    public UILabel mMsgLab;
    public UISprite mTitleIcon;    
    public UILabel mServerNameLab;
    public UISprite vipIcon_spr;
    private int mStartCountTime = 0;
    private bool mIfShowPanel = false;
    /// <summary>
    /// Last reported item height; the default of 96 is what ClearData subtracts if the item is
    /// hidden before any InitMsg call.
    /// </summary>
    private int chatItemHeight = 96;
    private int mCountryId = 0;
    private int mOfficeId = 0;

    public const string ChangeAccountHide = "ChangeAccountHide_ChatHorn";

    /// <summary>
    /// Seconds a message stays visible; it is 10 until UpdateCheckComplete finds the configured
    /// entry.
    /// </summary>
    private int showTime = 10;

    private void AddUIListeners() {
    }

    private void AddListeners() {
    }

    private void RemoveListeners() {
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }

    private void Awake() {
        MsgDispatch.AddListener(LocalMsgType.UPDATE_CHECK_COMPLETE, UpdateCheckComplete);
        MsgDispatch.AddListener(ChangeAccountHide, StateChange);
    }

    void Start() {
        GameObjectExpand.AFHide(gameObject);
    }

    void Update() {
        if (mIfShowPanel && TimerManager.GetUnixTimeStamp() - mStartCountTime >= showTime) {
            StateChange();
        }
    }

    private void StateChange(object param = null) {
        ClearData();
        mStartCountTime = TimerManager.GetUnixTimeStamp();
        MsgDispatch.SendMsg("ShowNextLabaContent");
    }

    private void OnDestroy() {
        MsgDispatch.RemoveListener(LocalMsgType.UPDATE_CHECK_COMPLETE, UpdateCheckComplete);
        MsgDispatch.RemoveListener(ChangeAccountHide, StateChange);
    }

    private void UpdateCheckComplete(object param) {
        global_configDB global_DB = JsonDB.Get_global_configDB("CROSSSERVICEHORN_SHOWTIME");
        if (global_DB != null) {
            showTime = StringExpand.AFToInt(global_DB._var, 0);
        }        
    }

    private void ClearData() {
        GameObjectExpand.AFHide(gameObject);
        // Negates the delta sent at the end of InitMsg (height minus 5), so a show and its hide
        // cancel out; for a 60-pixel item that is +55, then -55.
        MsgDispatch.SendMsg(LocalMsgType.LITTLECHATSIZECHANGE, -1 * chatItemHeight + 5);
        mIfShowPanel = false;
    }

    public void InitMsg(Dictionary<string, object> param)
    {
        // The cast needs a boxed int. An isSelfServer of 1 picks a green NGUI color tag and
        // anything else picks red; the tag is closed with [-] when the server part is built below.
        if (param.ContainsKey("isSelfServer") && (int)param["isSelfServer"] == 1)
        {
            this.mServerNameLab.text = "[00ff00]";
        }
        else
        {
            this.mServerNameLab.text = "[ff0000]";
        }
        int serverNum = 0;
        string serverNameStr = "";
        if (param.ContainsKey("serverid"))
        {
            // Only the last two digits choose the server name: serverid 1203 gives 3 and tip
            // UIM_R_10511. Remainders other than 1 to 3 leave the name empty, which blanks the
            // server label and skips the prefix.
            serverNum = ((int)param["serverid"]) % 100;
            switch (serverNum)
            {
                case 1:
                    serverNameStr = Global.GetTip("UIM_R_10509");
                    break;
                case 2:
                    serverNameStr = Global.GetTip("UIM_R_10510");
                    break;
                case 3:
                    serverNameStr = Global.GetTip("UIM_R_10511");
                    break;
                default:
                    break;
            }
        }
        // Reset to a single space so each call rebuilds the message instead of appending to the
        // previous one.
        this.mMsgLab.text = " ";
        if (string.IsNullOrEmpty(serverNameStr))
        {
            this.mServerNameLab.text = "";
        }
        else
        {
            string serverStr = this.mServerNameLab.text + "[" + serverNameStr + "][-]";

            // In this branch the label always holds the color tag set above, so the server prefix
            // is always appended.
            if (!string.IsNullOrEmpty(this.mServerNameLab.text))
            {
                this.mMsgLab.text += serverStr;
            }
             
        }
        StringBuilder tmpBuilder = new StringBuilder();
        if (param.ContainsKey("title"))
        {
            this.mTitleIcon.gameObject.SetActive(true);
            switch ((int)param["title"])
            {
                case 201:
                    break;
                case 999:
                    break;
                case 202:
                    break;
                case 203:
                    break;
                case 204:
                    break;
                case 10101:
                case 10102:
                case 10502:
                    break;
                case 11301:
                    break;
                case 11302:
                    break;
                case 11303:
                    break;
                case 11304:
                    break;
                case 11305:
                    break;
                default:
                    break;
            }            
        }
        else
        {
            // Without a title the VIP icon moves left to x -112; with a title it is placed at -50
            // further down.
            GameObjectExpand.AFHide(this.mTitleIcon.gameObject);
            TransformExpand.AFSetX(this.vipIcon_spr.transform, -112);
        }        
        // Hidden first, so it appears only for a VipLv above 0; level 3 selects sprite
        // img_hhslVIP3.
        GameObjectExpand.AFHide(this.vipIcon_spr.gameObject);
        if (param.ContainsKey("VipLv"))
        {
            int vipLv = Convert.ToInt32(param["VipLv"]);
            if (vipLv > 0)
            {
                this.vipIcon_spr.gameObject.SetActive(true);
                this.vipIcon_spr.spriteName = "img_hhslVIP" + vipLv;
                this.vipIcon_spr.MakePixelPerfect();              
            }
        }
        // Reset on each call so a message without these keys does not inherit the previous
        // message's country or office.
        mCountryId = 0;
        mOfficeId = 0;
        if (param.ContainsKey("countryId"))
        {
            mCountryId = (int)param["countryId"];
        }
        if (param.ContainsKey("office"))
        {
            mOfficeId = (int)param["office"];
        }
        // Padding from GetSpaceTextOutPic for each visible icon's width goes first in the text, so
        // the words start after the icons.
        if (this.mTitleIcon.gameObject.activeSelf)
        {
            mTitleIcon.MakePixelPerfect();           
            TransformExpand.AFSetX(this.vipIcon_spr.transform, -50);
            StringHelper.AddString(this.mMsgLab.GetSpaceTextOutPic(this.mTitleIcon.width), ref tmpBuilder);
        }
        if (this.vipIcon_spr.gameObject.activeSelf)
        {
            StringHelper.AddString(this.mMsgLab.GetSpaceTextOutPic(this.vipIcon_spr.width), ref tmpBuilder);
        }
        string tmpStr = Global.GetTip("C_H_I_D_11295");

        country_baseDB countryIdDB = JsonDB.Get_country_baseDB(mCountryId);
        string countryStr = "";
        if (countryIdDB != null)
        {
            countryStr = ColorFormatHelper.GetCountryNameColor(mCountryId.ToString()) + Global.GetTip("Chat_NameTip_1", countryIdDB._name) + "[-]";
        }

        country_officeDB officeIdDB = JsonDB.Get_country_officeDB(mOfficeId);
        string officeStr = "";
        if (officeIdDB!=null)
        {
            officeStr = Global.GetTip("Chat_GuanZhiNameTip", officeIdDB._name);
        }

        // playerName and msg are read without a ContainsKey check, so a missing key throws
        // KeyNotFoundException.
        string idStr = ColorFormatHelper.NewChangeSingleColor(StringHelper.GetShortName((string)param["playerName"]), 7);
        this.mMsgLab.text += tmpBuilder.ToString() + countryStr + officeStr + idStr + tmpStr + param["msg"];

        
        this.mMsgLab.ShowEmotionLabel(this.mMsgLab);

        // Integer division by 22: a 44-pixel label gives 2 lines, a background of 36+20=56, an
        // item height of 60 and a Y of 18+20=38.
        int lineCount = this.mMsgLab.height / 22;

        this.bg_spr.height = bgInitHeight + (lineCount - 1) * bgOffsetHeight;
        this.chatItemHeight = this.bg_spr.height + 4;

        int targetPosY = selfInitPosY + (lineCount - 1) * selfOffsetPosY;
        TransformExpand.AFSetXY(this.transform, -40, targetPosY);

        this.mStartCountTime = TimerManager.GetUnixTimeStamp();
        mIfShowPanel = true;
        MsgDispatch.SendMsg(LocalMsgType.LITTLECHATSIZECHANGE, this.chatItemHeight - 5);
    }

    /// <summary>
    /// Returns two spaces plus two for each character, so serverName abc gives 8 spaces.
    /// </summary>
    private string GetSpace(string serverName)
    {
        StringBuilder tempStr = new StringBuilder();
        StringHelper.AddString("  ", ref tempStr);
        for (int i = 0; i < serverName.Length; i++)
        {            
            StringHelper.AddString("  ", ref tempStr);
        }
        return tempStr.ToString() ;        
    }
}
