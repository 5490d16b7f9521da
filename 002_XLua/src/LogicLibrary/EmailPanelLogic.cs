/*
 * Drives the mail panel by listening on a message dispatcher for panel events that carry an
 * EmailPanelData instance and for numbered server messages. It asks Global.mInterClient for the
 * mail list, titles, attachment claims and deletions, and writes the results into the panel's
 * labels, buttons and grids. The first Awake binds one panel, and the lifecycle and panel-request
 * handlers return early unless their argument is that same panel. A pushed mail list (1005) is
 * sorted and stored in mEmailDataList, a coroutine sends one title request per mail, and each
 * title reply (1007) adds one list entry. Messages 1013 to 1018 build per-attachment InterItem
 * data keyed by mail and attachment index, and redraw the matching attachment view when that mail
 * is the one being shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using AllaNor;

namespace LogicLibrary
{

    /// <summary>
    /// Holds the state for one bound panel. DataClass is set by the first Awake and is the panel
    /// every later check compares against. mEmailDataList maps a mail index to its EmailData and
    /// must already hold an index when that mail's title reaches GetTitle. mCurShowEmailIndex is 0
    /// until SetCurIndex runs, and it decides which mail's attachment views the change handlers
    /// redraw. The index sent to the server for claiming and deleting is DataClass.mNowEmail_Index,
    /// a separate value from mCurShowEmailIndex.
    /// </summary>
    class EmailPanelLogic
    {
        //界面数据类
        private EmailPanelData DataClass = null;
        //当前显示邮件的索引值
        private int mCurShowEmailIndex;
        //内部存储的邮件信息
        private Dictionary<int, EmailData> mEmailDataList = new Dictionary<int, EmailData>();
        //邮件标题集合列表
        private List<Dictionary<string, object>> mEmail_Title = new List<Dictionary<string, object>>();
        //每个邮件中的物品详细信息
        private Dictionary<int, Dictionary<int, InterItem>> mEmailItemMsgDic = new Dictionary<int, Dictionary<int, InterItem>>();
        //每个邮件中的物品精炼信息
        private Dictionary<int, Dictionary<int, List<int>>> mEmailRefineMsgDic = new Dictionary<int, Dictionary<int, List<int>>>();

        /// <summary>
        /// 构造函数(添加消息监听事件)
        /// </summary>
        public EmailPanelLogic()
        {
            // The string-keyed panel listeners and the 1013 to 1018 item-change listeners are
            // registered as soon as the object exists, before any panel is bound. The change
            // handlers therefore check DataClass for null, and OnDestroy is the only place that
            // removes these listeners.
            MsgDispatch.AddListener("EmailPanelData_Awake", Awake);
            MsgDispatch.AddListener("EmailPanelData_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("EmailPanelData_Start", Start);
            MsgDispatch.AddListener("EmailPanelData_SetCurIndex", SetCurIndex);
            MsgDispatch.AddListener("EmailPanelData_ShowFuJian", ShowFuJian);
            MsgDispatch.AddListener("EmailPanelData_DeleteAllEmail_Msg", DeleteAllEmail_Msg);
            MsgDispatch.AddListener("EmailPanelData_GetAll_FuJian", GetAll_FuJian);
            MsgDispatch.AddListener("EmailPanelData_Get_FuJian", Get_FuJian);
            MsgDispatch.AddListener("EmailPanelData_ShowData", ShowData);
            MsgDispatch.AddListener("EmailPanelData_DeleteEmail_Msg", DeleteEmail_Msg);
            MsgDispatch.AddListener("EmailPanelData_LingquSucess", LingquSucess);
            //强化改变消息
            MsgDispatch.AddListener(1013, ChangeStrongMsg);
            //洗炼祈祷改变消息
            MsgDispatch.AddListener(1014, ChangeWashPrayMsg);
            //精炼改变消息
            MsgDispatch.AddListener(1015, ChangeRefineMsg);
            //提升品阶改变消息
            MsgDispatch.AddListener(1016, ChangePurifyMsg);
            //通用改变消息
            MsgDispatch.AddListener(1017, ChangeCommonMsg);
            //属性改变消息
            MsgDispatch.AddListener(1018, ChangeAttrMsg);
        }

        /// <summary>
        /// Awake函数 (在实例化该类时被调用) (添加消息监听事件)
        /// </summary>
        void Awake(object param)
        {
            if (this.DataClass == null)
            {
                // The first Awake to arrive claims the panel. An Awake carrying a different
                // EmailPanelData then fails the next check and returns, so one logic object serves
                // one panel.
                this.DataClass = (EmailPanelData)param;
            }
            if (this.DataClass != (EmailPanelData)param)
            {
                return;
            }
            // The mail-list (1005), title (1007), deletion (1003) and state-change (1012)
            // listeners are added only after a panel is bound, because their handlers use
            // DataClass without a null check.
            MsgDispatch.AddListener(1005, Process_INTER_NOTIFY_MAIL);
            MsgDispatch.AddListener(1007, GetTitle);
            MsgDispatch.AddListener(1003, DeleteEmail);
            MsgDispatch.AddListener(1012, OnEmailChangePack);
        }

        /// <summary>
        /// OnDestroy函数 (在销毁该类时被调用) (移除消息监听事件)
        /// </summary>
        void OnDestroy(object param)
        {
            // Destroy events from other panels are ignored. For the bound panel, every listener
            // added in the constructor and in Awake is removed, so no handler runs against the
            // destroyed panel's widgets afterwards.
            if (this.DataClass != (EmailPanelData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("EmailPanelData_Awake", Awake);
            MsgDispatch.RemoveListener("EmailPanelData_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("EmailPanelData_Start", Start);
            MsgDispatch.RemoveListener("EmailPanelData_SetCurIndex", SetCurIndex);
            MsgDispatch.RemoveListener("EmailPanelData_ShowFuJian", ShowFuJian);
            MsgDispatch.RemoveListener("EmailPanelData_DeleteAllEmail_Msg", DeleteAllEmail_Msg);
            MsgDispatch.RemoveListener("EmailPanelData_GetAll_FuJian", GetAll_FuJian);
            MsgDispatch.RemoveListener("EmailPanelData_Get_FuJian", Get_FuJian);
            MsgDispatch.RemoveListener("EmailPanelData_ShowData", ShowData);
            MsgDispatch.RemoveListener("EmailPanelData_DeleteEmail_Msg", DeleteEmail_Msg);
            MsgDispatch.RemoveListener("EmailPanelData_LingquSucess", LingquSucess);

            MsgDispatch.RemoveListener(1005, Process_INTER_NOTIFY_MAIL);
            MsgDispatch.RemoveListener(1007, GetTitle);
            MsgDispatch.RemoveListener(1003, DeleteEmail);
            MsgDispatch.RemoveListener(1012, OnEmailChangePack);

            MsgDispatch.RemoveListener(1013, ChangeStrongMsg);
            MsgDispatch.RemoveListener(1014, ChangeWashPrayMsg);
            MsgDispatch.RemoveListener(1015, ChangeRefineMsg);
            MsgDispatch.RemoveListener(1016, ChangePurifyMsg);
            MsgDispatch.RemoveListener(1017, ChangeCommonMsg);
            MsgDispatch.RemoveListener(1018, ChangeAttrMsg);
        }

        /// <summary>
        /// Start函数 (在实例化该类时被调用)  (请求服务器数据)
        /// </summary>
        void Start(object param)
        {
            if (this.DataClass != (EmailPanelData)param)
            {
                return;
            }
            // Fills the description label and then asks the server to open the mail list. The list
            // is not read here; it is applied whenever message 1005 delivers it to LoadEmail.
            this.DataClass.mDescLab.text = Global.GetTip("TIP_YOUJIAN");
            //查询邮件
            Global.mInterClient.OpenMail();

            // Registers the no-mail tip against None_tf. LoadEmail and DeleteEmail decide whether
            // None_tf is shown or hidden.
            UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("E_P_current_no_mail"),DataClass.None_tf,"");
        }

        /// <summary>
        ///设置当前查看的邮件索引值
        /// </summary>
        void SetCurIndex(object param)
        {
            if (this.DataClass == null)
            {
                return;
            }
            // The 1013 to 1018 handlers compare this stored index with each change's mailIndex to
            // decide whether to redraw attachment views. The unboxing cast throws
            // InvalidCastException unless param is a boxed int.
            this.mCurShowEmailIndex = (int)param;
        }

        /// <summary>
        /// 领取全部附件 (请求服务器物品数据)
        /// </summary>
        public void GetAll_FuJian(object param)
        {
            if (this.DataClass != (EmailPanelData)param)
            {
                return;
            }
            // Sends -1 in place of a mail index for the claim-all request, matching the -1 that
            // DeleteAllEmail_Msg and MakeSure1 pass to DeletEmail.
            Global.mInterClient.GetMailItem(-1);
        }

        /// <summary>
        /// 领取当前显示的附件 (请求服务器物品数据)
        /// </summary>
        public void Get_FuJian(object param)
        {
            if (this.DataClass != (EmailPanelData)param)
            {
                return;
            }
            // Claims the mail named by the panel's mNowEmail_Index, not by mCurShowEmailIndex;
            // only the panel's value is sent to the server.
            Global.mInterClient.GetMailItem(DataClass.mNowEmail_Index);
        }

        /// <summary>
        /// 显示数据  (显示选中的条目的数据信息)
        /// </summary>
        void ShowData(object param)
        {
            //强制类型转换参数类型为Dictionary集合类型
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            //判断参数是否正确并赋值界面数据类
            if (this.DataClass != (EmailPanelData)dic["this"])
            {
                return;
            }
            //从Dictionary列表中拆解出单条信息处理所需数据
            //根据拆分出来的单条信息中的邮件内容赋值给当前界面数据类中的邮件内容字段

            string strTitle = (string)dic["title"];
            // The dictionary must carry "this", "title", "content", "istate" and "type" with
            // string and int values. A missing key or a wrongly typed value throws before any
            // widget is changed, because every read happens before the first assignment.
            string strContent = (string)dic["content"];
            int curIndex = (int)dic["istate"];
            int content_type = (int)dic["type"];
            DataClass.mTitle.text = strTitle;
            SetContent(strContent);

            //附件
            if (content_type == 0)
            {
                // Type 0 is the no-attachment case: the receive button is hidden and the delete
                // button moves to x = 372, the same layout LoadEmail and DeleteEmail use for an
                // empty list. Any other type shows the receive button and puts the delete button
                // at x = 205.
                GameObjectExpand.AFHide(DataClass.mRecieveBtn.gameObject);
                TransformExpand.AFSetX(DataClass.mDeleteBtn, 372);
            }
            else
            {
                GameObjectExpand.AFShow(DataClass.mRecieveBtn.gameObject);
                TransformExpand.AFSetX(DataClass.mDeleteBtn, 205);
                // OnEmailChangePack treats state 2 as claimed by calling LingquSucess, and
                // DeleteEmail_Msg deletes a state-2 mail without asking. So the receive button is
                // greyed for state 2, and any other state restores it.
                if (curIndex == 2)
                {
                    Global.SetGreyRecursively(DataClass.mRecieveBtn.gameObject,true);
                }
                else
                {
                    Global.SetGreyRecursively(DataClass.mRecieveBtn.gameObject, false);
                }
            }
        }

        /// <summary>
        /// 设置邮件文本  (设置邮件内容)
        /// </summary>
        void SetContent(string content)
        {
            // Prefixes the body with the [381414] tag and rewrites every [DDDDDD], [dddddd],
            // [FFFFFF] and [ffffff] tag inside it to that same tag. For example, "[FFFFFF]Hi"
            // becomes "[381414][381414]Hi", while a mixed-case "[FfFfFf]" is left unchanged.
            DataClass.mContent.text = StringHelper.BuildString("[381414]" ,content.Replace("[DDDDDD]","[381414]").Replace("[dddddd]","[381414]").Replace("[FFFFFF]","[381414]").Replace("[ffffff]","[381414]"));                                     
        }

        /// <summary>
        /// 获取邮件标题 (获得邮件的标题)
        /// </summary>
        void GetTitle(object param)
        {
            //强制类型转换参数类型为Dictionary集合类型
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            //将邮件信息转移至本地变量存储
            EmailData tempEmailData = this.mEmailDataList[(int)dic["index"]];
            //实例化标题类
            EmailItemData titleItem = Global.AddWidget<EmailItemData>(DataClass.mTtemParent.transform, DataClass.mItem);
            // Runs once per title reply. It looks up the EmailData that ReqTitle stored under
            // dic["index"]; an index that was never stored makes the indexer throw. It then
            // creates one entry from the mItem template under mTtemParent and records it in
            // ItemList, which DeleteEmail, OnEmailChangePack and DeleteEmail_Msg search by mIndex.
            // Entries are appended in the order the replies arrive.
            this.DataClass.ItemList.Add(titleItem);
            //初始化标题内容和按钮响应事件
            titleItem.SetData(this.DataClass, tempEmailData, dic["strTitle"].ToString());
            // Lays out the grid again after each addition so the new entry takes its place in the
            // list.
            DataClass.mTtemParent.Reposition();
        }

        /// <summary>
        /// 处理邮件推送数据 (设定邮件推送数据结构 (处理邮件推送数据))
        /// </summary>
        void Process_INTER_NOTIFY_MAIL(object param)
        {
            //加载邮件数据
            LoadEmail(param);
        }

        /// <summary>
        /// 从推送的索引列表中删除 (遍历物品列表内的物品并判断移除的物品并将其移除 (从推送的索引列表中删除))
        /// </summary>
        void DeleteEmail(object param)
        {
            // Handles the deletion notice, whose dic["index"] lists mail indexes. Each index
            // removes at most one matching entry from ItemList and destroys its object. An index
            // with no matching entry is skipped, and a null or empty list does nothing.
            if (param == null)
            {
                return;
            }
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (dic == null)
            {
                return;
            }

            List<int> myIndex = (List<int>)dic["index"];
            if (myIndex != null && myIndex.Count > 0)
            {
                for (int i = 0; i < myIndex.Count; i++)
                {
                    for (int j = 0; j < DataClass.ItemList.Count; j++)
                    {
                        // Leaves the inner loop right after a removal, so RemoveAt never shifts the
                        // indexes of a loop that is still running.
                        if (myIndex[i] == DataClass.ItemList[j].mIndex)
                        {
                            // GameObject.Destroy only takes effect at the end of the frame, but
                            // RemoveAt drops the entry from ItemList at once, so the selection
                            // below already sees the shorter list.
                            GameObject.Destroy(DataClass.ItemList[j].gameObject);
                            DataClass.ItemList.RemoveAt(j);
                            // When entries remain, the first one is selected so the panel shows a
                            // live mail. When the last one is gone, the title, body, sender and
                            // attachments are cleared, the empty-list marker is shown, the receive
                            // button is hidden and the delete button goes back to x = 372.
                            if (DataClass.ItemList.Count > 0)
                            {
                                //当前没有数据正常情况下会自动触发点击事件更新数据
                                DataClass.ItemList[0].Select_Click();
                            }
                            else
                            {
                                DataClass.mTitle.text = "";
                                DataClass.mContent.text = "";
                                //附件为null消除现在存在的附件 
                                Dictionary<string, object> tDic = new Dictionary<string, object>();
                                // This dictionary has no "this" key, so ShowFuJian skips its panel
                                // check, destroys the current attachment views and returns at its
                                // null-items check.
                                tDic.Add("items", null);
                                ShowFuJian(tDic);
                                GameObjectExpand.AFShow(DataClass.None_tf.gameObject);
                                DataClass.mFromName.text = "";
                                GameObjectExpand.AFHide(DataClass.mRecieveBtn.gameObject);
                                TransformExpand.AFSetX(DataClass.mDeleteBtn, 372f);
                            }
                            // Runs after every single removal, so deleting three mails in one
                            // notice sets the reposition flag and starts the scroll-reset
                            // coroutine three times.
                            Reposition();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 重新定位  (排列邮件列表)
        /// </summary>
        IEnumerator ItemGrid2RePosition()
        {
            // Yielding a value that is not a yield instruction makes Unity resume on the next
            // frame. That gives the grid a frame to act on the repositionNow flag set by
            // Reposition before the scroll view's position is reset.
            yield return 1;
            DataClass.LeftList.GetComponent<UIScrollView>().ResetPosition();
        }

        /// <summary>
        /// 邮件物品  (添加附件物品信息 (邮件物品))
        /// </summary>
        void OnEmailChangePack(object param)
        {
            // The message maps a mail index to its new state. Each pair updates and redraws the
            // ItemList entry with that mIndex, and pairs matching no entry are ignored.
            Dictionary<int, int> emailList = (Dictionary<int, int>)param;
            if (emailList.Count == 0)
            {
                return;
            }
            foreach (KeyValuePair<int, int> pair in emailList)
            {
                foreach (EmailItemData itemData in DataClass.ItemList)
                {
                    if(pair.Key == itemData.mIndex)
                    {
                        itemData.mState = pair.Value;
                        itemData.ShowInitData();
                        // LingquSucess works on the panel's current receive button and attachment
                        // views, not on the list entry being updated.
                        if(pair.Value == 2)
                            LingquSucess(null);
                        // Stops at the first match, so mIndex is treated as unique within
                        // ItemList.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 删除所有邮件 (删除全部邮件)
        /// </summary>
        public void DeleteAllEmail_Msg(object param)
        {
            if (this.DataClass != (EmailPanelData)param)
            {
                return;
            }
            // Sends -1 straight away, without the confirmation window that DeleteEmail_Msg opens
            // for an unclaimed mail of content type 1.
            Global.mInterClient.DeletEmail(-1);
        }

        /// <summary>
        /// 显示附件
        /// </summary>
        public void ShowFuJian(object param1)
        {
            // The "this" key is optional. Senders that include it must name the bound panel, while
            // DeleteEmail calls in without it to clear the area. Existing attachment views are
            // destroyed before new ones are requested, so a null "items" list leaves the area
            // empty, and "istate" is read only when items is not null.
            Dictionary<string, object> param =
                (Dictionary<string, object>) param1;
            if (param.ContainsKey("this") && this.DataClass != (EmailPanelData)param["this"])
            {
                return;
            }
            List<Dictionary<string, int>> items = (List<Dictionary<string, int>>)param["items"];
            
            //在点击删除附件列表时，先删除有的列表
            foreach (Transform itemTran in DataClass.mFuJianParent.transform)
            {
                // Destroy is deferred to the end of the frame. Until then the old children are
                // still under mFuJianParent and counted by childCount, which the change handlers
                // use to find views.
                GameObject.Destroy(itemTran.gameObject);
            }
            if (items == null)
            {
                return;
            }
            int istate = (int)param["istate"];
            for (int i = 0; i < items.Count; i++)
            {
                // Each item dictionary needs "type_id" and "num"; the indexer throws if either key
                // is missing.
                int id = items[i]["type_id"];
                int count = items[i]["num"];

                // Ids missing from InterClient.mItemDesp2 get no view, so the child order under
                // mFuJianParent follows only the attachments that were built.
                if (InterClient.mItemDesp2.ContainsKey(id)) //物品表中存在
                {
                    UtilItemParam temp_param = new UtilItemParam();
                    temp_param.mParent = DataClass.mFuJianParent.transform;
                    temp_param.mTypeID = id;
                    temp_param.mZipNum = count;
                    // For a mail in state 2, every built view is requested already greyed.
                    if(istate == 2)
                        temp_param.IsSetGrey = true;
                    // Spirit equipment also carries a fresh InterItem holding only its type id and
                    // a purify level of 0. Other items are sent with just a type id and count.
                    if (InterItemDef.IsSpiritEquip(id))
                    {
                        InterItem temp_InterItem = new InterItem();
                        temp_InterItem.mTypeID = id;
                        temp_InterItem.mPurifyLevel = 0;
                        temp_param.mItem = temp_InterItem;
                    }
                    // Building is handed to the BUILDPUBLICITEM handler, with mParent naming the
                    // attachment grid as the parent.
                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, temp_param, true);
                }
            }
            //排列更新列表
            DataClass.StartCoroutine(Reposition_FuJian());
        }

        /// <summary>
        /// 更新附件列表
        /// </summary>
        IEnumerator Reposition_FuJian()
        {
            // Waits one frame before laying out the attachment grid, so the layout runs after the
            // destroyed children are gone and after the build requests above have been sent.
            yield return null;
            DataClass.mFuJianParent.Reposition();
        }
        
        /// <summary>
        /// 删除邮件
        /// </summary>
        void DeleteEmail_Msg(object param)
        {
            // Looks for the entry matching DataClass.mNowEmail_Index. A mail with content type 1
            // that is not in state 2 gets an alert and a confirmation window; any other matching
            // mail is deleted at once. If no entry matches, nothing is sent.
            if (this.DataClass != (EmailPanelData)param)
            {
                return;
            }
            foreach (var item in DataClass.ItemList)
            {
                if (item.mIndex == DataClass.mNowEmail_Index)
                {
                    if (item.mContent_type == 1 && item.mState != 2)
                    {
                        Global.Alert(Global.GetTip("E_P_L_10788"), false);
                        // The confirm button runs MakeSure, which reads mNowEmail_Index when it is
                        // pressed, not when the window opened.
                        OpenTips(0);
                    }
                    else
                    {
                        Global.mInterClient.DeletEmail(DataClass.mNowEmail_Index);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 领取成功 设置附件变灰
        /// </summary>
        void LingquSucess(object param)
        {
            // The argument is ignored, since OnEmailChangePack passes null. Greys the receive
            // button, plus the icon and quality background of every mFuJianParent child that has a
            // PubItemView; other children are skipped.
            Global.SetGreyRecursively(DataClass.mRecieveBtn.gameObject, true);
            foreach (Transform itemTran in DataClass.mFuJianParent.transform)
            {
                PubItemView item = itemTran.GetComponent<PubItemView>();
                if (item != null)
                {
                    Global.SetGrey(item.icon_sprite, true);
                    Global.SetGrey(item.quaBg_spr, true);
                }
            }
        }


        /// <summary>
        /// 弹窗
        /// </summary>
        /// <param name="type"></param>
        void OpenTips(int type)
        {
            // The title, text and button captions are the same for every type. Type 0 wires
            // confirm to deleting the current mail, type 1 to deleting with -1, and any other
            // value leaves RCallBack unset.
            TipParam param = new TipParam();
            param.Title = Global.GetTip("A_U_G_P_L_10119");
            param.Text = Global.GetTip("E_P_L_10789");
            param.LButtonFont = Global.GetTip("C_cancel2");
            param.RButtonFont = Global.GetTip("Sure_tip2");
            if (type == 0)
                param.RCallBack = MakeSure;
            else if (type == 1)
                param.RCallBack = MakeSure1;
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
        }
        void MakeSure()
        {
            // Uses whichever mail DataClass.mNowEmail_Index names at the moment confirm is
            // pressed.
            Global.mInterClient.DeletEmail(DataClass.mNowEmail_Index);
        }
        void MakeSure1()
        {
            Global.mInterClient.DeletEmail(-1);
        }
        /// <summary>
        /// 更新联动
        /// </summary>
        void Reposition()
        {
            //邮件列表重新定位
            DataClass.mTtemParent.repositionNow = true;
            // Sets the grid's reposition flag, then starts the scroll reset on DataClass, because
            // this plain class has no StartCoroutine of its own.
            DataClass.StartCoroutine(ItemGrid2RePosition());
        }

        /// <summary>
        /// 加载邮件 (重新设置邮件推送数据 (加载邮件))
        /// </summary>
        void LoadEmail(object param)
        {
            // The payload must be a List<Dictionary<string, int>> whose entries carry "index",
            // "mailtime", "content_type" and "istate". It is sorted in place, and then ReqTitle
            // stores each mail and requests its title.
            List<Dictionary<string, int>> emailDic = (System.Collections.Generic.List<Dictionary<string, int>>)param;
            //按照邮件时间排序
            emailDic = SortEmail(emailDic);
            //协程逐个添加邮件标题
            DataClass.StartCoroutine(ReqTitle(emailDic));


            //提示 当前无邮件 
            if (this.mEmailDataList.Count == 0)
            {
                // StartCoroutine runs ReqTitle right away up to its first yield, which comes after
                // the eighth mail. By the time of this check, mEmailDataList already holds mail
                // from this list or from earlier loads, since nothing here clears it. The count is
                // 0 only when no mail has been loaded at all.
                GameObjectExpand.AFShow(DataClass.None_tf.gameObject);
                DataClass.mFromName.text = "";
                DataClass.mTitle.text = "";
                GameObjectExpand.AFHide(DataClass.mRecieveBtn.gameObject);
                TransformExpand.AFSetX(DataClass.mDeleteBtn, 372f);
            }
            else
            {
                GameObjectExpand.AFHide(DataClass.None_tf.gameObject);
                // Every non-empty list shows the system sender name; the sender is not read from
                // the mail data.
                DataClass.mFromName.text = Global.GetTip("C_system");
            }
        }

        //协程  请求邮件标题
        IEnumerator ReqTitle(List<Dictionary<string, int>> emailDic)
        {
            // Spreads the title requests over frames. The yield fires at i = 7, 14, 21 and so on,
            // so 20 mails are handled as 0 to 7 in the first frame, 8 to 14 in the next and 15 to
            // 19 in the third.
            for (int i = 0; i < emailDic.Count; i++)
            {
                EmailData data = new EmailData();
                data.Index = emailDic[i]["index"];
                data.Time = emailDic[i]["mailtime"];
                data.Type = emailDic[i]["content_type"];
                data.State = emailDic[i]["istate"];
                // An index already in mEmailDataList makes Dictionary.Add throw, which stops the
                // title requests for the rest of that list.
                mEmailDataList.Add(data.Index,data);
                // GetTitle looks this entry up by index, so it is stored before the request goes
                // out.
                Global.mInterClient.GetMailTitle(data.Index);
                if (i != 0 && i % 7 == 0)
                    yield return 1;
            }
        }

        //排序发送过来的邮件内容(按照收取邮件的时间排序，时间近的靠前)
        List<Dictionary<string, int>> SortEmail(List<Dictionary<string, int>> param)
        {
            // Sorts the list in place by pairwise swaps and returns the same instance: lower
            // istate first, and within equal istate the larger mailtime first. Lists of zero or
            // one mail skip the loop, and the work grows with the square of the count.
            Dictionary<string, int> temp = new Dictionary<string, int>();
            for (int i = 0; i < param.Count - 1; i++)
                for (int j = i + 1; j < param.Count; j++)
                {
                    // Swaps when position i holds the higher state, or the same state with the
                    // smaller time, so each outer pass leaves the first key of the remaining mails
                    // at i. Example: (istate 0, time 5), (istate 2, time 9), (istate 0, time 8)
                    // becomes (0, 8), (0, 5), (2, 9).
                    if (param[i]["istate"] > param[j]["istate"] || (param[i]["istate"] == param[j]["istate"] && param[i]["mailtime"] < param[j]["mailtime"]))
                    {
                        temp = param[i];
                        param[i] = param[j];
                        param[j] = temp;
                    }
                }
            return param;
        }

        /// <summary>
        /// 按发件时间排序
        /// </summary>
        public int SortedFunc(Dictionary<string, int> left, Dictionary<string, int> right)
        {
            // Compares on the same keys as SortEmail: istate decides first, smaller before larger.
            // With equal istate it returns 1 when left has the smaller mailtime, and 0 when left's
            // mailtime is larger or equal.
            int result = 0;
            if (left["istate"] < right["istate"])
            {
                result = -1;
            }
            else if (left["istate"] > right["istate"])
            {
                result = 1;
            }
            else if (left["mailtime"] < right["mailtime"])
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// 强化物品改变信息
        /// </summary>
        void ChangeStrongMsg(object param)
        {
            // Returns while no panel is bound. Because the listener exists from construction on,
            // changes that arrive before Awake are dropped rather than cached.
            if (this.DataClass == null)
                return;
            //获取当前邮件唯一索引
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            int mailIndex = (int)dic["mailIndex"];
            int itemIndex = (int)dic["subItemIndex"];
            InterItem uiitem = null;
            // Finds or creates the InterItem cached for this mail and attachment. The
            // strengthening, wash-prayer, purify, common and attribute handlers all share that
            // object, so the first change for an attachment starts from a blank InterItem and
            // later changes of other kinds add to it.
            if (mEmailItemMsgDic.ContainsKey(mailIndex))
            {
                if (mEmailItemMsgDic[mailIndex].ContainsKey(itemIndex))
                {
                    uiitem = mEmailItemMsgDic[mailIndex][itemIndex];
                }
                else
                {
                    uiitem = new InterItem();
                    mEmailItemMsgDic[mailIndex].Add(itemIndex, uiitem);
                }
            }
            else
            {
                uiitem = new InterItem();
                Dictionary<int, InterItem> temp = new Dictionary<int, InterItem>();
                temp.Add(itemIndex, uiitem);
                mEmailItemMsgDic.Add(mailIndex, temp);
            }
            uiitem.mTypeID = (int)dic["itemTypeId"];
            uiitem.mUpgradeCount = (int)dic["upgrade_count"];
            uiitem.mSubUpgradeCount = (int)dic["sub_upgrade_count"];
            // strongVitality is unboxed as long and the other fields as int. Unboxing needs the
            // exact boxed type, so a sender that boxes vitality as int makes this cast throw.
            uiitem.mStrongVitality = (long)dic["strongVitality"];
            uiitem.mStrongDef = (int)dic["strongDef"];
            uiitem.mStrongMDef = (int)dic["strongMDef"];
            uiitem.mStrongPower = (int)dic["strongPower"];
            uiitem.mStrongAccuracy = (int)dic["strongAccuracy"];
            uiitem.mStrongDodge = (int)dic["strongDodge"];
            uiitem.mStrongCritRate = (int)dic["strongCritRate"];
            uiitem.mStrongAntiCritRate = (int)dic["strongAntiCritRate"];
            //如果是当前显示的邮件，就刷新显示
            if (mCurShowEmailIndex == mailIndex)
            {
                // A view is redrawn only for the mail set through SetCurIndex. The child at
                // position subItemIndex under mFuJianParent is taken to be that attachment: its
                // existing UtilItemParam gets the cached InterItem and Create rebuilds it. An
                // index at or past childCount is skipped, and the cache keeps the update either
                // way.
                if (itemIndex < DataClass.mFuJianParent.transform.childCount)
                {
                    PubItemView temp_view = DataClass.mFuJianParent.transform.GetChild(itemIndex).GetComponent<PubItemView>();
                    UtilItemParam itemParam = temp_view.itemParam;
                    itemParam.mItem = uiitem;
                    temp_view.Create(itemParam);
                }    
            }
            mEmailItemMsgDic[mailIndex][itemIndex] = uiitem;
        }

        /// <summary>
        /// 洗练祈祷改变信息
        /// </summary>
        void ChangeWashPrayMsg(object param)
        {
            if (this.DataClass == null)
                return;
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            int mailIndex = (int)dic["mailIndex"];
            int itemIndex = (int)dic["subItemIndex"];
            InterItem uiitem = null;
            if (mEmailItemMsgDic.ContainsKey(mailIndex))
            {
                if (mEmailItemMsgDic[mailIndex].ContainsKey(itemIndex))
                {
                    uiitem = mEmailItemMsgDic[mailIndex][itemIndex];
                }
                else
                {
                    uiitem = new InterItem();
                    mEmailItemMsgDic[mailIndex].Add(itemIndex, uiitem);
                }
            }
            else
            {
                uiitem = new InterItem();
                Dictionary<int, InterItem> temp = new Dictionary<int, InterItem>();
                temp.Add(itemIndex, uiitem);
                mEmailItemMsgDic.Add(mailIndex, temp);
            }
            // Copies six add/flag pairs; all twelve keys must be present as boxed ints.
            uiitem.mWashPrayAdd1 = (int)dic["WashPrayAdd1"];
            uiitem.mWashPrayflags1 = (int)dic["WashPrayflags1"];
            uiitem.mWashPrayAdd2 = (int)dic["WashPrayAdd2"];
            uiitem.mWashPrayflags2 = (int)dic["WashPrayflags2"];
            uiitem.mWashPrayAdd3 = (int)dic["WashPrayAdd3"];
            uiitem.mWashPrayflags3 = (int)dic["WashPrayflags3"];
            uiitem.mWashPrayAdd4 = (int)dic["WashPrayAdd4"];
            uiitem.mWashPrayflags4 = (int)dic["WashPrayflags4"];
            uiitem.mWashPrayAdd5 = (int)dic["WashPrayAdd5"];
            uiitem.mWashPrayflags5 = (int)dic["WashPrayflags5"];
            uiitem.mWashPrayAdd6 = (int)dic["WashPrayAdd6"];
            uiitem.mWashPrayflags6 = (int)dic["WashPrayflags6"];
            //如果是当前显示的邮件，就刷新显示
            if (mCurShowEmailIndex == mailIndex)
            {
                if (itemIndex < DataClass.mFuJianParent.transform.childCount)
                {
                    PubItemView temp_view = DataClass.mFuJianParent.transform.GetChild(itemIndex).GetComponent<PubItemView>();
                    UtilItemParam itemParam = temp_view.itemParam;
                    itemParam.mItem = uiitem;
                    temp_view.Create(itemParam);
                }
            }
            mEmailItemMsgDic[mailIndex][itemIndex] = uiitem;
        }

        /// <summary>
        /// 精炼改变信息
        /// </summary>
        void ChangeRefineMsg(object param)
        {
            if (this.DataClass == null)
                return;
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            int mailIndex = (int)dic["mailIndex"];
            int itemIndex = (int)dic["subItemIndex"];
            List<int> attrKeyTb = (List<int>)dic["attrTb"];
            // Unlike the other change handlers, this one stores only the attribute list and
            // redraws nothing. It replaces any earlier list for that attachment with the message's
            // own list object, without copying it.
            if (mEmailRefineMsgDic.ContainsKey(mailIndex))
            {
                if (mEmailRefineMsgDic[mailIndex].ContainsKey(itemIndex))
                {
                    mEmailRefineMsgDic[mailIndex][itemIndex] = attrKeyTb;
                }
                else
                {
                    mEmailRefineMsgDic[mailIndex].Add(itemIndex, attrKeyTb);
                }
            }
            else
            {
                Dictionary<int, List<int>> temp = new Dictionary<int, List<int>>();
                temp.Add(itemIndex, attrKeyTb);
                mEmailRefineMsgDic.Add(mailIndex, temp);
            }
        }

        /// <summary>
        /// 提升品阶改变信息
        /// </summary>
        void ChangePurifyMsg(object param)
        {
            if (this.DataClass == null)
                return;
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            int mailIndex = (int)dic["mailIndex"];
            int itemIndex = (int)dic["subItemIndex"];
            InterItem uiitem = null;
            if (mEmailItemMsgDic.ContainsKey(mailIndex))
            {
                if (mEmailItemMsgDic[mailIndex].ContainsKey(itemIndex))
                {
                    uiitem = mEmailItemMsgDic[mailIndex][itemIndex];
                }
                else
                {
                    uiitem = new InterItem();
                    mEmailItemMsgDic[mailIndex].Add(itemIndex, uiitem);
                }
            }
            else
            {
                uiitem = new InterItem();
                Dictionary<int, InterItem> temp = new Dictionary<int, InterItem>();
                temp.Add(itemIndex, uiitem);
                mEmailItemMsgDic.Add(mailIndex, temp);
            }

            // This handler reads "ItemTypeId" with a capital I, while the strengthening, common
            // and attribute handlers read "itemTypeId". Dictionary keys here are case-sensitive.
            uiitem.mTypeID = (int)dic["ItemTypeId"];
            uiitem.mPurifyLevel = (int)dic["PurifyLevel"];
            //如果是当前显示的邮件，就刷新显示
            if (mCurShowEmailIndex == mailIndex)
            {
                if (itemIndex < DataClass.mFuJianParent.transform.childCount)
                {
                    PubItemView temp_view = DataClass.mFuJianParent.transform.GetChild(itemIndex).GetComponent<PubItemView>();
                    UtilItemParam itemParam = temp_view.itemParam;
                    itemParam.mItem = uiitem;
                    temp_view.Create(itemParam);
                }
            }
            mEmailItemMsgDic[mailIndex][itemIndex] = uiitem;
        }

        /// <summary>
        /// 通用改变信息
        /// </summary>
        void ChangeCommonMsg(object param)
        {
            if (this.DataClass == null)
                return;
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            // type selects which fields are copied. The type id is set for every type, and a type
            // matching none of the three EmComTtype values changes nothing else.
            int comm_type = (int)dic["type"];
            int mailIndex = (int)dic["mailIndex"];
            int itemIndex = (int)dic["subItemIndex"];
            InterItem uiitem = null;
            if (mEmailItemMsgDic.ContainsKey(mailIndex))
            {
                if (mEmailItemMsgDic[mailIndex].ContainsKey(itemIndex))
                {
                    uiitem = mEmailItemMsgDic[mailIndex][itemIndex];
                }
                else
                {
                    uiitem = new InterItem();
                    mEmailItemMsgDic[mailIndex].Add(itemIndex, uiitem);
                }
            }
            else
            {
                uiitem = new InterItem();
                Dictionary<int, InterItem> temp = new Dictionary<int, InterItem>();
                temp.Add(itemIndex, uiitem);
                mEmailItemMsgDic.Add(mailIndex, temp);
            }

            uiitem.mTypeID = (int)dic["itemTypeId"];
            //根据类型判断，对临时的装备信息进行相应赋值
            if (comm_type == (int)EmComTtype.PetLockStatus)
            {
                // Pet lock status needs petLockFlag boxed as bool and the other three values boxed
                // as int.
                uiitem.mPetLockFlag = (bool)dic["petLockFlag"];
                uiitem.mPetUpgradeCount = (int)dic["petUpgradeCount"];
                uiitem.mPetMainAttributeKey = (int)dic["petMainAttributeKey"];
                uiitem.mPetExp = (int)dic["petExp"];
            }
            else if (comm_type == (int)EmComTtype.SystemSuitFlag)
            {
                uiitem.mSuitFlag = (int)dic["sysEqpState"];
            }
            else if (comm_type == (int)EmComTtype.Excellent)
            {
                uiitem.mExcellentStar = (int)dic["excellentStar"];
            }
            //如果是当前显示的邮件，就刷新显示
            if (mCurShowEmailIndex == mailIndex)
            {
                if (itemIndex < DataClass.mFuJianParent.transform.childCount)
                {
                    PubItemView temp_view = DataClass.mFuJianParent.transform.GetChild(itemIndex).GetComponent<PubItemView>();
                    UtilItemParam itemParam = temp_view.itemParam;
                    itemParam.mItem = uiitem;
                    temp_view.Create(itemParam);
                }
            }
            mEmailItemMsgDic[mailIndex][itemIndex] = uiitem;
        }

        /// <summary>
        /// 改变属性信息
        /// </summary>
        void ChangeAttrMsg(object param)
        {
            if (this.DataClass == null)
                return;
            //获取当前邮件唯一索引
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            // An attribute type outside the three handled values only updates the type id.
            int change_attr_type = (int)dic["type"];
            int mailIndex = (int)dic["mailIndex"];
            int itemIndex = (int)dic["subItemIndex"];
            InterItem uiitem = null;
            if (mEmailItemMsgDic.ContainsKey(mailIndex))
            {
                if (mEmailItemMsgDic[mailIndex].ContainsKey(itemIndex))
                {
                    uiitem = mEmailItemMsgDic[mailIndex][itemIndex];
                }
                else
                {
                    uiitem = new InterItem();
                    mEmailItemMsgDic[mailIndex].Add(itemIndex, uiitem);
                }
            }
            else
            {
                uiitem = new InterItem();
                Dictionary<int, InterItem> temp = new Dictionary<int, InterItem>();
                temp.Add(itemIndex, uiitem);
                mEmailItemMsgDic.Add(mailIndex, temp);
            }
            uiitem.mTypeID = (int)dic["itemTypeId"];
            //当宠物额外属性的时候查看宠物成长时，采用宠物的属性列表
            if (change_attr_type == (int)EmAttrAddType.PetExtraAttribute)
            {
                // Each branch clears the item's own key and value lists and copies the message's
                // lists into them, so the item does not share the message's lists. The ids must
                // arrive as List<int> and the values as List<long>.
                uiitem.mPetExtraAttributeKeyList.Clear();
                uiitem.mPetExtraAttributeKeyList.AddRange((List<int>)dic["propIDList"]);
                uiitem.mPetExtraAttributeValList.Clear();
                uiitem.mPetExtraAttributeValList.AddRange((List<long>)dic["propValList"]);
            }
                //当四灵装备属性洗练的返回协议里用的是lua订阅的返回对象匹配此属性列表
            else if (change_attr_type == (int)EmAttrAddType.SystemEquipmentRefine)
            {
                uiitem.mFourSystemEquipAttributeKeyList.Clear();
                uiitem.mFourSystemEquipAttributeKeyList.AddRange((List<int>)dic["propIDList"]);
                uiitem.mFourSystemEquipAttributeValueList.Clear();
                uiitem.mFourSystemEquipAttributeValueList.AddRange((List<long>)dic["propValList"]);
            }
                //当炼星装备属性洗练的返回协议里用的是lua订阅的返回对象匹配此属性列表
            else if (change_attr_type == (int)EmAttrAddType.Excellent)
            {
                uiitem.mExcellentAttriKeyList.Clear();
                uiitem.mExcellentAttriKeyList.AddRange((List<int>)dic["propIDList"]);
                uiitem.mExcellentAttriValList.Clear();
                uiitem.mExcellentAttriValList.AddRange((List<long>)dic["propValList"]);
            }
            //如果是当前显示的邮件，就刷新显示
            if (mCurShowEmailIndex == mailIndex)
            {
                if (itemIndex < DataClass.mFuJianParent.transform.childCount)
                {
                    PubItemView temp_view =
                        DataClass.mFuJianParent.transform.GetChild(itemIndex).GetComponent<PubItemView>();
                    UtilItemParam itemParam = temp_view.itemParam;
                    itemParam.mItem = uiitem;
                    temp_view.Create(itemParam);
                }
            }
            mEmailItemMsgDic[mailIndex][itemIndex] = uiitem;
        }
    }

}
