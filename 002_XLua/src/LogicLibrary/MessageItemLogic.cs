/*
 * Drives one row of a customer-service message list through dispatcher messages, using the same
 * pattern as the mail rows. Awake binds the first MessageItemData it receives, and the other
 * handlers ignore any row but that one. SetData copies an EmailItemParam into fields, sets the
 * status icon and the date label, and auto-selects the row whose mId matches the first entry of
 * the panel's ItemList. Selecting highlights this row's Effect, hides the others, and pushes the
 * row's content, type, status and reply to the panel. OnDestroy removes all four listeners.
 */
using System;
using System.Collections.Generic;
using AllaNor;

namespace LogicLibrary
{
    internal class MessageItemLogic 
    {
        private MessageItemData DataClass;
        private string mContent;
        private string mReplyContent;
        private string mTitle;
        private int mIndex;
        private CustomerServicePanelData mTarget;
        private int mType;
        private int mStatus;
        private int mTime;

        public MessageItemLogic()
        {
            MsgDispatch.AddListener("MessageItemData_Awake", Awake);
            MsgDispatch.AddListener("MessageItemData_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("MessageItemData_SeletItem", SeletItem);
            MsgDispatch.AddListener("MessageItemData_SetData",SetData);
        }

        /// <summary>
        /// Only the first Awake binds DataClass; later calls for other rows return without effect.
        /// </summary>
        private void Awake(object param)
        {
            if (DataClass == null)
            {
                DataClass = (MessageItemData) param;
            }

            if (DataClass != (MessageItemData) param)
            {
                return;
            }
        }

        private void OnDestroy(object param)
        {
            if (DataClass != (MessageItemData) param)
            {
                return;
            }

            MsgDispatch.RemoveListener("MessageItemData_Awake", Awake);
            MsgDispatch.RemoveListener("MessageItemData_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("MessageItemData_SeletItem", SeletItem);
            MsgDispatch.RemoveListener("MessageItemData_SetData", SetData);
        }

        public void SetData(object param)
        {
            Dictionary<string,object> dic = (Dictionary<string, object>) param;
            // The dictionary needs "this", "index", "Target" and "itemParam"; "index" is read but
            // not used further here.
            if (DataClass != (MessageItemData) dic["this"])
            {
                return;
            }

            int index = (int) dic["index"];
            CustomerServicePanelData Target = (CustomerServicePanelData)dic["Target"];
            EmailItemParam itemparam = (EmailItemParam)dic["itemParam"];
            DataClass.mId = itemparam.id;
            mStatus = itemparam.status;
            mType = itemparam.type;
            mTitle = itemparam.title;
            mContent = itemparam.content;
            mTime = itemparam.time;
            mReplyContent = itemparam.reply;
            mTarget = Target;
            
            DataClass.Text.text = Global.GetTip("M_I_L_10720",mTitle);
            // Status 1 and 2 each get their own sprite and tip text; any other status leaves the
            // icon and label as they were.
            if (mStatus == 1)
            {
                DataClass.State_Icon.spriteName = "img_hongsebiao3";
                DataClass.state_lbl.text = Global.GetTip("MessageItemTips_1");
            }
            else if (mStatus == 2)
            {
                DataClass.State_Icon.spriteName = "img_lvsebiao3";
                DataClass.state_lbl.text = Global.GetTip("MessageItemTips");
            }
            SetTime();
            // Selection depends on mTarget having been set just above and ItemList holding at
            // least one row.
            if (DataClass.mId == mTarget.ItemList[0].mId)
            {
                SeletItem();
            }

        }

        /// <summary>
        /// Hours, minutes and seconds are padded to two digits, e.g. 9, 5 and 3 become "09:05:03",
        /// while the date parts are not padded.
        /// </summary>
        private void SetTime()
        {
            DateTime time = TimeFormatHelper.GetDateTimeFrom1970Ticks(mTime);
            
            string h = "";
            if (time.Hour < 10)
                h = "0";
            h += time.Hour.ToString();
            string m = "";
            if (time.Minute < 10)
                m = "0";
            m += time.Minute.ToString();
            string s = "";
            if (time.Second < 10)
                s = "0";
            s += time.Second.ToString();

            // Two spaces separate the dash-joined date from the time.
            DataClass.Date.text = $"{time.Year}-{time.Month}-{time.Day}" + "  " + h + ":" + m + ":" + s;

        }

        /// <summary>
        /// A null param skips the ownership check, which lets SetData call this directly for the
        /// auto-selected row.
        /// </summary>
        private void SeletItem(object param=null)
        {
            if (param != null)
            {
                if (DataClass != (MessageItemData)param)
                {
                    return;
                }
            }
           

            SeletMessage();
            SendContent();
            // The panel records status and id after the content is shown, so it always refers to
            // the last selected row.
            mTarget.mNowStatus = mStatus;
            mTarget.mNowId = DataClass.mId;
        }

        private void SendContent()
        {
            mTarget.ShowContent(mContent, mType, mStatus,mReplyContent);
        }

        private void SeletMessage()
        {
            // Exactly one row, the one whose mId equals this row's, shows its Effect, and all the
            // others hide theirs.
            foreach (MessageItemData var in mTarget.ItemList)
            {
                
                if (DataClass.mId == var.mId)
                {
                    var.Effect.transform.gameObject.AFShow();
                }
                else
                {
                    var.Effect.transform.gameObject.AFHide();
                }
            }

        }

    }
    
    
   
}
