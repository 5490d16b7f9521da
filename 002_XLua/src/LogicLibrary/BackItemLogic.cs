/*
 * Drives one recovery item view through string-keyed MsgDispatch messages: the constructor
 * subscribes seven handlers, Awake binds the first BackItemData it receives, and every other
 * handler ignores messages whose sender is not that bound instance. SetData must run before JinBi,
 * zhuanShi or Button_Click, because they build their request index as id * 10 plus an option code
 * of 1, 2 or 3. That index is sent through Global.mInterClient.LuaMsg with "activitywindow" and
 * 200. JinBi and zhuanShi open a shared background panel, fill reward icons through SetShowItem
 * and CreateRewardItem, and rebind OK_Btn. Confirming destroys the item and sends
 * ZHAOHUI_REPOSITION, and OnDestroy unsubscribes all seven handlers.
 */
using UnityEngine;
using AllaNor;
using LogicLibrary;
using System.Collections.Generic;

namespace LogicLibrary
{
	internal class BackItemLogic
	{
		/// <summary>
		/// Bound view, set once by Awake and compared by reference in every handler, because the
		/// dispatcher delivers each message to every live logic object.
		/// </summary>
		private BackItemData DataClass;
		/// <summary>
		/// Row id taken from SetData; it stays 0 until SetData runs, so earlier requests would use
		/// indexes 2 or 3.
		/// </summary>
		private int id;

		public BackItemLogic()
		{
			MsgDispatch.AddListener("BackItemData_Awake", Awake);
			MsgDispatch.AddListener("BackItemData_OnDestroy", OnDestroy);
			MsgDispatch.AddListener("BackItemData_Colse", Colse);
			MsgDispatch.AddListener("BackItemData_SetData", SetData);
			MsgDispatch.AddListener("BackItemData_Button_Click", Button_Click);
			MsgDispatch.AddListener("BackItemData_ZhuanShi", zhuanShi);
			MsgDispatch.AddListener("BackItemData_JinBi", JinBi);
		}
		private void JinBi(object param)
		{
			var _msg = (Dictionary<string, object>)param;
			// Only the instance named in "this" may react, so one message does not rebuild every
			// item.
			if (DataClass != (BackItemData)_msg["this"])
			{
				return;
			}
			string _jinbi = (string)_msg["msg"];
			var _findData = (Activitywindow.FindBackData)_msg["findData"];

			var _pubBgPrefabParam = PubBgPrefabView.BuildPubBgPrefabParam(
				Global.GetTip("T_Z_H_I_3")
				, DataClass.gameObject.transform
				, Close
				, PubBgPrefabType.BgType1
				, 518
				, 378);
			_pubBgPrefabParam.ShowBgShield = true;
			MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, _pubBgPrefabParam, true);



			DataClass.jinB.text = Global.GetTip("B_I_L_10968", _jinbi); ;
			_ = (JsonDB.ActivitywindowDBDict[id])._perc_70_resource;
			var _data = JsonDB.Get_ActivitywindowDB(id);
			// With isTen false, the seven-count lists are used when nFlag is 1; otherwise the
			// _front_perc_70_resource value is parsed.
			SetShowItem(_data._front_perc_70_resource, _findData, false);
			UIEventListener.Get(DataClass.OK_Btn.gameObject).onClick = (UnityEngine.GameObject go) =>
			{
				// Option code 2 for this choice; for example, id 5 sends "52".
				var _index = id * 10 + 2;
				Global.mInterClient.LuaMsg("activitywindow", 200, _index.ToString());
				GameObject.Destroy(DataClass.gameObject);
				MsgDispatch.SendMsg(LocalMsgType.ZHAOHUI_REPOSITION, null, true);
			};
		}
		private void zhuanShi(object param)
		{
			var _msg = (Dictionary<string, object>)param;
			if (DataClass != (BackItemData)_msg["this"])
			{
				return;
			}
			string _zhuan = (string)_msg["msg"];
			var _findData = (Activitywindow.FindBackData)_msg["findData"];
			var _pubBgPrefabParam = PubBgPrefabView.BuildPubBgPrefabParam(
				Global.GetTip("T_Z_H_I_4")
				, DataClass.gameObject.transform
				, Close
				, PubBgPrefabType.BgType1
				, 518
				, 378);
			_pubBgPrefabParam.ShowBgShield = true;
			MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, _pubBgPrefabParam, true);

