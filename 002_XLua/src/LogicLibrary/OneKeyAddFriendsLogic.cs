/*
 * Runs a friend-list panel with two modes, adding new friends and answering requests, and is
 * driven by MsgDispatch events. The first Awake binds the view, and every later handler compares
 * its parameter with that view, so events from other panel instances are ignored. AFUIInit parses
 * a colon-separated player string into rows, builds one Friend item per row under the grid and
 * switches to add mode; ShowRequest switches to request mode instead. The confirm handlers walk
 * _friends, act on each ticked row by its name label and then close the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    class OneKeyAddFriendsLogic
    {
        /// <summary>
        /// Bound only by the first Awake; later Awake calls keep the original view.
        /// </summary>
        private OneKeyAddFriendsData oneKeyAddFriends;
        /// <summary>
        /// Rows in creation order; CreateFriendList fills it and only ClearRequests empties it, so
        /// repeated AFUIInit calls append rows.
        /// </summary>
        private List<Friend> _friends;

        public OneKeyAddFriendsLogic()
        {
            _friends = new List<Friend>();
            MsgDispatch.AddListener("oneKeyAddFriends_Awake", Awake);
            MsgDispatch.AddListener("oneKeyAddFriends_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("oneKeyAddFriends_AFUIInit", AFUIInit);
            MsgDispatch.AddListener("oneKeyAddFriends_ShowRequest", ShowRequest);
            MsgDispatch.AddListener("oneKeyAddFriends_AgreeRequests", AgreeRequests);
            MsgDispatch.AddListener("oneKeyAddFriends_RefuseRequests", RefuseRequests);
            MsgDispatch.AddListener("oneKeyAddFriends_ClearRequests", ClearRequests);
            MsgDispatch.AddListener("oneKeyAddFriends_AddSelectFriend", AddSelectFriend);
        }

        private void Awake(object param)
        {
            if (oneKeyAddFriends == null)
            {
                oneKeyAddFriends = (OneKeyAddFriendsData)param;
            }
        }

        private void OnDestroy(object param)
        {
            // Only the bound view's destroy removes the listeners; a destroy from any other view
            // leaves them in place.
            if (oneKeyAddFriends != (OneKeyAddFriendsData)param )
            {
                return;
            }
            MsgDispatch.RemoveListener("oneKeyAddFriends_Awake", Awake);
            MsgDispatch.RemoveListener("oneKeyAddFriends_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("oneKeyAddFriends_AFUIInit", AFUIInit);
            MsgDispatch.RemoveListener("oneKeyAddFriends_ShowRequest", ShowRequest);
            MsgDispatch.RemoveListener("oneKeyAddFriends_AgreeRequests", AgreeRequests);
            MsgDispatch.RemoveListener("oneKeyAddFriends_RefuseRequests", RefuseRequests);
            MsgDispatch.RemoveListener("oneKeyAddFriends_ClearRequests", ClearRequests);
            MsgDispatch.RemoveListener("oneKeyAddFriends_AddSelectFriend", AddSelectFriend);
        }

        public void AFUIInit(object param1)
        {
            // Expects the keys this (the sending view) and param (the payload for InitParam); a
            // missing key throws.
            Dictionary<string, object> diction = (Dictionary<string, object>)param1;

            if (oneKeyAddFriends != (OneKeyAddFriendsData)diction["this"])
            {
                return;
            }


            object param = diction["param"];

            InitParam(param);

            ShowAddFriends();
        }

        public void ShowRequest(object param)
        {
            if (oneKeyAddFriends != (OneKeyAddFriendsData)param)
            {
                return;
            }

            Show(true);
            oneKeyAddFriends.title.spriteName = "jiaoyouqingqiu";
        }

        public void AgreeRequests(object param)
        {
            if (oneKeyAddFriends != (OneKeyAddFriendsData)param)
            {
                return;
            }
            // Only ticked rows are passed on, keyed by the text of their name label.
            foreach (Friend fri in _friends)
            {
                if (fri.toggle.value)
                {
                    this.AgreeRequest(fri.nameLebel.text);
                }
            }

            Close();
        }

        public void RefuseRequests(object param)
        {
            if (oneKeyAddFriends != (OneKeyAddFriendsData)param)
            {
                return;
            }

            Close();
        }

        public void ClearRequests(object param)
        {
            if (oneKeyAddFriends != (OneKeyAddFriendsData)param)
            {
                return;
            }

            // Destroys the row objects and then drops their Friend components, so no later loop
            // reaches rows whose Destroy takes effect at the end of the frame.
            foreach (Transform child in oneKeyAddFriends.grid.transform)
            {
                UnityEngine.Object.Destroy(child.gameObject);
            }

            _friends.Clear();
        }

        private void AgreeRequest(string text)
        {
        }

        public void Close()
        {
            UIManager.GetInstance().Close("onekeyaddfriendspanel");
        }

        public void InitParam(object param)
        {
            LoggerHelper.Debug("InitParam", null, false);
            // A payload that is not a Dictionary<object, object> is ignored; otherwise msg must
            // hold the player string.
            Dictionary<object, object> parameter = param as Dictionary<object, object>;
            if (null == parameter)
            {
                return;
            }

            string players = (string)parameter["msg"];

            List<friendDetail> fdetails = this.StringToDetailList(players);

            InitFriends(fdetails);
        }

        public void InitFriends(List<friendDetail> fdetails)
        {
            CreateFriendList(fdetails);
            // Repositions the grid once all rows exist so the new items are laid out.
            oneKeyAddFriends.grid.Reposition();
        }

        private void CreateFriendList(List<friendDetail> fdetails)
        {
            LoggerHelper.Debug("CreateFriendList", null, false);
            foreach (friendDetail fd in fdetails)
            {
                Friend fri = NewGameObject(oneKeyAddFriends.friendPrefab, oneKeyAddFriends.grid.transform).GetComponent<Friend>();
                _friends.Add(fri);
                fri.DataInject(fd);
            }
        }

        public GameObject NewGameObject(GameObject prefab, Transform parent)
        {
            //实例化一个element对象
            GameObject newGameObj = GameObject.Instantiate(prefab, Vector3.one, Quaternion.identity) as GameObject;
            //设置其父物体
            newGameObj.transform.parent = parent;
            //修正缩放比例为1
            newGameObj.transform.localScale = Vector3.one;
            GameObjectExpand.AFShow(newGameObj);
            return newGameObj;
        }

        public void AddFriendsAndCloseGuide()
        {
            // Passes no parameter, which skips the view check in AddSelectFriend.
            AddSelectFriend();
            GameObjectExpand.AFHide(oneKeyAddFriends.gameObject);
        }

        public void AddSelectFriend(object param = null)
        {
            // A null param comes from code callers and skips the instance check; a non-null one
            // must be the bound view.
            if (param != null && oneKeyAddFriends != (OneKeyAddFriendsData)param)
            {
                return;
            }

            foreach (Friend fri in _friends)
            {
                if (fri.toggle.value)
                {
                    // Each ticked row's name label goes to RankingData.AddFriend before the panel
                    // closes.
                    RankingData.AddFriend(fri.nameLebel.text);
                }
            }

            Close();
        }

        private List<friendDetail> StringToDetailList(string players)
        {
            List<friendDetail> fdetails = new List<friendDetail>();

            // Example: "a_1_warrior_30:b_2_mage_12:" gives two entries; empty entries from doubled
            // or trailing colons are dropped.
            string[] playerInfos = players.Split(new char[1] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string playerInfo in playerInfos)
            {
                // Entries containing || are skipped entirely.
                if (playerInfo.Contains("||"))
                {
                    continue;
                }

                // Empty fields are removed as well, so an empty field shifts later fields left and
                // changes which parts become job and level.
                string[] playerProps = playerInfo.Split(new char[1] { '_' }, StringSplitOptions.RemoveEmptyEntries);

                friendDetail fd = ConstructFriendDetail(playerProps);

                fdetails.Add(fd);
            }

            return fdetails;
        }

        private friendDetail ConstructFriendDetail(string[] playerInfo)
        {
            // friendDetail is a value type, so its fields can be assigned without construction.
            // Parts 0, 2 and 3 become name, job and level, part 1 is not read, and fewer than four
            // parts throws IndexOutOfRangeException.
            friendDetail fd;
            fd.name = playerInfo[0];
            fd.job = playerInfo[2];
            fd.level = playerInfo[3];
            return fd;
        }

        public void ShowAddFriends()
        {
            Show(false);
            oneKeyAddFriends.title.spriteName = "yijianzhengyou";
        }

        private void Show(bool isRequest)
        {
            // Add mode shows only oneKeyAdd; request mode hides it and shows agree, clear and
            // refuse.
            oneKeyAddFriends.oneKeyAdd.SetActive(!isRequest);
            oneKeyAddFriends.agree.SetActive(isRequest);
            oneKeyAddFriends.clear.SetActive(isRequest);
            oneKeyAddFriends.refuse.SetActive(isRequest);
        }
    }
}
