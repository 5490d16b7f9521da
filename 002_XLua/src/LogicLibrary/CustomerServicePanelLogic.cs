/*
 * Drives a customer-service panel: it answers named messages from a CustomerServicePanelData view,
 * fetches the player's issue list and a contact text over HTTP, submits new issues and deletes
 * items whose status is 2. Every handler after Awake first compares its payload with the view
 * bound in Awake, so messages from other view instances are ignored. Start captures channel,
 * server and device identity, then runs the list and contact requests as coroutines on the view. A
 * successful submit switches to the list tab, which clears and reloads the list. Rows are cloned
 * from a template, and the grid is repositioned one frame later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using AllaNor;
using LitJson;

namespace LogicLibrary
{
	internal class CustomerServicePanelLogic
	{
		public CustomerServicePanelLogic()
		{
			// Issue category defaults to 1, so a submit without a SeleteType call sends type "1".
			mType = 1;
			key = "nonceStr";
			// Each of the eight message names is registered here and unregistered in OnDestroy.
			// The new delegates there compare equal to these because they bind the same method and
			// target.
			MsgDispatch.AddListener("CustomerServicePanelData_Awake", new Action<object>(this.Awake));
			MsgDispatch.AddListener("CustomerServicePanelData_OnDestroy", new Action<object>(this.OnDestroy));
			MsgDispatch.AddListener("CustomerServicePanelData_Start", new Action<object>(this.Start));
			MsgDispatch.AddListener("CustomerServicePanelData_ShowContent", new Action<object>(this.ShowContent));
			MsgDispatch.AddListener("CustomerServicePanelData_SendEmail_Click", new Action<object>(this.SendEmail_Click));
			MsgDispatch.AddListener("CustomerServicePanelData_SeleteButton", new Action<object>(this.SeleteButton));
			MsgDispatch.AddListener("CustomerServicePanelData_DeleteOrCuiButton", new Action<object>(this.DeleteOrCuiButton));
			MsgDispatch.AddListener("CustomerServicePanelData_SeleteType", new Action<object>(this.SeleteType));
		}

		private void Awake(object param)
		{
			// Only the first Awake payload is kept, and later views cannot rebind this logic.
			if (this.DataClass == null)
			{
				this.DataClass = (CustomerServicePanelData)param;
			}
		}

		private void OnDestroy(object param)
		{
			if (this.DataClass != (CustomerServicePanelData)param)
			{
				return;
			}
			MsgDispatch.RemoveListener("CustomerServicePanelData_Awake", new Action<object>(this.Awake));
			MsgDispatch.RemoveListener("CustomerServicePanelData_OnDestroy", new Action<object>(this.OnDestroy));
			MsgDispatch.RemoveListener("CustomerServicePanelData_Start", new Action<object>(this.Start));
			MsgDispatch.RemoveListener("CustomerServicePanelData_ShowContent", new Action<object>(this.ShowContent));
			MsgDispatch.RemoveListener("CustomerServicePanelData_SendEmail_Click", new Action<object>(this.SendEmail_Click));
			MsgDispatch.RemoveListener("CustomerServicePanelData_SeleteButton", new Action<object>(this.SeleteButton));
			MsgDispatch.RemoveListener("CustomerServicePanelData_DeleteOrCuiButton", new Action<object>(this.DeleteOrCuiButton));
			MsgDispatch.RemoveListener("CustomerServicePanelData_SeleteType", new Action<object>(this.SeleteType));
		}

		private void Start(object param)
		{
			if (this.DataClass != (CustomerServicePanelData)param)
			{
				return;
			}
			// Timestamp in whole seconds. The identity fields set here are read later by
			// LoadListData, GetContact and LoadItemData, so Start must run before those requests.
			this.time = this.GetTimeStamp(true);
			this.serverid = DisplayMap.mServerId;
			this.plat_id = GameSdkManager._instance.GetChannel();
			string userDevID = GameSdkManager._instance.GetUserDevID();
			this.account = userDevID;
			this.nickname = Global.mInterClient.mMainCharacter.mName;
			// The {0}..{3} placeholders stay literal here and are filled by string.Format inside
			// LoadListData.
			string url = string.Concat(new object[]
			{
				config.gmActIssueUrl,
				"?zone={0}&server={1}&user_id={2}&role_id={3}"
			});
			this.DataClass.StartCoroutine(this.LoadListData(url));
			this.SendKefuContact();
			// The placeholder tips set here are also what SendEmail_Click treats as empty input.
			this.DataClass.BiaoTi.defaultText = Global.GetTip("C_S_limit_tip1");
			this.DataClass.NeiRong.defaultText = Global.GetTip("C_S_limit_tip200");
		}

		private void ShowContent(object param)
		{
			// The payload needs the keys "this", "content", "type", "status" and
			// "replyContentint". A missing key or a wrong boxed type throws.
			Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
			if (this.DataClass != (CustomerServicePanelData)dictionary["this"])
			{
				return;
			}
			string content = (string)dictionary["content"];
			int type = (int)dictionary["type"];
			int status = (int)dictionary["status"];
			string reply = (string)dictionary["replyContentint"];
			this.DataClass.mShowContent.text = content;
			this.DataClass.mReply.text = reply;
			// Each collider is resized to its label, and its center is moved down by half the
			// height. A label 40 high gets center y = -20, so the box starts at the label's top
			// edge.
			BoxCollider component = this.DataClass.mShowContent.GetComponent<BoxCollider>();
			component.size = this.DataClass.mShowContent.localSize;
			component.center = new Vector3(0f, (float)(-this.DataClass.mShowContent.height / 2), 0f);
			BoxCollider component2 = this.DataClass.mReply.GetComponent<BoxCollider>();
			component2.size = this.DataClass.mReply.localSize;
			component2.center = new Vector3(0f, (float)(-this.DataClass.mReply.height / 2), 0f);
			// Status 1 replaces the reply shown above with a fixed tip. Status 2 keeps the reply
			// and only relabels the button.
			if (status == 1)
			{
				this.DataClass.mReply.text = Global.GetTip("C_S_P_L_10709");
				this.DataClass.Button_Label.text = Global.GetTip("C_S_P_L_10710");
			}
			else if (status == 2)
			{
				this.DataClass.Button_Label.text = Global.GetTip("E_P_delete");
			}
			if (type == 1)
			{
				this.DataClass.mEmail_Type.text = Global.GetTip("C_S_P_L_10711");
				return;
			}
			if (type == 2)
			{
				this.DataClass.mEmail_Type.text = Global.GetTip("C_S_P_L_10712");
				return;
			}
			if (type == 3)
			{
				this.DataClass.mEmail_Type.text = Global.GetTip("C_S_P_L_10713");
				return;
			}
			// Any type other than 1, 2 or 3 falls back to this tip.
			this.DataClass.mEmail_Type.text = Global.GetTip("C_S_P_L_10714");
		}

		private void SeleteType(object param)
		{
			Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
			if (this.DataClass != (CustomerServicePanelData)dictionary["this"])
			{
				return;
			}
			// Object names Item1..Item4 map to mType 1..4. Any other name leaves mType unchanged,
			// but the list below is still refreshed.
			string name = ((GameObject)dictionary["type"]).name;
			if (name != null)
			{
				if (!(name == "Item1"))
				{
					if (!(name == "Item2"))
					{
						if (!(name == "Item3"))
						{
							if (name == "Item4")
							{
								this.mType = 4;
							}
						}
						else
						{
							this.mType = 3;
						}
					}
					else
					{
						this.mType = 2;
					}
				}
				else
				{
					this.mType = 1;
				}
			}
			// Shows only the entry at index mType - 1. For example, Item3 sets mType 3, so index 2
			// is shown and every other entry is hidden.
			for (int i = 0; i < this.DataClass.mWenTiList.Count; i++)
			{
				if (i == this.mType - 1)
				{
					this.DataClass.mWenTiList[i].transform.gameObject.AFShow();
				}
				else
				{
					this.DataClass.mWenTiList[i].transform.gameObject.AFHide();
				}
			}
		}

		private void SeleteButton(object param)
		{
			Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
			if (this.DataClass != (CustomerServicePanelData)dictionary["this"])
			{
				return;
			}
			// A non-numeric "num" parses as 0. Re-selecting the current tab returns at once, so no
			// reload or restyle happens.
			int showType = AFUtil.ParseInt((string)dictionary["num"], 0);
			if (this.mShowType == showType)
			{
				return;
			}
			this.mShowType = showType;
			// The list is cleared and refetched only when the caller adds "isChanege". A plain tab
			// click to 1 keeps the rows already loaded.
			if (this.mShowType == 1 && dictionary.ContainsKey("isChanege"))
			{
				NGUITools.DestroyChildren(this.DataClass.ItemParent.transform);
				this.DataClass.ItemList.Clear();
				string url = string.Concat(new object[]
				{
					config.gmActIssueUrl,
					"?zone={0}&server={1}&user_id={2}&role_id={3}"
				});
				this.DataClass.StartCoroutine(this.LoadListData(url));
			}
			this.ChangeButton();
			this.ChangeButtonName();
			this.ShowLeftPanel();
		}

		private void ChangeButton()
		{
			for (int i = 0; i < this.DataClass.button_Bg.Count; i++)
			{
				// mShowType is used directly as the button index. With mShowType 1, button 1 gets
				// the "btn_dalanse4" sprite and the others get "btn_dalanse5".
				if (i == this.mShowType)
				{
					this.DataClass.button_Bg[i].spriteName = "btn_dalanse4";
				}
				else
				{
					this.DataClass.button_Bg[i].spriteName = "btn_dalanse5";
				}
			}
		}

		private void ChangeButtonName()
		{
			for (int i = 0; i < this.DataClass.button_Name.Count; i++)
			{
				if (i == this.mShowType)
				{
					this.DataClass.button_Name[i].color = AFUtil.BuildColor(56f, 20f, 20f, 255f);
				}
				else
				{
					this.DataClass.button_Name[i].color = AFUtil.BuildColor(175f, 110f, 67f, 255f);
				}
			}
		}

		private void ShowLeftPanel()
		{
			// Tab 0 shows the question panel. Any other value shows the reply panel.
			if (this.mShowType == 0)
			{
				this.DataClass.mTiWenPanel.AFShow();
				this.DataClass.mHuiFuPanel.AFHide();
				return;
			}
			this.DataClass.mTiWenPanel.AFHide();
			this.DataClass.mHuiFuPanel.AFShow();
		}

		private void SendEmail_Click(object param)
		{
			if (this.DataClass != (CustomerServicePanelData)param)
			{
				return;
			}
			string tip = Global.GetTip("C_S_limit_tip1");
			string tip2 = Global.GetTip("C_S_limit_tip200");
			// Input equal to the placeholder tip counts as empty.
			if (string.IsNullOrEmpty(this.DataClass.mInPutTitle.text) || string.IsNullOrEmpty(this.DataClass.mInPutContent.text) || this.DataClass.mInPutTitle.text == tip || this.DataClass.mInPutContent.text == tip2)
			{
				Global.Alert(Global.GetTip("C_S_P_L_10715"), false, new object[0]);
				return;
			}
			// Title and content are each compared with the last sent values, so resending either
			// one unchanged is rejected, even if the other field changed.
			if (this.DataClass.mInPutTitle.text == this.mNowTitle)
			{
				Global.Alert(Global.GetTip("C_S_P_L_10716"), false, new object[0]);
				return;
			}
			if (this.DataClass.mInPutContent.text == this.mNowContent)
			{
				Global.Alert(Global.GetTip("C_S_P_L_10717"), false, new object[0]);
				return;
			}
			// The values are stored before the request. If the request fails, retrying the same
			// text is blocked by the checks above.
			this.mNowTitle = this.DataClass.mInPutTitle.text;
			this.mNowContent = this.DataClass.mInPutContent.text;
			this.time = this.GetTimeStamp(true);
			string title = this.mNowTitle;
			string content = this.mNowContent;
			string typeText = this.mType.ToString();
			// The eleven placeholders are filled in LoadItemData in this order. The plat_id value
			// goes into zone_id.
			string urlFormat = "zone_id={0}&server_id={1}&user_id={2}&role_id={3}&role_name={4}&role_level={5}&role_gold={6}&role_scene={7}&issue_type={8}&issue_subject={9}&issue_content={10}";
			this.DataClass.StartCoroutine(this.LoadItemData(urlFormat, typeText, title, content));
		}

		private IEnumerator LoadItemData(string data, string type, string title, string content)
		{
			// Role name, title and content are Base64-encoded through the project helpers. The
			// other values are inserted as plain strings.
			string query = string.Format(data, new object[]
			{
				this.plat_id,
				this.serverid,
				this.account,
				Global.mInterClient.mMainCharacter.roleID.ToString(),
				GameSdkManager._instance.GetRoleNameBase64(true, true),
				Global.mInterClient.mMainCharacter.mLevel.ToString(),
				Global.mInterClient.mMainCharacter.mDiamond.ToString(),
				Global.GetMapID(),
				type,
				Base64.EncodeBase64(title, true, true),
				Base64.EncodeBase64(content, true, true)
			});
			string url = string.Concat(config.gmReportUrl, "?", query);
			using (WWW www = new WWW(url))
			{
				yield return www;
				if (WWWExt.HasNoError(www))
				{
					LoggerHelper.Debug(www.text, null, false);
					Global.Alert(Global.GetTip("C_S_P_L_10718"), false, new object[0]);
					// Simulates a click on tab 1 with "isChanege", so the list is rebuilt with the
					// new issue. If mShowType is already 1, SeleteButton returns before reloading.
					Dictionary<string, object> dictionary = new Dictionary<string, object>();
					dictionary.Add("this", this.DataClass);
					dictionary.Add("num", "1");
					dictionary.Add("isChanege", "1");
					this.SeleteButton(dictionary);
				}
				else
				{
					LoggerHelper.Error(string.Concat(www.error, "    url=", url), null, false);
					Global.Alert(Global.GetTip("C_S_P_L_10719"), false, new object[0]);
				}
			}
		}

		private void CreateItem(string result)
		{
			if (result == null)
			{
				return;
			}
			// The response carries "status" at the top level and an object "data" holding "id". A
			// status of -1 shows the server's "msg" and creates no row.
			JsonData jsonData = JsonMapper.ToObject(result);
			JsonData jsonData2 = jsonData["data"];
			EmailItemParam emailItemParam = new EmailItemParam();
			emailItemParam.status = AFUtil.ParseInt(jsonData["status"].ToString(), 0);
			if (emailItemParam.status == -1)
			{
				Global.Alert(jsonData["msg"].ToString(), false, new object[0]);
				return;
			}
			emailItemParam.id = jsonData2["id"].ToString();
			// The row is built from the last submitted title, content and type and the stored
			// timestamp, not from the server reply. Index -1 is passed to SetData.
			emailItemParam.content = this.mNowContent;
			emailItemParam.title = this.mNowTitle;
			emailItemParam.type = this.mType;
			emailItemParam.time = AFUtil.ParseInt(this.time, 0);
			emailItemParam.reply = Global.GetTip("C_S_P_L_10709");
			this.CreateMessageItem(-1, emailItemParam);
			// Clears both input widgets so the placeholder text shows again.
			this.DataClass.BiaoTi.value = "";
			this.DataClass.NeiRong.value = "";
			Global.Alert(Global.GetTip("C_S_P_L_10718"), false, new object[0]);
		}

		private void SendKefuContact()
		{
			string url = string.Concat(new object[]
			{
				config.gmActIssueLinkUrl,
				"?zone={0}&server={1}"
			});
			this.DataClass.StartCoroutine(this.GetContact(url));
		}

		private IEnumerator GetContact(string url)
		{
			// Fills zone and server only. The panel's contact label gets the response's data.info.
			string requestUrl = string.Format(url, this.plat_id, this.serverid);
			Debug.Log(requestUrl);
			using (WWW www = new WWW(requestUrl))
			{
				yield return www;
				if (WWWExt.HasNoError(www))
				{
					string info = JsonMapper.ToObject(www.text)["data"]["info"].ToString();
					this.DataClass.mKefuContact.text = info;
				}
				else
				{
					LoggerHelper.Error(www.error, null, false);
				}
			}
		}

		private IEnumerator LoadListData(string url)
		{
			LoggerHelper.Debug(string.Concat("客服链接==", url), null, false);
			// Fills zone, server, user (device ID) and role ID into the template that Start or
			// SeleteButton built.
			string requestUrl = string.Format(url, new object[]
			{
				this.plat_id,
				this.serverid,
				this.account,
				Global.mInterClient.mMainCharacter.roleID.ToString()
			});
			using (WWW www = new WWW(requestUrl))
			{
				yield return www;
				if (WWWExt.HasNoError(www))
				{
					this.GetItemList(www.text);
				}
				else
				{
					LoggerHelper.Error(www.error, null, false);
				}
			}
		}

		private void GetItemList(string result)
		{
			// "data" is serialized back to text and then parsed again as an array.
			string jsonString = JsonMapper.ToObject(result)["data"].ToString();
			JsonData jsonData = JsonMapper.ToObject(jsonString);
			// Iterates from last to first, so a three-element array creates rows with index 2, 1,
			// then 0. Each row receives its own array position.
			for (int i = jsonData.Count - 1; i > -1; i--)
			{
				EmailItemParam emailItemParam = new EmailItemParam();
				emailItemParam.id = jsonData[i]["id"].ToString();
				emailItemParam.title = jsonData[i]["title"].ToString();
				emailItemParam.content = jsonData[i]["content"].ToString();
				emailItemParam.time = AFUtil.ParseInt(jsonData[i]["time"].ToString(), 0);
				emailItemParam.status = AFUtil.ParseInt(jsonData[i]["status"].ToString(), 0);
				// Only status-2 entries carry a "reply" that is read. For the others, reply stays
				// at its default.
				if (emailItemParam.status == 2)
				{
					emailItemParam.reply = jsonData[i]["reply"].ToString();
				}
				this.CreateMessageItem(i, emailItemParam);
			}
			// Runs after all rows exist, so the layer change covers the newly created children as
			// well.
			UIManager.GetInstance().ChangeInternalLayer(this.DataClass.gameObject, 10, 0);
		}

		private void CreateMessageItem(int index, EmailItemParam itemParam)
		{
			// Clones the view's template under ItemParent and resets local position and scale, so
			// the grid alone decides placement.
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.DataClass.Item);
			gameObject.transform.parent = this.DataClass.ItemParent.transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			MessageItemData messageItemData = gameObject.GetComponent<MessageItemData>();
			this.DataClass.ItemList.Add(messageItemData);
			messageItemData.SetData(index, this.DataClass, itemParam);
			// A Reposition coroutine starts for every created row, so loading n rows queues n
			// repositions.
			this.DataClass.StartCoroutine(this.Reposition());
		}

		private IEnumerator Reposition()
		{
			// Waits one frame so that new children are in place and objects passed to Destroy are
			// actually removed before the grid lays out.
			yield return null;
			this.DataClass.ItemParent.Reposition();
			UIPanel panel = this.DataClass.mItemList.GetComponent<UIPanel>();
			if (panel != null)
			{
				panel.clipOffset = Vector2.zero;
				// Resets scrolling to the top with a fixed 405x540 clip region and a fixed list
				// position.
				panel.baseClipRegion = new Vector4(0f, 0f, 405f, 540f);
			}
			this.DataClass.mItemList.transform.localPosition = new Vector3(-284f, -50f, 0f);
		}

		private void DeleteOrCuiButton(object param)
		{
			if (this.DataClass != (CustomerServicePanelData)param)
			{
				return;
			}
			// Only the currently selected item with status 2 sends a delete request. Any other
			// status shows the tip also used as the pending-reply text.
			if (this.DataClass.mNowStatus == 2)
			{
				string url = config.gmActIssueDelUrl + "?id={0}";
				this.DataClass.StartCoroutine(this.LoadItemData(url));
				return;
			}
			Global.Alert(Global.GetTip("C_S_P_L_10709"), false, new object[0]);
		}

		private IEnumerator LoadItemData(string url)
		{
			// mNowId is the selected item's id, held on the view. It is read when the coroutine
			// starts.
			string requestUrl = string.Format(url, this.DataClass.mNowId);
			using (WWW www = new WWW(requestUrl))
			{
				yield return www;
				if (WWWExt.HasNoError(www))
				{
					this.DeleteItem(www.text.Trim());
				}
				else
				{
					LoggerHelper.Error(www.error, null, false);
				}
			}
		}

		private void DeleteItem(string result)
		{
			LoggerHelper.Debug(JsonMapper.ToObject(result)["msg"].ToString(), null, false);
			// Removes the first row whose mId matches mNowId. The break right after Remove is
			// needed, because changing the list would make the enumerator throw on its next step.
			foreach (MessageItemData current in this.DataClass.ItemList)
			{
				if (this.DataClass.mNowId == current.mId)
				{
					UnityEngine.Object.Destroy(current.gameObject);
					this.DataClass.ItemList.Remove(current);
					// After a deletion, the first remaining row is selected. When the list becomes
					// empty, nothing is selected.
					if (this.DataClass.ItemList.Count > 0)
					{
						this.DataClass.ItemList[0].SeletItem();
					}
					this.DataClass.StartCoroutine(this.Reposition());
					break;
				}
			}
		}

		private string GetTimeStamp(bool flag = false)
		{
			// Time since the Unix epoch in UTC. Convert.ToInt64 rounds rather than truncating, so
			// 1000.6 seconds yields "1001".
			TimeSpan timeSpan = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
			string result = string.Empty;
			if (flag)
			{
				// flag true gives seconds and false gives milliseconds. Start and SendEmail_Click
				// both use seconds.
				result = Convert.ToInt64(timeSpan.TotalSeconds).ToString();
			}
			else
			{
				result = Convert.ToInt64(timeSpan.TotalMilliseconds).ToString();
			}
			return result;
		}

		private string GetMD5(string source)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Hashes the UTF-8 bytes of source.
			byte[] bytes = new UTF8Encoding().GetBytes(source);
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			byte[] array = md5.ComputeHash(bytes);
			md5.Clear();
			for (int i = 0; i < array.Length; i++)
			{
				// "X" prints uppercase hex without a leading zero, so the padding turns byte 0x0A
				// into "0A". The final ToLower makes it "0a", for 32 lowercase hex characters in
				// all.
				stringBuilder.Append(array[i].ToString("X").PadLeft(2, '0'));
			}
			return stringBuilder.ToString().ToLower();
		}

		/// <summary>
		/// The view instance bound in Awake. Every handler uses it both as an identity check and as
		/// the source of its widgets.
		/// </summary>
		public CustomerServicePanelData DataClass;

		/// <summary>
		/// Selected tab index, starting at 0. It indexes button_Bg and button_Name, and 0 means the
		/// question panel.
		/// </summary>
		private int mShowType;

		/// <summary>
		/// Last submitted title and content, used to reject repeats and to fill rows built by
		/// CreateItem.
		/// </summary>
		private string mNowTitle;

		private string mNowContent;

		/// <summary>
		/// Issue category from 1 to 4, chosen through SeleteType and sent as issue_type.
		/// </summary>
		private int mType;

		/// <summary>
		/// Seconds timestamp as a string, refreshed in Start and on each submit.
		/// </summary>
		private string time;

		private string serverid;

		/// <summary>
		/// Device ID from the SDK, sent as user_id.
		/// </summary>
		private string account;

		private string nickname;

		private string key;

		private string action;

		private string sign;

		/// <summary>
		/// Channel from the SDK, sent as the zone parameter.
		/// </summary>
		private string plat_id;
	}
}