			DataClass.jinB.text = Global.GetTip("B_I_L_10970", _zhuan);
			_ = (JsonDB.ActivitywindowDBDict[id])._perc_100_resource;
			var _data = JsonDB.Get_ActivitywindowDB(id);
			SetShowItem(_data._front_perc_100_resource, _findData, true);
			UIEventListener.Get(DataClass.OK_Btn.gameObject).onClick = (UnityEngine.GameObject go) =>
			{
				// Option code 3 for this choice; for example, id 5 sends "53".
				var _index = id * 10 + 3;
				Global.mInterClient.LuaMsg("activitywindow", 200, _index.ToString());
				GameObject.Destroy(DataClass.gameObject);
				MsgDispatch.SendMsg(LocalMsgType.ZHAOHUI_REPOSITION, null, true);
			};
		}
		private void Close()
		{
			GameObject.Destroy(DataClass.gameObject);
		}
		/// <summary>
		/// 获取LUA控制器传过来的游戏物体
		/// </summary>
		/// <param name="param"></param>
		private void Awake(object param)
		{
			// The first Awake binds the view, and later Awake calls from other views leave the
			// binding unchanged.
			if (DataClass == null)
			{
				DataClass = (BackItemData)param;
			}

			if (DataClass != (BackItemData)param)
			{
				return;
			}
		}

		/// <summary>
		/// 移除所有事件监听
		/// </summary>
		/// <param name="param"></param>
		private void OnDestroy(object param)
		{
			// Only the bound view's destruction unsubscribes, so other items being destroyed leave
			// this object listening.
			if (DataClass != (BackItemData)param)
			{
				return;
			}
			MsgDispatch.RemoveListener("BackItemData_Awake", Awake);
			MsgDispatch.RemoveListener("BackItemData_OnDestroy", OnDestroy);
			MsgDispatch.RemoveListener("BackItemData_Colse", Colse);
			MsgDispatch.RemoveListener("BackItemData_SetData", SetData);
			MsgDispatch.RemoveListener("BackItemData_Button_Click", Button_Click);
			MsgDispatch.RemoveListener("BackItemData_ZhuanShi", zhuanShi);
			MsgDispatch.RemoveListener("BackItemData_JinBi", JinBi);
		}


		public void Colse(object param)
		{
			if (DataClass != (BackItemData)param)
			{
				return;
			}
			GameObject.Destroy(DataClass.gameObject);
		}

		public void SetData(object param)
		{
			var _msg = (Dictionary<string, object>)param;
			if (DataClass != (BackItemData)_msg["this"])
			{
				return;
			}
			//获取数据
			var jsonData = (Dictionary<string, object>)_msg["jsonData"];
			var _getBackTime = (int)_msg["getBackTime"];
			// A non-numeric "id" falls back to 0 through the default argument.
			id = AFUtil.ParseInt(jsonData["id"].ToString(), 0);
		}

		public void Button_Click(object param)
		{
			var _msg = (Dictionary<string, object>)param;
			if (DataClass != (BackItemData)_msg["this"])
			{
				return;
			}
			string _num = (string)_msg["num"];
			// For id 7, "0" sends "71", "1" sends "72" and "2" sends "73"; any other value sends
			// nothing, but the item is still destroyed and repositioned.
			var _index = id * 10;
			switch (_num)
			{
				case "0":
					Global.mInterClient.LuaMsg("activitywindow", 200, (_index + 1).ToString());
					break;
				case "1":
					Global.mInterClient.LuaMsg("activitywindow", 200, (_index + 2).ToString());
					break;
				case "2":
					Global.mInterClient.LuaMsg("activitywindow", 200, (_index + 3).ToString());
					break;
				default:
					break;
			}
			GameObject.Destroy(DataClass.gameObject);
			MsgDispatch.SendMsg(LocalMsgType.ZHAOHUI_REPOSITION, null, true);
		}
		/// <summary>
		/// The id parameter hides the field; it is the reward resource value passed by the caller.
		/// </summary>
		private void SetShowItem(int id, Activitywindow.FindBackData findData, bool isTen)
		{
			// When nFlag is 1, server lists pair item ids with counts by index, and ids beyond the
			// length of the count list are skipped.
			if (findData.nFlag == 1)
			{
				if (isTen)
				{
					for (int i = 0; i < findData.nItemId_ten.Count; i++)
					{
						if (findData.nCount_ten.Count > i)
						{
							CreateRewardItem(findData.nItemId_ten[i], (int)findData.nCount_ten[i], i);
						}
					}
					return;
				}
				for (int i = 0; i < findData.nItemId_seven.Count; i++)
				{
					if (findData.nCount_seven.Count > i)
					{
						CreateRewardItem(findData.nItemId_seven[i], (int)findData.nCount_seven[i], i);
					}
				}
				return;
			}

			// Otherwise the rewards come from Global.ParseAwardMsg on the resource value, and each
			// entry gets a slot numbered by its position.
			List<CommonAwardInfo> mlist = Global.ParseAwardMsg(id);
			for (int i = 0; i < mlist.Count; i++)
			{
				CreateRewardItem(mlist[i].typeId, mlist[i].num, i);
			}

		}
		private void CreateRewardItem(int typeID, int number, int index)
		{
			var item = new InterMsg.InterItem()
			{
				mTypeID = typeID
			};
			var param = new UtilItemParam();
			param.mParent = DataClass.iconGird.transform;
			param.mLocalPos = new UnityEngine.Vector3(0, 0);
			param.mTypeID = typeID;
			param.ShowTag = false;
			// Counts of 0 or 1 leave mZipNum at its default, so only stacks above one set a
			// number.
			if (number > 1)
			{
				param.mZipNum = number;
			}
			Global.uiMsgReceive.CreatPubItem(param);

		}
	}
}
