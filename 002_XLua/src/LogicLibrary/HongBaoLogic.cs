/*
 * Drives a seven-day diamond reward panel entirely through dispatched messages. The constructor
 * registers handlers. Awake stores the view data and asks the Lua side to initialise. Lua replies
 * reach CommonLuaMsg, which deserializes panel info or a button state and assigns it to a property
 * whose setter redraws. Show builds one item per day and then sets the button state, which updates
 * the button label or closes the window. OnDestroy removes every listener the constructor added.
 */
using UnityEngine;
using MessageLibrary;
using System.Collections.Generic;
using AllaNor;
using System.IO;
using DG.Tweening;
using SevenDayPacket;
using static GarteRel.StaticData;

namespace LogicLibrary
{
    public class HongBaoLogic
    {
        private SevenDayPacket.PanelInfo _panelInfo;
        private SevenDayPacket.ButtonState _btState;
        private int mID;
        /// <summary>
        /// Each assignment runs Show again, which instantiates a fresh set of day items under the
        /// parent.
        /// </summary>
        SevenDayPacket.PanelInfo panelInfo
        {
            get
            {
                return _panelInfo;
            }
            set
            {
                _panelInfo = value;
                Show();//一定要在Show()函数之前，做好数据
            }
        }
        /// <summary>
        /// Show assigns this last, so a button state that arrives with the panel info is applied
        /// after the items are built.
        /// </summary>
        SevenDayPacket.ButtonState btState
        {
            get
            {
                return _btState;
            }
            set
            {
                _btState = value;
                FreshButton();
            }
        }
        private HongBaoData Data;
        public HongBaoLogic()
        {
            // This is the system id that cNotifyWindowIcon passes to SystemOpenUtil.CheckUIDOpen.
            mID = 10011;
            MsgDispatch.AddListener("Qthb_Awake",Awake);
            MsgDispatch.AddListener("Qthb_OnDestroy",OnDestroy);
            MsgDispatch.AddListener("Qthb_CloseClick",CloseClick);
            MsgDispatch.AddListener("Qthb_Go_Click",Go_Click);
            MsgDispatch.AddListener("Wenhao_Click",Wenhao_Click);
            MsgDispatch.AddListener("Qthb_Close_Click",Close_Click);
            MsgDispatch.AddListener((int)WndMsgID.WND_MSG_COMM_LUA, CommonLuaMsg);
        }

        private void Awake(object param)
        { 
            // The param must be a HongBaoData, and it has to be stored before any Lua reply is
            // handled, because CommonLuaMsg, Show and FreshButton all read it.
            Data = (HongBaoData)param;
            SendMsg((int)LUAMSG.MSG_INIT);
        }

        void Wenhao_Click(object param)
        {
            MsgDispatch.SendMsg("PubHelp_ShowHelp", 10002);
        }

        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("Qthb_Awake", Awake);
            MsgDispatch.RemoveListener("Qthb_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("Qthb_CloseClick",CloseClick);
            MsgDispatch.RemoveListener("Qthb_Go_Click", Go_Click);
            MsgDispatch.RemoveListener("Qthb_Close_Click", Close_Click);
            MsgDispatch.RemoveListener("Wenhao_Click", Wenhao_Click);
            MsgDispatch.RemoveListener((int)WndMsgID.WND_MSG_COMM_LUA, CommonLuaMsg);
        }

        private void CloseClick(object param)
        { 
            Close();
        }

        void cNotifyWindowIcon(object param)
        {
            try
            {
                // If the system with id mID is not yet open, the panel is closed; any exception is
                // ignored.
                if (!SystemOpenUtil.CheckUIDOpen(mID.ToString()))
                {
                    //收到该消息没有到开启等级处理为，直接关闭该界面。
                    Close();
                }
            }
            catch
            { }
        }

        void SendMsg(int msgid)
        {
            try
            {
                // Every outbound request goes to the "SevenDayRedPacket" Lua handler with an empty
                // payload, and failures are swallowed.
                Global.mInterClient.LuaMsg("SevenDayRedPacket", msgid, "");
            }
            catch { }
        }

        private void CommonLuaMsg(object param)
        {
            // Replies are handled only once Data converts to true, that is, after Awake has stored
            // the view data.
            if (!(bool)Data)
            { return; }
            Dictionary<object, object> dic = (Dictionary<object, object>)param;
            int win_id = (int)dic["windowid"];
            // The common Lua message is shared by many windows. Only SevenDayRedPacket entries are
            // handled here, and any talk id other than show or update is ignored.
            if (win_id == (int)Windows.SevenDayRedPacket)
            {
                int talkID = (int)dic["talkid"];
                Stream stream = (Stream)dic["msg"];
                switch (talkID)
                {
                    case (int)LUAMSG.MSG_SHOW:
                        panelInfo = Global.ProtoDeserialize<PanelInfo>(stream);
                        break;
                    case (int)LUAMSG.MSG_UPDATE:
                        btState = Global.ProtoDeserialize<ButtonState>(stream);
                        break;
                }
            }
        }

