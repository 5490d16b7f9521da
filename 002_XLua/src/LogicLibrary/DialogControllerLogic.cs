/*
 * Drives a dialog panel's behaviour through messages from a global dispatcher: the constructor
 * subscribes handlers by name, and each handler acts only when the sender matches the bound
 * DialogControllerData. StartInsertData parses a JSON dialog string into the shared XmlDataParse
 * component, filling its title, text, task state and reward list, then redraws the text, the task
 * button and the reward icons. Awake must bind the data and find the parser before the others run.
 * Start captures the reward panel position and subscribes to UI updates. OnDestroy removes every
 * subscription and stops the auto-finish countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using LitJson;

namespace LogicLibrary
{
	class DialogControllerLogic
	{
		// 数据层
		private DialogControllerData dialogController = null;

		/// <summary>
		/// Shared with other code; the dialog text, task id, state, button text, links and reward
		/// list are read from and written to it.
		/// </summary>
		private XmlDataParse _xmlDataParse;

		/// <summary>
		/// Reward panel local position captured in Start; ResetOffSetAndDestroySpring springs the
		/// panel back to its x and y.
		/// </summary>
		private Vector3 _orgSpringPos;
		/// <summary>
		/// Stays null until Start runs; ResetOffSetAndDestroySpring returns early on null.
		/// </summary>
		private UIPanel mRewardTranUIPanel;
		private string mButtonText = ""; // 任务状态
		/// <summary>
		/// Set by ShowButton from the parser's task link or finish text; GetTaskButton goes to it
		/// when non-empty, otherwise it falls back to the parser's own button handler.
		/// </summary>
		private string mTaskLinktext = ""; // 任务跳转链接字符串
		private string mLinkText = ""; // 购买链接字符串
		/// <summary>
		/// Handle of the running AutoCutFinishTime countdown, kept so it can be stopped before a
		/// new one starts or when the dialog closes.
		/// </summary>
		private Coroutine mAutoFinishCoroutine = null;

		/// <summary>
		/// Every handler except UpdateDialogUI is subscribed here; UpdateDialogUI is added in
		/// Start, and all are removed in OnDestroy.
		/// </summary>
		public DialogControllerLogic()
		{
			AllaNor.MsgDispatch.AddListener("dialogController_Awake", Awake);
			AllaNor.MsgDispatch.AddListener("dialogController_OnDestroy", OnDestroy);
			AllaNor.MsgDispatch.AddListener("dialogController_Start", Start);
			AllaNor.MsgDispatch.AddListener("dialogController_OnDescLabelClick", OnDescLabelClick);
			AllaNor.MsgDispatch.AddListener("dialogController_CleanData", CleanData);
			AllaNor.MsgDispatch.AddListener("dialogController_StartInsertData", StartInsertData);
			AllaNor.MsgDispatch.AddListener("dialogController_CloseButtonClicked", CloseButtonClicked);
			AllaNor.MsgDispatch.AddListener("dialogController_onLinkClicked", onLinkClicked);
			AllaNor.MsgDispatch.AddListener("dialogController_BuyItem", BuyItem);
			AllaNor.MsgDispatch.AddListener("dialogController_PlaySound", PlaySound);
			AllaNor.MsgDispatch.AddListener("dialogController_ButtonSound", ButtonSound);
			AllaNor.MsgDispatch.AddListener("dialogController_ShowItemTips", ShowItemTips);
			AllaNor.MsgDispatch.AddListener("dialogController_CloseDialog", CloseDialog);
			AllaNor.MsgDispatch.AddListener("dialogController_GetTaskButton", GetTaskButton);
		}

		/// <summary>
		/// Only the first data object passed in is kept; a later Awake with a different object
		/// fails the identity check and leaves the parser lookup alone.
		/// </summary>
		private void Awake(object param)
		{
			// 绑定数据层
			if (dialogController == null)
				dialogController = (DialogControllerData)param;

			// 安全性检测
			if (dialogController != (DialogControllerData)param)
				return;

			// Needs an object named "Game" carrying XmlDataParse; StartInsertData repeats this
			// lookup if it is still null.
			_xmlDataParse = GameObject.Find("Game").GetComponent<XmlDataParse>();
		}

		private void OnDestroy(object param)
		{
			// 安全性检测
			if (dialogController != (DialogControllerData)param)
				return;

			AllaNor.MsgDispatch.RemoveListener("dialogController_Awake", Awake);
			AllaNor.MsgDispatch.RemoveListener("dialogController_OnDestroy", OnDestroy);
			AllaNor.MsgDispatch.RemoveListener("dialogController_Start", Start);
			AllaNor.MsgDispatch.RemoveListener("dialogController_OnDescLabelClick", OnDescLabelClick);
			AllaNor.MsgDispatch.RemoveListener("dialogController_CleanData", CleanData);
			AllaNor.MsgDispatch.RemoveListener("dialogController_StartInsertData", StartInsertData);
			AllaNor.MsgDispatch.RemoveListener("dialogController_CloseButtonClicked", CloseButtonClicked);
			AllaNor.MsgDispatch.RemoveListener("dialogController_onLinkClicked", onLinkClicked);
			AllaNor.MsgDispatch.RemoveListener("dialogController_BuyItem", BuyItem);
			AllaNor.MsgDispatch.RemoveListener("dialogController_PlaySound", PlaySound);
			AllaNor.MsgDispatch.RemoveListener("dialogController_ButtonSound", ButtonSound);
			AllaNor.MsgDispatch.RemoveListener("dialogController_ShowItemTips", ShowItemTips);
			AllaNor.MsgDispatch.RemoveListener("dialogController_CloseDialog", CloseDialog);
			// Subscribed in Start rather than the constructor, yet removed here along with the
			// rest.
			AllaNor.MsgDispatch.RemoveListener(LocalMsgType.UPDATEDIALOGUI, UpdateDialogUI);
			AllaNor.MsgDispatch.RemoveListener("dialogController_GetTaskButton", GetTaskButton);
			StopAutoFinish();
		}

		private void Start(object param)
		{
			// 安全性检测
			if (dialogController != (DialogControllerData)param)
				return;

			// Resets the content clip before the reward panel position is read, so a reopened
			// dialog starts from the fixed layout.
			ResetClip();
			// 奖励滚动条 复位
			mRewardTranUIPanel = dialogController.mRewardImgListTran.GetComponent<UIPanel>();
			_orgSpringPos = mRewardTranUIPanel.transform.localPosition;
			// 消息动态注册
			AllaNor.MsgDispatch.AddListener(LocalMsgType.UPDATEDIALOGUI, UpdateDialogUI);
		}

		private void OnDescLabelClick(object param)
		{
			// 安全性检测
			if (dialogController != (DialogControllerData)param)
				return;

			// Picks the link under the last touch point in the text label; the parser handles
			// whatever string comes back.
			string objMsg = dialogController.ListLabel.GetUrlAtPosition(UICamera.lastWorldPosition);
			_xmlDataParse.ParseLinkText(objMsg, "", false, 0, false);
		}

		private void CleanData(object param)
		{
			// 安全性检测
			if (dialogController != (DialogControllerData)param)
				return;

			dialogController.mNpcNameLabel.text = "";
			dialogController.mTaskNameLab.text = "";
			dialogController.ListLabel.text = "";
			// Hides the task button panel; ShowButton shows it again only when there is a state or
			// link to act on.
			GameObjectExpand.AFHide(dialogController.mTaskPanel);

			ResetOffSetAndDestroySpring(mRewardTranUIPanel);
			// 奖励列表移除

			// destroy reward item
			foreach (Transform item in dialogController.mRewardGrid.gameObject.transform)
			{
				UnityEngine.Object.Destroy(item.gameObject);
			}
			// Destroy is deferred to the end of the frame, so detaching removes the children at
			// once and a later grid Reposition in the same frame does not count them.
			dialogController.mRewardGrid.gameObject.transform.DetachChildren();
		}

		private void StartInsertData(object param)
		{
			//安全性检测
			Dictionary<string, object> _paramDic = (Dictionary<string, object>)param;
			// The parameter is a dictionary with the sender under "this" and the dialog string
			// under "param".
			if (dialogController != (DialogControllerData)_paramDic["this"])
				return;

			string _htmlString = (string)_paramDic["param"];

			if (_xmlDataParse == null)
			{
				_xmlDataParse = GameObject.Find("Game").GetComponent<XmlDataParse>();
			}

			if (!string.IsNullOrEmpty(_htmlString))
			{
				// The reward list is replaced only when a string is given; with a null or empty
				// string the previous rewards stay and are drawn again.
				_xmlDataParse.mRewardImgUrlList = new List<string>();
				//新奖励对话解析
				try
				{
					JsonData mainData = JsonMapper.ToObject(_htmlString);
					if (mainData != null)
					{
						if (JsonCastHelper.JsonDataContainsKey(mainData, "taskroot"))
						{
							JsonData rootData = mainData["taskroot"];
							if (rootData != null)
							{
								if (JsonCastHelper.JsonDataContainsKey(rootData, "title"))
								{
									dialogController.mTaskNameLab.text = rootData["title"].ToString();
								}
								if (JsonCastHelper.JsonDataContainsKey(rootData, "content"))
								{
									string text = rootData["content"].ToString();

									// Wraps the attached item name in a tip text and turns the
									// "[attach]" tag into a "[ffffff]" colour tag, e.g.
									// "[attach]Sword[-]" gives "[ffffff]" followed by the tip text
									// built from "Sword", then "[-]".
									if (text.Contains("[attach]"))
									{
										int _textBeginIndex = text.IndexOf("[attach]");
										string remainText = text.Substring(_textBeginIndex);
										int _itemEndIndex = remainText.IndexOf("[-]");
										// Skips the 8 characters of "[attach]"; if no "[-]"
										// follows, Substring throws and the catch below keeps the
										// raw string as the dialog text.
										string itemName = remainText.Substring(8, _itemEndIndex - 8);
										if (!string.IsNullOrEmpty(itemName))
										{
											string toItemText = Global.GetTip("D_C_L_10598", itemName);
											text = text.Replace(itemName, toItemText);
											text = text.Replace("attach", "ffffff");
										}
									}

									_xmlDataParse.mDialogHtml = text; //这里仅仅是任务 可能存在事件或者没有任务
								}
								if (JsonCastHelper.JsonDataContainsKey(rootData, "task"))
								{
									JsonData taskData = rootData["task"];
									if (taskData != null)
									{
										if (JsonCastHelper.JsonDataContainsKey(taskData, "id"))
										{
											_xmlDataParse.mTaskID = taskData["id"].ToString();
										}
										if (JsonCastHelper.JsonDataContainsKey(taskData, "stat"))
										{
											// The state also becomes the button text, which
											// decides the button mode in ShowButton; when "stat"
											// is absent the parser keeps its previous value.
											_xmlDataParse.mState = _xmlDataParse.mDialogButtonText = taskData["stat"].ToString();
										}
									}
								}
								if (JsonCastHelper.JsonDataContainsKey(rootData, "reward"))
								{
									JsonData rewardData = rootData["reward"];

									var tempRewardImgUrlList = new List<string>();

									if (rewardData != null)
									{
										for (int i = 0; i < rewardData.Count; i++)
										{
											string img = "";
											string name = "";
											string num = "";

											JsonData rewardOneData = rewardData[i];
											if (JsonCastHelper.JsonDataContainsKey(rewardOneData, "img"))
											{
												img = rewardOneData["img"].ToString();
											}
											if (JsonCastHelper.JsonDataContainsKey(rewardOneData, "name"))
											{
												name = rewardOneData["name"].ToString();
											}
											if (JsonCastHelper.JsonDataContainsKey(rewardOneData, "num"))
											{
												num = rewardOneData["num"].ToString();
											}

											if (!string.IsNullOrEmpty(img) && !string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(num))
											{
												// Encoded as image, count and name joined by
												// underscores, e.g. img "a1", num "3", name "Sword"
												// gives "a1_3_Sword"; entries missing any of the
												// three are dropped.
												tempRewardImgUrlList.Add(img + "_" + num + "_" + name);
											}
										}

										// The list was emptied before parsing, so a dialog without
										// "reward" shows no rewards.
										_xmlDataParse.mRewardImgUrlList = tempRewardImgUrlList;
									}
								}
							}
						}
					}
				}
				catch
				{
					//找不到的话　就没有事件和奖励了
					if (dialogController.isEDITOR)
					{
						// Values set before the failure, such as the title, are kept; only the
						// dialog text falls back to the raw input.
						LoggerHelper.Debug("StartInsertDataError : " + _htmlString);
					}

					//老的对话解析
					_xmlDataParse.mDialogHtml = _htmlString;
				}
			}

			// Cleared before ShowButton, which may set it again, so a link from the previous
			// dialog cannot be reused.
			mTaskLinktext = "";

			//隐藏界面交互
			GameObjectExpand.AFShow(dialogController.mNotAllowTouch);

			// The touch blocker shown just above stays up for 0.8 s, until HideNotAllowTouch
			// removes it and turns panel restriction back on.
			ResetClip();

			UIScrollView _scrollView = dialogController.mContent.GetComponent<UIScrollView>();
			_scrollView.restrictWithinPanel = false;
			_scrollView.movement = UIScrollView.Movement.Vertical;

			// Removes any leftover spring so the position set next is not pulled away by an
			// earlier scroll animation.
			StopMoveDown();

			dialogController.mHtmlList.transform.localPosition = new Vector3(2f, -15f, -2f);

			dialogController.mNpcNameLabel.text = _xmlDataParse.mTalkNPCName;
			// Copied here because ShowButton, onLinkClicked and GetTaskButton all read this field
			// rather than the parser.
			mButtonText = _xmlDataParse.mDialogButtonText;
			RefreshTaskText();

			dialogController.StartCoroutine(HideNotAllowTouch());
			ShowButton();
			ShowRewardImg();
		}

		/// <summary>
		/// 对话界面的close按钮的点击事件
		/// </summary>
		/// <param name="param"></param>
		private void CloseButtonClicked(object param)
		{
			// 安全性检测
			if (dialogController != (DialogControllerData)param)
				return;

			DisplayMap.mIsDoingTask = false;
			CloseDialog();
		}

		/// <summary>
		/// 对话链接点击：记录点击位置，有任务状态时关闭对话
		/// </summary>
		public void onLinkClicked(object param)
		{
			//安全性检测
			Dictionary<string, object> _paramDic = (Dictionary<string, object>)param;
			if (dialogController != (DialogControllerData)_paramDic["this"])
				return;

			// The clicked object may be null; the position is then left unchanged.
			GameObject _clickObj = (GameObject)_paramDic["param"]; // 点击的对象

			// 存储触发对话的对象渲染层坐标，对后续链接过场做渲染层对齐
			if (_clickObj != null)
				dialogController._chatMessage.ShowItemPos = _clickObj.transform.position;

			// Any task state ends the dialog on a link click; with no state the dialog stays open.
			if (mButtonText != "")
			{
				CloseDialog();
			}
		}
		
		/// <summary>
		/// 购买
		/// </summary>
		/// <param name="param"></param>
		private void BuyItem(object param)
		{
			// 安全性检测
			if (dialogController != (DialogControllerData)param)
				return;

			// Sent as the link text and the current item count joined by "||".
			string test = mLinkText + "||" + dialogController.mItemNumLab.text;

			_xmlDataParse.ParseLinkText(test, "", false, 0, false);
		}

		private void PlaySound(object param)
		{
			// 安全性检测
			if (dialogController != (DialogControllerData)param)
				return;

			Global.OpenCloseSound();
		}

		public void ButtonSound(object param)
		{
			// 安全性检测
			if (dialogController != (DialogControllerData)param)
				return;

			Global.OpenCloseSound();
		}

		public void ShowItemTips(object param)
		{
			//安全性检测
			Dictionary<string, object> _paramDic = (Dictionary<string, object>)param;
			if (dialogController != (DialogControllerData)_paramDic["this"])
				return;

			GameObject _clkObj = (GameObject)_paramDic["param"]; // 点击的对象
			// Clicks on objects without a named RewardItem are ignored.
			if (_clkObj == null)
				return;

			RewardItem mItem = _clkObj.GetComponent<RewardItem>();
			if (mItem != null && !string.IsNullOrEmpty(mItem.mName))
				_xmlDataParse.ShowItemTips(mItem.mName);
		}

		IEnumerator HideNotAllowTouch()
		{
			// Runs on the data object's coroutine runner, so it ends with that object.
			yield return new UnityEngine.WaitForSeconds(0.8f);
			GameObjectExpand.AFHide(dialogController.mNotAllowTouch);
			dialogController.mContent.GetComponent<UIScrollView>().restrictWithinPanel = true;

			// Drag on the content is enabled only when the scroll background is active.
			if (dialogController.mScrollBackground.activeSelf)
			{
				dialogController.uiContentDragContents.enabled = true;
			}
			else
			{
				dialogController.uiContentDragContents.enabled = false;
			}
		}

		public void ShowButton()
		{
			// "acpt" and "done" take priority; otherwise the parser's task link and then its
			// finish text are each consumed once, being cleared as they are taken, and with
			// neither the panel is hidden.
			if (mButtonText == "acpt")
			{
				GameObjectExpand.AFShow(dialogController.mTaskPanel);
				SetTaskButtonGet();
			}
			else if (mButtonText == "done")
			{
				GameObjectExpand.AFShow(dialogController.mTaskPanel);
				SetTaskButtonOver();
			}
			else
			{
				if (_xmlDataParse.mTaskLinktext != "")
				{
					GameObjectExpand.AFShow(dialogController.mTaskPanel);
					SetTaskButtonGet();
					mTaskLinktext = _xmlDataParse.mTaskLinktext;
					_xmlDataParse.mTaskLinktext = "";
				}
				else
				{
					if (!string.IsNullOrEmpty(_xmlDataParse.mFinishText))
					{
						GameObjectExpand.AFShow(dialogController.mTaskPanel);
						SetTaskButtonOver();
						mTaskLinktext = _xmlDataParse.mFinishText;
						_xmlDataParse.mFinishText = "";
					}
					else
					{
						GameObjectExpand.AFHide(dialogController.mTaskPanel);
					}
				}
			}
		}

		private void SetTaskButtonGet()
		{
			dialogController.mButtonStateImg.spriteName = "lingqurw";
			dialogController.mButtonTaskLabel.text = Global.GetTip("D_C_L_10599");
		}

		private void SetTaskButtonOver()
		{
			dialogController.mButtonStateImg.spriteName = "wanchengrw";
			dialogController.mButtonTaskLabel.text = Global.GetTip("D_C_L_10600");
			StopAutoFinish();
			// The previous countdown is stopped first, so only one countdown is ever running.
			mAutoFinishCoroutine = dialogController.StartCoroutine(AutoCutFinishTime());
		}

		private void StopAutoFinish()
		{
			if (mAutoFinishCoroutine != null)
			{
				dialogController.StopCoroutine(mAutoFinishCoroutine);
				mAutoFinishCoroutine = null;
			}
		}

		private IEnumerator AutoCutFinishTime()
		{
			// Five one-second waits, so the task button fires about 5 s after the finish button
			// appears unless the dialog closes first.
			int finishTime = 5;
			while (finishTime > 0)
			{
				yield return new UnityEngine.WaitForSeconds(1);
				finishTime--;
			}
			GetTaskButton();
		}

		/// <summary>
		/// 一切任务的开始 入口
		/// </summary>
		public void GetTaskButton(object param = null)
		{
			// The dialog closes even when the NPC distance check below fails and returns.
			CloseDialog();

			// The distance check is made only when the map's middle layer exists.
			if (DisplayMap.mLayerMid != null && DisplayMap.IsTooFar((uint)_xmlDataParse.mCurNpcID))
			{
				Global.Alert(Global.GetTip("D_C_L_10601"));
				return;
			}

			DisplayMap.mIsDoingTask = true;

			//接受
			if (mButtonText == "acpt")
			{
				// The main task starts only when the shown text contains that tip string; the task
				// flag is set for any accepted task.
				if (dialogController.ListLabel.text.Contains(Global.GetTip("D_C_L_10602")))
				{
					_xmlDataParse.StartToDoTask((int)TaskIdx.Task_Type_main);
				}
				DisplayMap.mIsDoTask = true;
			}

			if (mTaskLinktext != "")
			{
				_xmlDataParse.GotoTheTarget(mTaskLinktext);
			}
			else
			{
				_xmlDataParse.GetTaskButton();
			}
		}

		public void CloseDialog(object param = null)
		{
			// Internal callers pass null and skip the identity check; a message sender must pass
			// the bound data object.
			if (param != null && dialogController != (DialogControllerData)param)
				return;

			StopAutoFinish();

			// 发送关闭对话界面消息
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.QUITDIALOGPANEL, null);
		}

		public void StopMoveDown()
		{
			var _springPanelCom = dialogController.mContent.GetComponent<SpringPanel>();
			if (_springPanelCom != null)
			{
				UnityEngine.Object.Destroy(_springPanelCom);
			}
		}

		private void ResetOffSetAndDestroySpring(UIPanel panel)
		{
			if (panel == null)
				return;

			// A spring is added when missing and pointed back at the position captured in Start;
			// its z target is left unchanged.
			SpringPanel sp = panel.gameObject.GetComponent<SpringPanel>();
			if (sp == null)
				sp = panel.gameObject.AddComponent<SpringPanel>();

			sp.target.x = _orgSpringPos.x;
			sp.target.y = _orgSpringPos.y;
			sp.enabled = true;
		}

		//1. 内容显示区域往上移动
		//2. 内容显示区域大小调整
		private void ResetClip()
		{
			//内容显示区域的父节点UIPanel 位置上移
			dialogController.mContent.transform.localPosition = new Vector3(142f, 122f, -2f);

			// The panel may be absent; the content position is still reset.
			UIPanel _panel = dialogController.mContent.GetComponent<UIPanel>();

			if (_panel != null)
			{
				//内容显示区域大小修改
				_panel.baseClipRegion = new Vector4(230f, -106.6f, 760.6f, 85f);
				//内容显示区域偏移清零
				_panel.clipOffset = new Vector2(0, 0);
			}
		}

		/// <summary>
		/// 仅更新对话奖励，以及内容
		/// </summary>
		/// <param name="param"></param>
		public void UpdateDialogUI(object param = null)
		{
			// Unlike the other handlers, this one checks no sender and runs for any UPDATEDIALOGUI
			// message.
			if (dialogController.ListLabel != null)
			{
				RefreshTaskText();
			}

			foreach (Transform item in dialogController.mRewardGrid.gameObject.transform)
			{
				UnityEngine.Object.Destroy(item.gameObject);
			}
			dialogController.mRewardGrid.gameObject.transform.DetachChildren();

			ShowRewardImg();
		}

		private void RefreshTaskText()
		{
			// E.g. name "Bob" and text "Hi" give "[00ff00]Bob :[-][e9b981]Hi[-]".
			dialogController.ListLabel.text = AddColor(_xmlDataParse.mTalkNPCName + " :", "00ff00") + AddColor(_xmlDataParse.mDialogHtml, "e9b981");
		}

		//添加对应文本颜色修饰
		private string AddColor(string str, string color)
		{
			return "[" + color + "]" + str + "[-]";
		}

		/// <summary>
		/// 设置显示奖励图片Icon
		/// </summary>
		void ShowRewardImg()
		{
            if (_xmlDataParse.mRewardImgUrlList.Count == 0)
            {
                return;
            }

            if (dialogController.mRewardImgPref == null)
            {
                return;
            }
            
            foreach (string item in _xmlDataParse.mRewardImgUrlList)
			{
				// Only the first three parts are used, as image, count and name; a name containing
				// underscores is cut at its first underscore.
				string[] _str = item.Split('_');

                if (_str.Length > 2)
                {
                    RewardItem _rewardItemObj = UnityEngine.Object.Instantiate(dialogController.mRewardImgPref);
                    if (_rewardItemObj != null)
                    {
                        // The item takes the reward list's layer so the same camera renders it.
                        _rewardItemObj.gameObject.layer = dialogController.mRewardImgListTran.gameObject.layer;
                        _rewardItemObj.transform.parent = dialogController.mRewardGrid.gameObject.transform;
                        _rewardItemObj.transform.localScale = Vector3.one;
                        // Arguments are image path, name, then count, the reverse of their stored
                        // order.
                        _rewardItemObj.AutoSetData("data/" + _str[0], _str[2], _str[1]);

                        UIDragScrollView _uiDragScr = _rewardItemObj.GetComponent<UIDragScrollView>();
                        if (_uiDragScr != null)
                        {
                            // Points item drags at the reward scroll view, so dragging an icon
                            // scrolls the list.
                            _uiDragScr.scrollView = dialogController.mRewardImgListTran.GetComponent<UIScrollView>();
                        }
                    }
                }
            }
			
			// Laid out once after all items are added.
			dialogController.mRewardGrid.Reposition();
		}
	}

}
