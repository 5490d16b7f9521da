/*
 * Handles one row of the friend list through handlers registered under FriendItemData_ message
 * names. Every handler except Awake first checks that the payload names the FriendItemData bound
 * to this instance, and it ignores the message otherwise. Awake binds the first data object it
 * receives and hooks its add-friend callback. GetData fills the row from a parameter dictionary,
 * preferring the main character's friend entry for the same role ID, and decides whether this row
 * is highlighted. ChangeInfo refreshes the displayed fields without touching selection,
 * SeleteFriend moves the highlight across the owning list and forwards the chosen friend to the
 * chat view, and OnDestroy unregisters all six handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 好友列表单个对象的逻辑层
    /// </summary>
    class FriendItemLogic
    {
        /// <summary>
        /// Bound by the first Awake and never reassigned; every other handler compares its payload
        /// against this reference.
        /// </summary>
        FriendItemData DataClass;
        /// <summary>
        /// Latest parameter dictionary for this row, looked up by string keys such as "ullRoleID"
        /// and "name"; SeleteFriend and ShowAttributePanel read it.
        /// </summary>
        Dictionary<object, object> mParam = new Dictionary<object, object>();
        string thisname;
        /// <summary>
        /// Owning list object, set by GetData; SeleteFriend and SendDataToTarGet dereference it, so
        /// GetData must have run for this row first.
        /// </summary>
        FriendData mTarget;
        int type;

        /// <summary>
        /// Opaque white and white with alpha 30/255 (about 0.118).
        /// </summary>
        Color TouXiangColor = new Color(1f, 1f, 1f, 30 / 255f);
        Color TouXiangWhiteColor = new Color(1f, 1f, 1f, 1f);

        public FriendItemLogic()
        {
            MsgDispatch.AddListener("FriendItemData_Awake", Awake);
            MsgDispatch.AddListener("FriendItemData_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("FriendItemData_GetData", GetData);
            MsgDispatch.AddListener("FriendItemData_SeleteFriend", SeleteFriend);
            MsgDispatch.AddListener("FriendItemData_ShowAttributePanel", ShowAttributePanel);
            MsgDispatch.AddListener("FriendItemData_ChangeInfo", ChangeInfo);
        }
        /// <summary>
        /// 加载完成
        /// </summary>
        /// <param name="param"></param>
        private void Awake(object param)
        {
            // Only the first Awake binds; later Awake messages carrying a different object leave
            // the binding unchanged.
            if (DataClass == null)
            {
                DataClass = (FriendItemData)param;

                DataClass.LogicAddFriend = AddFriend;
            }

            if (DataClass != (FriendItemData)param)
            {
                return;
            }

        }

        /// <summary>
        /// 当对象销毁时的回调
        /// </summary>
        /// <param name="param"></param>
        private void OnDestroy(object param)
        {
            // Only this row's own destroy message unregisters the handlers; destroy messages for
            // other objects are ignored.
            if (DataClass != (FriendItemData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("FriendItemData_Awake", Awake);
            MsgDispatch.RemoveListener("FriendItemData_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("FriendItemData_GetData", GetData);
            MsgDispatch.RemoveListener("FriendItemData_SeleteFriend", SeleteFriend);
            MsgDispatch.RemoveListener("FriendItemData_ShowAttributePanel", ShowAttributePanel);
            MsgDispatch.RemoveListener("FriendItemData_ChangeInfo", ChangeInfo);
        }

        /// <summary>
        /// 取得数据
        /// </summary>
        /// <param name="param1"></param>
        public void GetData(object param1)
        {
            // The payload carries the keys "this", "target", "param" and "index"; every one of
            // them is read without a presence check except through the casts.
            Dictionary<string, object> dic = (Dictionary<string, object>)param1;
            if (DataClass != (FriendItemData)dic["this"])
            {
                return;
            }
            FriendData mTargetNew = (FriendData)dic["target"];
            Dictionary<object, object> mParamNew = (Dictionary<object, object>)dic["param"];

            bool isNew = false;
            // isNew stays false when the key is absent.
            if (mParamNew.ContainsKey("isNew"))
            {
                isNew = (bool)mParamNew["isNew"];
            }

            // 优先使用好友列表中的最新数据
            if (Global.mInterClient.mMainCharacter.mFriends.ContainsKey(mParamNew["ullRoleID"]))
            {
                var newInfo = (Dictionary<object, object>)Global.mInterClient.mMainCharacter.mFriends[mParamNew["ullRoleID"]];
                mParamNew = newInfo;
            }

            if (isNew)
            {
                GameObjectExpand.AFShow(DataClass.mRedPoint);
            }
            else
            {
                GameObjectExpand.AFHide(DataClass.mRedPoint);
            }

            int indexNew = (int)dic["index"];

            mTarget = mTargetNew;
            mParam = mParamNew;
            DataClass.mIndex = indexNew;
            thisname = mParamNew["name"].ToString();
            DataClass.mName.text = StringHelper.GetShortName(thisname);
            String lvStr = Global.GetTip("G_10437", new object[] { });
            // Formats the level and then strips the G_10437 tip text from it.
            DataClass.mLevel.text = (Global.GetTotalLevelString((int)mParamNew["level"],true,false,false)).Replace(lvStr,"");
            // ParseInt64 falls back to 0 when the text does not parse.
            DataClass.ullRoleID = AFUtil.ParseInt64(mParamNew["ullRoleID"].ToString(), 0);
            type = AFUtil.ParseInt(mParamNew["title"].ToString(), 0);
            // The lover intimacy label shows only when the key exists and its value is zero or
            // more; a missing key or a negative value hides it.
            if (mParamNew.ContainsKey("loveValue") && (int)mParamNew["loveValue"] >= 0)
            {
                DataClass.mLoverIntimacy.gameObject.SetActive(true);
                DataClass.mLoverIntimacy.text = mParamNew["loveValue"].ToString();
            }
            else
            {
                DataClass.mLoverIntimacy.gameObject.SetActive(false);
            }
            // A non-null intimacy swaps the add-friend button for the intimacy label; otherwise
            // the button shows and the label hides.
            if (mParamNew.ContainsKey("intimacy") && mParamNew["intimacy"] != null)
            {
                DataClass.mAddFrindBtn.SetActive(false);
                DataClass.mFriendIntimacyLab.gameObject.SetActive(true);
                DataClass.mFriendIntimacyLab.text = mParamNew["intimacy"].ToString();
            }
            else
            {
                DataClass.mFriendIntimacyLab.gameObject.SetActive(false);
                DataClass.mAddFrindBtn.SetActive(true);
            }
            //头像
            int headId = 0;
            // headIconID takes precedence over head_icon. If neither key is present, headId stays
            // 0, and because 0 >= 0 the icon is still set whenever gender and job are present.
            if (mParamNew.ContainsKey("headIconID") && mParamNew["headIconID"] != null)
            {
                headId = (int)mParamNew["headIconID"];
            }
            else if(mParamNew.ContainsKey("head_icon") && mParamNew["head_icon"] != null)
            {
                headId = (int)mParamNew["head_icon"];
            }

            if (headId >= 0 && mParamNew.ContainsKey("gender") && mParamNew["gender"] != null && mParamNew.ContainsKey("job") && mParamNew["job"] != null)
            {
                DataClass.mTouXiang.spriteName = Global.GetPlayerHeadIconName(headId, (int)mParamNew["gender"], (int)mParamNew["job"]);
            }

            //头像框
            int frameId = 0;
            // frameID takes precedence over head_bg_id. A resulting frame of 0 or less leaves the
            // current background sprite unchanged.
            if(mParamNew.ContainsKey("frameID") && mParamNew["frameID"] != null)
            {
                frameId = (int)mParamNew["frameID"];
            }
            else if (mParamNew.ContainsKey("head_bg_id"))
            {
                frameId = (int)mParamNew["head_bg_id"];
            }

            if (frameId > 0)
            {
                DataClass.mTouXiangBg.spriteName = Global.GetPlayerHeadIconBgName(frameId);
            }
            // An explicit headIconName overrides whatever frame sprite was chosen above.
            if(mParamNew.ContainsKey("headIconName"))
            {
                DataClass.mTouXiangBg.spriteName = mParamNew["headIconName"].ToString();
            }


            // A state of 0 or 2 shows the matching status sprite, and any other value hides it; a
            // missing or null key leaves the sprite as it was.
            if (mParamNew.ContainsKey("online_state") && mParamNew["online_state"] != null)
            {
                if ((int)mParamNew["online_state"] == 0)
                {
                    DataClass.mUpLineStateSpr.gameObject.SetActive(true);
                    DataClass.mUpLineStateSpr.spriteName = "img_lixian12";
                }
                else if ((int)mParamNew["online_state"] == 2)
                {
                    DataClass.mUpLineStateSpr.gameObject.SetActive(true);
                    DataClass.mUpLineStateSpr.spriteName = "img_guaji01";
                }
                else
                {
                    DataClass.mUpLineStateSpr.gameObject.SetActive(false);
                }
            }


            // 查看私聊框
            long thisid = (long)mParam["ullRoleID"];
            // A positive nowFriendID means a chat partner is already chosen. In that case only the
            // row with that role ID is highlighted and its private-chat isNew flag is cleared;
            // nothing is sent to the chat view.
            if (mTargetNew.nowFriendID > 0)
            {
                if (mParam.ContainsKey("ullRoleID") && thisid == mTargetNew.nowFriendID)
                {
                    DataClass.mBg.spriteName = DataClass.selectSprName;
                    GameObjectExpand.AFHide(DataClass.mRedPoint);

                    if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(thisid))
                    {
                        var oldDict = (Dictionary<object, object>)Global.mInterClient.mMainCharacter.mListPrivate[thisid];
                        if (oldDict.ContainsKey("isNew"))
                        {
                            oldDict["isNew"] = false;
                        }
                    }
                }
                else
                {
                    DataClass.mBg.spriteName = DataClass.unselectSprName;
                }
            }
            else
            {
                // With no chosen partner, the row whose index matches the first entry of
                // mFriendItemList becomes the default selection. That row is sent to the chat view
                // and its private-chat isNew flag is cleared.
                if (DataClass.mIndex == mTarget.mFriendItemList[0].mIndex)
                {
                    DataClass.mBg.spriteName = DataClass.selectSprName;
                    GameObjectExpand.AFHide(DataClass.mRedPoint);
                    // Stored in a static field, so the value is shared across all FriendData
                    // instances.
                    FriendData.mFriendIcon = DataClass.mTouXiang.spriteName;

                    SendDataToTarGet(thisname, (long)mParamNew["ullRoleID"]);
                    if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(thisid))
                    {
                        var oldDict = (Dictionary<object, object>)Global.mInterClient.mMainCharacter.mListPrivate[thisid];
                        if (oldDict.ContainsKey("isNew"))
                        {
                            oldDict["isNew"] = false;
                        }
                    }
                }
                else
                {
                    DataClass.mBg.spriteName = DataClass.unselectSprName;
                }
            }
        }

        /// <summary>
        /// Unlike GetData, this handler reads headIconID, gender and job with no presence checks.
        /// When intimacy is absent it leaves the intimacy label and button as they were, and it
        /// does not touch mTarget, the index, the red point or the highlight.
        /// </summary>
        private void ChangeInfo(object param1)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param1;
            if (DataClass != (FriendItemData)dic["this"])
            {
                return;
            }
            Dictionary<object, object> mParamNew = (Dictionary<object, object>)dic["param"];
            mParam = mParamNew;
            thisname = mParamNew["name"].ToString();
            DataClass.mName.text = StringHelper.GetShortName(thisname);
            String lvStr = Global.GetTip("G_10437", new object[] { });
            DataClass.mLevel.text = (Global.GetTotalLevelString((int)mParamNew["level"],true,false,false)).Replace(lvStr,"");
            DataClass.ullRoleID = AFUtil.ParseInt64(mParamNew["ullRoleID"].ToString(), 0);
            type = AFUtil.ParseInt(mParamNew["title"].ToString(), 0);
            if (mParamNew.ContainsKey("intimacy"))
            {
                DataClass.mAddFrindBtn.SetActive(false);
                DataClass.mFriendIntimacyLab.gameObject.SetActive(true);
                DataClass.mFriendIntimacyLab.text = mParamNew["intimacy"].ToString();
            }
            DataClass.mTouXiang.spriteName = Global.GetPlayerHeadIconName((int)mParamNew["headIconID"], (int)mParamNew["gender"], (int)mParamNew["job"]);

            if (mParamNew.ContainsKey("online_state") && mParamNew["online_state"] != null)
            {
                if ((int)mParamNew["online_state"] == 0)
                {
                    DataClass.mUpLineStateSpr.gameObject.SetActive(true);
                    DataClass.mUpLineStateSpr.spriteName = "img_lixian12";
                }
                else if ((int)mParamNew["online_state"] == 2)
                {
                    DataClass.mUpLineStateSpr.gameObject.SetActive(true);
                    DataClass.mUpLineStateSpr.spriteName = "img_guaji01";
                }
                else
                {
                    DataClass.mUpLineStateSpr.gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// 选择好友
        /// </summary>
        /// <param name="param"></param>
        public void SeleteFriend(object param)
        {
            if (DataClass != (FriendItemData)param)
            {
                return;
            }
            //改变选择框
            foreach (FriendItemData data in mTarget.mFriendItemList)
            {
                if (DataClass.mIndex == data.mIndex)
                {
                    data.mBg.spriteName = DataClass.selectSprName;
                    GameObjectExpand.AFHide(DataClass.mRedPoint);

                    FriendData.mFriendIcon = DataClass.mTouXiang.spriteName;

                    long thisid = (long)mParam["ullRoleID"];

                    // Clears isNew on this friend's private-chat entry before the friend is handed
                    // to the chat view.
                    if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(thisid))
                    {
                        var oldDict = (Dictionary<object, object>)Global.mInterClient.mMainCharacter.mListPrivate[thisid];
                        if (oldDict.ContainsKey("isNew"))
                        {
                            oldDict["isNew"] = false;
                        }
                    }

                    SendDataToTarGet(thisname, thisid);
                }
                else
                {
                    data.mBg.spriteName = DataClass.unselectSprName;
                }
            }
        }

        /// <summary>
        /// 显示属性框
        /// </summary>
        /// <param name="param"></param>
        public void ShowAttributePanel(object param)
        {
            if (DataClass != (FriendItemData)param)
            {
                return;
            }
            // Passes the dictionary stored by the most recent GetData or ChangeInfo.
            UIMsgReceive.instance.ShowPlayerAttribute(mParam, null, null, true);
        }

        /// <summary>
        /// 把数据传送到聊天界面
        /// </summary>
        /// <param name="name"></param>
        private void SendDataToTarGet(string name, long roleid)
        {
            // Relies on mTarget having been set by GetData.
            mTarget.ShowNowFriendData(name, roleid);
        }

        /// <summary>
        /// 添加好友请求
        /// </summary>
        /// <param name="param"></param>
        private void AddFriend(object param)
        {
            // Assigned to DataClass.LogicAddFriend in Awake. It sends the role ID parsed by
            // GetData or ChangeInfo, which is 0 if parsing failed or neither has run yet.
            Global.mInterClient.FriendChange(DataClass.ullRoleID, 100);
        }
    }
}
