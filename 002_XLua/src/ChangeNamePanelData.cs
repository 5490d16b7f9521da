/*
 * Drives a rename panel: Init sets the mode from its parameter and reads the rename cost from
 * global config, the input handlers cap the typed name length or fill in a random name from the
 * name library, and the confirm path checks the name before sending a c_s_change_name message
 * through the Lua channel. When the mode is not 2, the send happens only after a confirm window,
 * and only if one diamond balance covers the cost. changeNameFlag, set in Init, is read by both
 * EnterName and SendChangeName, so Init must run before a confirm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using ObnoRio;
using ProtoBuf;
using XLua;
using System.Text.RegularExpressions;

public class ChangeNamePanelData : CustomBehavior
{
    public UIButton close_btn;
    public UIButton range_btn;
    public UILabel price_lbl;
    public UISprite price_spr;
    public UIButton sure_btn;
    public UIButton mask_btn;
    public UILabel name_lbl;
    public UIInput mInput;

    string oldName;
    /// <summary>
    /// Mode flag: 2 hides the close button and price, skips the cost confirmation and leaves the
    /// panel open after sending; any other value uses the paid confirmation. It is also sent to the
    /// server as tp.
    /// </summary>
    public int changeNameFlag = 1;
    /// <summary>
    /// Cost parsed from config in Init; stays 0 when the config is empty or has no ';', so any
    /// diamond balance passes the check in EnterName.
    /// </summary>
    int needPrice;

    /// <summary>
    /// Holds the last instance that ran Awake; OnDestroy does not clear it.
    /// </summary>
    public static ChangeNamePanelData instance;
    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
    }
    public void CloseClick()
    {
        UIManager.GetInstance().Close("changenamepanel");
    }
    public void RangeClick()
    {
        SetRandomName();
    }

    public void SureClick()
    {
        EnterName();
    }

    public void MaskClick()
    {

    }

	public void PlaySound()
	{
		Global.OpenCloseSound ();
	}

    public override void Init(object param)
    {
        // Reset first so a null param falls back to the paid mode even if an earlier Init set 2.
        changeNameFlag = 1;
        if (param != null)
        {
            changeNameFlag = (int)param;
            if (changeNameFlag == 2)
            {
                GameObjectExpand.AFHide(close_btn.gameObject);
                GameObjectExpand.AFHide(price_lbl.gameObject);
                // The coroutine moves the panel's z to -5000 after the cached wait.
                StartCoroutine(DelayChangeZ());
            }
            else
            {
                GameObjectExpand.AFShow(close_btn.gameObject);
                GameObjectExpand.AFShow(price_lbl.gameObject);
            }
        }
        else
        {
            GameObjectExpand.AFShow(close_btn.gameObject);
            GameObjectExpand.AFShow(price_lbl.gameObject);
        }
        // Kept for OnChange, which leaves the unchanged current name untouched.
        oldName = StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mName);
        mInput.defaultText = Global.GetTip("C_N_DEFAULT");

        string price = Global.GetGlobalConfig("change_name_cost");
        if(!string.IsNullOrEmpty(price))
        {
            // Config reads as sprite name, then amount: "x;200" gives needPrice 200, the label
            // "200" and sprite "x".
            string[] sprs = price.Split(new char[] { ';' });
            if(sprs.Length > 1)
            {
                needPrice = StringExpand.AFToInt(sprs[1], 0);
                price_lbl.text = sprs[1].ToString();
                price_spr.spriteName = sprs[0];
            }
        }
    }

    IEnumerator DelayChangeZ()
    {
        yield return WaitForSecondsCache.WaitForSeconds_05;
        TransformExpand.AFSetZ(this.transform, -5000f);
    }

    public void Name_Input()
    {
        string str = mInput.value;
        // The default rule allows at most 6 UTF-16 chars, so "abcdefgh" is cut to "abcdef" after
        // the alert; the Vietnam branch counts with GetCharNum and allows 12.
        int len = str.Length;
        int LIMIT_LEN = 6;

        if(Global.IsVietnam())
        {
            len = StringHelper.GetCharNum(str);
            LIMIT_LEN = 12;
        }

        if (len > LIMIT_LEN)
        {
            Global.Alert(Global.GetTip("mC_L_10823"), false);
            if(Global.IsVietnam())
            {
                str = StringHelper.SubCNstring(str, LIMIT_LEN);
            }
            else
            {
                str = str.Substring(0, LIMIT_LEN);
            }
        }

        // Writes back to both the input and its label, so they match even when nothing was cut.
        mInput.value = mInput.label.text = str;
    }

    void SetRandomName()
    {
        if (JsonDB.name_libraryDBDict.Count > 0)
        {
            string first = "";
            // Random.Range with ints excludes the upper bound, so ids run from 1 to Count; this
            // relies on the keys being 1..Count, and a null entry leaves that part empty.
            name_libraryDB nameDB = JsonDB.Get_name_libraryDB(UnityEngine.Random.Range(1, JsonDB.name_libraryDBDict.Count+1));
            if (nameDB != null)
            {
                first = nameDB._t_first;
            }
            string last = "";
            // A second, independent draw, so the first and last parts can come from different
            // rows.
            nameDB = JsonDB.Get_name_libraryDB(UnityEngine.Random.Range(1, JsonDB.name_libraryDBDict.Count+1));
            // Gender 200 takes _t_malelast; any other value takes _t_femalelast.
            if (Global.mInterClient.mMainCharacter.mGender == 200)
            {
                if(nameDB!=null)
                    last = nameDB._t_malelast;
            }
            else
            {
                if (nameDB != null)
                    last = nameDB._t_femalelast;
            }
            string rm_name = first + last;
            mInput.value = rm_name;
            
        }
    }

    void OnChange()
    {
        // The unchanged current name is exempt; other values over 6 by GetCharNum are cut with
        // SubCNstring to 12.
        if(mInput.value != oldName)
        {
            if (StringHelper.GetCharNum(mInput.value) > 6)
            {
                mInput.value = StringHelper.SubCNstring(mInput.value, 12);
            }
        }
    }

    void Update()
    {
        
    }

    void EnterName()
    {
        PlaySound();

        string newChName = mInput.value;

        // 为空或者就是默认名的时候不用请求
        if (string.IsNullOrEmpty(newChName)
            || newChName.Contains(Global.GetTip("C_N_DEFAULT")))
        {
            LoggerHelper.Info("emptyCharName");
            Global.Alert(Global.GetTip("P_R_N_L_11787"), false);
            return;
        }




        // Mode 2 sends at once and keeps the panel open, since autoClose is false.
        if(changeNameFlag == 2)
        {
            SendChangeName(false);
        }
        else
        {
            TipParam param = new TipParam();
            // Either balance alone must cover the cost, and they are not summed: bound 150,
            // unbound 100 and price 200 fail both and route to opening panel 1108.
            if (Global.mInterClient.mMainCharacter.mDiamondBind >= needPrice || Global.mInterClient.mMainCharacter.mDiamond >= needPrice)
            {
                param.Text = Global.GetTip("C_N_TIP", needPrice);
                param.RCallBack = delegate()
                {
                    SendChangeName();
                };
            }
            else
            {
                param.Text = Global.GetTip("TIP_HEADICONBUY_NOTENUTH1");
                param.RCallBack = delegate()
                {
                    SystemOpenUtil.OpenPanel(1108, 2);
                };
            }

            // Nothing is sent here; SendChangeName runs only when the confirm window invokes
            // RCallBack.
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
        }
    }

    void SendChangeName(bool autoClose = true)
    {
        ChangeName.c_s_change_name sendMsg = new ChangeName.c_s_change_name();
        // Reads mInput.value when called, not when the confirm window opened.
        sendMsg.newName = mInput.value;
        sendMsg.tp = changeNameFlag;
        Global.SendLuaMsg<ChangeName.c_s_change_name>("change_name", 100, sendMsg);
        if(autoClose)
        {
            CloseClick();
        }
    }

    /// <summary>
    /// 根据是否匹配正则表达式的结果来判断字符串是否是中文
    /// 若字符串中有一个中文，就认为是中文 
    /// </summary>
    /// <param name="strIn">需验证的字符串</param>
    /// <returns>结果</returns>
    private bool IsCN(string strIn)
    {
        return Regex.IsMatch(strIn, @"[\u4e00-\u9fa5]+");
    }
    /// <summary>
    /// True only for a non-empty string of ASCII letters; the anchors and + reject empty text,
    /// digits, spaces and other scripts.
    /// </summary>
    private bool IsEN(string strIn)
    {
        return Regex.IsMatch(strIn, @"^[A-Za-z]+$");
    }
}
