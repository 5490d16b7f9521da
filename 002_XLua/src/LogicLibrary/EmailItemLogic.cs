/*
 * Drives one row of a mail list from dispatcher messages. The constructor subscribes to
 * string-named messages, and Awake binds the first EmailItemData it receives and adds the numeric
 * listeners 1009 and 1011. Every instance-specific handler compares its argument with that bound
 * row and ignores the others, so many instances can share the same message names. SetData stores
 * the panel and email and redraws the row. Selecting the row sends GetMailData through
 * Global.mInterClient; the 1009 reply fills the panel's content view, and a 1011 reply marks the
 * attachment as taken. OnDestroy removes every listener.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    internal class EmailItemLogic
    {
        /// <summary>
        /// The row this instance is bound to; it is set once in Awake and never replaced.
        /// </summary>
        private EmailItemData DataClass;
        private EmailPanelData mTarget;
        private String sendContent;
        private EmailData mEmailData;

        public EmailItemLogic()
        {
            MsgDispatch.AddListener("EmailItemData_Awake", Awake);
            MsgDispatch.AddListener("EmailItemData_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("EmailItemData_SetData", SetData);
            MsgDispatch.AddListener("EmailItemData_ShowInitData", ShowInitData);
            MsgDispatch.AddListener("EmailItemData_Select_Click", Select_Click);
            
        }

        public void Awake(object param)
        {
          
            // Only the first Awake binds; a later Awake for another row fails the check below and
            // returns before touching anything.
            if (DataClass == null)
            {
                DataClass = (EmailItemData)param;
            }

            if (DataClass != (EmailItemData)param)
            {
                return;
            }


            DataClass.Icon_XinFeng.spriteName = "";

            // The numeric listeners are added per bound row, so each instance hears every 1009 and
            // 1011 reply and filters them by mIndex.
            MsgDispatch.AddListener(1009, GetEmailContent);
            MsgDispatch.AddListener(1011, SuccessLingqu);
            
        }


        public void OnDestroy(object param)
        {
            if (DataClass != (EmailItemData)param)
            {
                return;
            }
            // These removals happen only for the bound row, after which this instance receives no
            // further messages.
            MsgDispatch.RemoveListener("EmailItemData_Awake", Awake);
            MsgDispatch.RemoveListener("EmailItemData_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("EmailItemData_SetData", SetData);
            MsgDispatch.RemoveListener("EmailItemData_ShowInitData", ShowInitData);
            MsgDispatch.RemoveListener("EmailItemData_Select_Click", Select_Click);
            MsgDispatch.RemoveListener(1009, GetEmailContent);
            MsgDispatch.RemoveListener(1011, SuccessLingqu);
           

        }
        
        public void SetData(object param)
        {
            // The dictionary needs the keys "this", "target", "email" and "title"; the casts throw
            // if any value has a different type.
            Dictionary<string, object> dic = (Dictionary<string, object>) param;
            if (DataClass != (EmailItemData) dic["this"])
            {
                return;
            }

            EmailPanelData target = (EmailPanelData)dic["target"];
            EmailData email = (EmailData) dic["email"];
            string title = (string) dic["title"];
            mTarget = target;
            mEmailData = email;
            DataClass.mTitle.text = title;
            DataClass.mState = mEmailData.State;
            DataClass.mContent_type = mEmailData.Type;
            DataClass.mIndex = mEmailData.Index;
            ShowInitData();
        }

        /// <summary>
        /// A null param skips the ownership check, which lets SetData call this directly. It relies
        /// on SetData having set mTarget and mEmailData.
        /// </summary>
        public void ShowInitData(object param=null)
        {
            if (param != null)
            {
                if (((EmailItemData) param) != DataClass)
                {
                    return;
                }
            }
            

            


            // The Icon_FuJian sprite is shown only for type 1 while state is not 2; state 2 is the
            // value SuccessLingqu sets.
            if (DataClass.mContent_type == 1&&DataClass.mState!=2)
            {
                
                DataClass.Icon_FuJian.transform.gameObject.AFShow();
            }
            else
            {
                DataClass.Icon_FuJian.transform.gameObject.AFHide();
            }

            // States 1 and 2 share one sprite and state 0 uses another; any other state keeps the
            // current sprite, which Awake cleared.
            if (DataClass.mState == 1 || DataClass.mState == 2)
            {

                DataClass.Icon_XinFeng.spriteName = "img_youjian2";
            }
            else if (DataClass.mState == 0)
            {
                
                DataClass.Icon_XinFeng.spriteName = "img_youjian1";
            }

            DataClass.Icon_XinFeng.MakePixelPerfect();
            SetTime();
            // The row matching the first entry of the panel's ItemList selects itself as soon as
            // it is drawn, so ItemList must be non-empty here.
            if (DataClass.mIndex == mTarget.ItemList[0].mIndex)
            {
                Select_Click();
               
                DataClass.mBg.spriteName = DataClass.selectSprName;
            }
        }

        private void Select_Click(object param=null)
        {
            
            if (param != null)
            {
                if (DataClass !=(EmailItemData)param)
                {
                    return;
                }
            }
            // The panel is told the current state and index, and the full mail is requested; its
            // text arrives later through GetEmailContent.
            mTarget.ShowFuJian(DataClass.mState);
            MsgDispatch.SendMsg("EmailPanelData_SetCurIndex", DataClass.mIndex);
            Global.mInterClient.GetMailData(DataClass.mIndex);
            mTarget.mNowEmail_Index = DataClass.mIndex;
            DataClass.Icon_XinFeng.spriteName = "img_youjian2";
            DataClass.Icon_XinFeng.MakePixelPerfect();
            // Opening a state 0 mail moves it to 1; states 1 and 2 are left as they are.
            if (DataClass.mState == 0)
            {
                DataClass.mState = 1;
            }
            
            ShowLight();
        }

        private void GetEmailContent(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>) param;
            if (dic != null )
            {
                // Replies for other rows are ignored; "index" and "istate" must be ints and
                // "strContent" a string, or the casts throw.
                if ((int) dic["index"]==DataClass.mIndex)
                {

                    string strContent = (string) dic["strContent"];
                    // Markup tokens are converted for display, e.g. "a[br]b[spc]c" becomes "a", a
                    // newline, then "b c".
                    sendContent = strContent.Replace("[br]", "\n").Replace("[spc]", " ");
                    int istate =(int)dic["istate"];
                    if (dic.ContainsKey("items"))
                    {
                        List<Dictionary<string, int>> items =
                            (List<Dictionary<string, int>>) dic["items"];
                        
                        mTarget.ShowFuJian(istate, items);
                    }

                    if (dic.ContainsKey("index") && (int) dic["index"] == DataClass.mIndex)
                    {
                        mTarget.ShowData(DataClass.mTitle.text, sendContent,istate,mEmailData.Type);
                    }


                }
            }
        }

        private void SuccessLingqu(object param)
        {
            Dictionary<string, int> dic = (Dictionary<string, int>) param;
            if (dic != null && dic["index"] == this.DataClass.mIndex)
            {

                // Only openstate 100 counts as success; the icon is hidden and state 2 keeps
                // ShowInitData from showing it again.
                if (dic["openstate"] == 100)
                {
                    this.DataClass.Icon_FuJian.transform.gameObject.AFHide();
                    DataClass.mState = 2;
                    mTarget.LingquSucess();
                }
            }
         
        }

        /// <summary>
        /// Highlights this row and resets every other row in the panel's ItemList to the unselected
        /// sprite.
        /// </summary>
        private void ShowLight()
        {

            DataClass.mBg.spriteName = DataClass.selectSprName;
            foreach (EmailItemData VARIABLE in mTarget.ItemList)
            {
                if (VARIABLE.mIndex != DataClass.mIndex)
                {
                    VARIABLE.mBg.spriteName = DataClass.unselectSprName;
                }
            }
        }


        private void SetTime()
        {
            // The epoch is shifted to local time before mEmailData.Time seconds are added, so the
            // date follows the device's time zone.
            DateTime ti = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            ti = ti.ToLocalTime();
            DateTime time = ti.AddSeconds(mEmailData.Time);
            // Parts are not zero-padded, so a one-digit month or day is shown as a single digit.
            DataClass.Date.text = time.Year + "/" + time.Month + "/" + time.Day;
        }
    }
}