        void Show()
        {
            if (panelInfo == null) { return; }
            // Layout example: items 0–2 form the top row at y=32 with x=47, 181 and 315. Items 3
            // and up form the bottom row at y=-143, starting at x=-19 and stepping 134 (item 6 is
            // at x=383).
            for (int i=0;i<panelInfo.tabDiamond.Count;i++)
            {
                // j is the 1-based day number. It indexes NumberToCharacter for the day text and
                // becomes the item's name.
                int j = i + 1;
                GameObject itemObj = MonoBehaviour.Instantiate(Data.itemsPrefab);
                UILabel day = Global.GetComponentInChild<UILabel>(itemObj.transform, "day");//天数
                itemObj.transform.parent = Data.itemParent_tf;
                itemObj.transform.localScale = Vector3.one;
                if (day != null)
                {
                    day.text = Global.GetTip("H_B_L_10688", Global.NumberToCharacter[j]);
                }
                UILabel num = Global.GetComponentInChild<UILabel>(itemObj.transform, "num");//钻石数量
                // A negative amount marks a day whose condition is not met. It shows "0", uses the
                // alternate day tip and greys the whole item.
                num.text = (panelInfo.tabDiamond[i] >= 0) ? (panelInfo.tabDiamond[i].ToString()) : "0";
                if (panelInfo.tabDiamond[i] < 0)
                {
                    if (day != null)
                    {
                        day.text = Global.GetTip("H_B_L_10689", Global.NumberToCharacter[j]);
                    }
                    Global.SetGrey(itemObj.GetComponent<UISprite>(),true);//未达到条件  钻石隐藏
                    Global.SetGreyRecursively(itemObj, true);
                }
                itemObj.name = j.ToString();
                if (i < 3)
                {
                    itemObj.transform.AFSetXY(i * 134 + 47, 32);
                }
                else
                { 
                    itemObj.transform.AFSetXY((i - 3) * 134 - 19, -143);
                }
            }           
            Data.savenum_lbl.text = panelInfo.strDes;
            Data.leijinum_lbl.text = panelInfo.nSumDiamond + "";
            // This assignment goes through the property, so FreshButton runs with the new state.
            btState = panelInfo.nButton;
        }
        void FreshButton()
        {
            try
            {
                if(btState == null)
                {
                    return;
                }
                // State 1 shows the recharge text and state 2 the claim text. Any other value
                // closes the window.
                switch (btState.nState)
                {
                    case 1:// nButton:["充值","领取","消失"], -- 第1个按钮文字
                        Data.Btn_Label.text = Global.GetTip("VIPT_1");
                        break;
                    case 2:// nButton:["充值","领取","消失"],-- 第1个按钮文字
                        Data.Btn_Label.text = Global.GetTip("H_B_L_10691");
                        break;
                    default:
                        Close();
                        break;
                }
            }
            catch
            { }
        }

        private void Go_Click(object param)
        {
            if (!(bool)Data)
            { return; }
           
            try
            {
                ButtonSound();
                // A null btState throws inside the try and the exception is swallowed, so the
                // click only plays the sound. State 1 closes this panel and opens first recharge;
                // any other state sends MSG_RECEIVE to Lua.
                if (btState.nState == 1)//type 1 充值  2 领取status
                {
                    Close();
                    SystemOpenUtil.OpenPanel(OpenGUIID.FIRST_RECHARGE, null);
                }
                else
                {
                    SendMsg((int)LUAMSG.MSG_RECEIVE);
                }
            }
            catch
            { }
        }

        private void Close_Click(object param)
        {
            ButtonSound();
            Close();
        }

        private void Close()
        {
            // The window is closed by its UIManager key; OnDestroy is driven separately by the
            // Qthb_OnDestroy message.
            UIManager.GetInstance().Close("qitianhongbao");
        }

        void ButtonSound()
        {
            Global.OpenCloseSound();
        }

        /// <summary>
        /// Loads the effect_firstrechargebtn UI effect, centred on btnEffectP's sprite and parented
        /// to its transform.
        /// </summary>
        private void LoadBtnEffect()
        {
            UIEffectParam effectParam = new UIEffectParam();
            effectParam.uiCenterSprite = Data.btnEffectP.GetComponent<UISprite> ();
            effectParam.effectName = "effect_firstrechargebtn";
            effectParam.parentTf = Data.btnEffectP.transform;
            UIEffectManager.Instance.LoadUIEffect(effectParam, SourceLoderType.EFECT);
        }
    }
}
