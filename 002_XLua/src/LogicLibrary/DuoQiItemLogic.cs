/*
 * Fills one player slot view from messages sent through MsgDispatch. Awake binds the first
 * DuoQiItemData it receives, and other handlers act only when "this" is that view. SetData stores
 * the side type and lays out the slot: type 0 keeps the prefab layout, and any other type mirrors
 * it. GetServerData then sets the portrait sprite from the player's job and shows the shortened
 * name in place of the title. Because mType defaults to 0, calling GetServerData before SetData
 * picks the "_b" sprite variant.
 */
using UnityEngine;
using AllaNor;
using LogicLibrary;
using System.Collections.Generic;

namespace LogicLibrary
{
	internal class DuoQiItemLogic
	{
		private DuoQiItemData DataClass;
		/// <summary>
		/// Maps a job value to a base sprite name; jobs outside 100 to 103 leave the current sprite
		/// unchanged.
		/// </summary>
		private Dictionary<int, string> headDic = new Dictionary<int, string>()
		{
			{100,"tx2"},
			{101,"tx1"},
			{102,"tx3"},
			{103,"tx4"},
		};

		public DuoQiItemLogic()
		{
			MsgDispatch.AddListener("DuoQiItemData_Awake", Awake);
			MsgDispatch.AddListener("DuoQiItemData_OnDestroy", OnDestroy);
			MsgDispatch.AddListener("DuoQiItemData_GetServerData", GetServerData);
			MsgDispatch.AddListener("DuoQiItemData_SetData", SetData);
		}
		private void Awake(object param)
		{
			if (DataClass == null)
			{
				DataClass = (DuoQiItemData)param;
			}

			if (DataClass != (DuoQiItemData)param)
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
			if (DataClass != (DuoQiItemData)param)
			{
				return;
			}
			MsgDispatch.RemoveListener("DuoQiItemData_Awake", Awake);
			MsgDispatch.RemoveListener("DuoQiItemData_OnDestroy", OnDestroy);
			MsgDispatch.RemoveListener("DuoQiItemData_GetServerData", GetServerData);
			MsgDispatch.RemoveListener("DuoQiItemData_SetData", SetData);
		}
		public void GetServerData(object param)
		{
			var _msg = (Dictionary<string, object>)param;
			if (DataClass != (DuoQiItemData)_msg["this"])
			{
				return;
			}
			GrabFlagWar.sSignUpPlayerInfo PlayerInfo = (GrabFlagWar.sSignUpPlayerInfo)_msg["PlayerInfo"];
			// A null player leaves the slot showing its title.
			if (PlayerInfo == null)
			{
				return;
			}
			mjob = PlayerInfo.nJob;
			if (headDic.ContainsKey(mjob))
			{
				// For side 0, job 100 gives "tx2_b"; for the other side, it gives "tx2".
				if (mType == 0)
				{
					DataClass.mTouXiang.spriteName = headDic[mjob] + "_b";
				}
				else
				{
					DataClass.mTouXiang.spriteName = headDic[mjob];
				}
			}
			// Runs even when the job has no mapping, resizing whatever sprite is already set.
			DataClass.mTouXiang.MakePixelPerfect();
			GameObjectExpand.AFHide(DataClass.mTitle.gameObject);
			GameObjectExpand.AFShow(DataClass.mName.gameObject);
			DataClass.mName.text = StringHelper.GetShortName(PlayerInfo.strName);
		}
		int mjob;
		DuoQiPanelData mTarget;
		int mType;
		public void SetData(object param)
		{
			var _msg = (Dictionary<string, object>)param;
			if (DataClass != (DuoQiItemData)_msg["this"])
			{
				return;
			}
			DuoQiPanelData _target = (DuoQiPanelData)_msg["target"];
			int _type = (int)_msg["type"];

			mTarget = _target;
			mType = _type;
			// Side 0 changes only the pivot and texture; other sides move the title and name to x
			// = -480 and the portrait to x = -247, keeping y and z, and rotate the portrait 180
			// degrees about Y to face the other way.
			if (_type == 0)
			{

				DataClass.mTouXiang.pivot = UIWidget.Pivot.Left;
				DataClass.Bg.mainTexture = DataClass.mHong_bg;
			}
			else
			{

				DataClass.mTouXiang.pivot = UIWidget.Pivot.Right;
				DataClass.Bg.mainTexture = DataClass.mLan_bg;
				DataClass.mTitle.transform.localPosition = new Vector3(-480, DataClass.mTitle.transform.localPosition.y, DataClass.mTitle.transform.localPosition.z);
				DataClass.mTouXiang.transform.localPosition = new Vector3(-247, DataClass.mTouXiang.transform.localPosition.y, DataClass.mTouXiang.transform.localPosition.z);
				DataClass.mTouXiang.transform.localRotation = UnityEngine.Quaternion.Euler(0, 180, 0);
				DataClass.mName.transform.localPosition = new Vector3(-480, DataClass.mName.transform.localPosition.y, DataClass.mName.transform.localPosition.z);
			}
		}
	}
}
