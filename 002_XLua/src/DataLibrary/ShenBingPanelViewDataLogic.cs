/*
 * Client model for the god weapon panel: it sends unlock, strengthen and refine requests to the
 * "GodWeapon" Lua module under codes 101 to 103 and decodes the server replies. It keeps the
 * weapon list sorted with locked weapons first and pushes changes to the view through MsgDispatch.
 * OnGodWeaponResult must run before any unlock, strengthen or refine result, because those replace
 * entries in the list it sets. Per-weapon auto-buy flags live in two dictionaries. Each send
 * method reads its flag by indexer, so the id needs an entry first, from GetBuyAutoDic or
 * SetBuyAutoDic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GodWeapon;
using MessageLibrary;
using AllaNor;

namespace DataLibrary
{
	public class ShenBingPanelViewDataLogic : ModelBase
	{
		public ShenBingPanelViewDataLogic()
		{
			luaName = "GodWeapon";
			this.LockAutoDic = new Dictionary<int, bool>();
			this.RefineAutoDic = new Dictionary<int, bool>();
			this.ShenBingRefreshIsOver = true;
		}

		public bool GetShenBingRefreshIsOver
		{
			get
			{
				return this.ShenBingRefreshIsOver;
			}
			set
			{
				this.ShenBingRefreshIsOver = value;
			}
		}

		public void InitReset()
		{
			// Code 100 with an empty body.
			Global.mInterClient.LuaMsg(this.luaName, 100, "");
		}

		public void SendUnLockMsg(int id, int args)
		{
			c_s_godWeapon_unlock send_data_msg_stru = new c_s_godWeapon_unlock();
			send_data_msg_stru.id = id;
			// Throws KeyNotFoundException if the id was never added to LockAutoDic.
			send_data_msg_stru.autoBuy = this.LockAutoDic[id];
			UnockItem item = new UnockItem();
			// The request carries exactly one item, of the passed type ID, with a count of 1.
			item.itemId = args;
			item.itemNum = 1;
			send_data_msg_stru.itemList.Add(item);
			Global.SendLuaMsg<c_s_godWeapon_unlock>(luaName, 101, send_data_msg_stru);
		}

		public void SendLevelMsg(int id)
		{
			c_s_godWeapon_strengthen send_data_msg_stru = new c_s_godWeapon_strengthen();
			send_data_msg_stru.id = id;
			// Strengthening reuses the unlock dictionary's flag, not the refine one.
			send_data_msg_stru.autoBuy = this.LockAutoDic[id];
			Global.SendLuaMsg<c_s_godWeapon_strengthen>(luaName, 102, send_data_msg_stru);
		}

		public void SendRefineMsg(int id, int refineIndex)
		{
			c_s_godWeapon_refine send_data_msg_stru = new c_s_godWeapon_refine();
			send_data_msg_stru.id = id;
			send_data_msg_stru.refineIndex = refineIndex;
			send_data_msg_stru.autoBuy = this.RefineAutoDic[id];
			Global.SendLuaMsg<c_s_godWeapon_refine>(luaName, 103, send_data_msg_stru);
		}

		public void OnGodWeaponResult(Stream stream)
		{
			LoggerHelper.Debug("神兵==刷新数据返回", null);
			s_c_godWeapon_base_data infos = Global.ProtoDeserialize<s_c_godWeapon_base_data>(stream);
			// List.Sort is unstable, so weapons with the same lock state may change relative order
			// between refreshes.
			infos.list.Sort(new Comparison<GodWeaponInfo>(this.Compete));
			this.weaponInfos = infos.list;
			for (int i = 0; i < infos.list.Count; i++)
			{
				GodWeaponInfo info = infos.list[i];
				// Each weapon goes to the view as its own ShenBingSetItem message, and
				// ShenBingInitView follows once after all of them.
				MsgDispatch.SendMsg(ShenBingPanelView.EnumTypeName.ShenBingSetItem, info, true);
			}
			MsgDispatch.SendMsg(ShenBingPanelView.EnumTypeName.ShenBingInitView, null, true);
		}

		public void GodWeaponUnLockResult(Stream stream)
		{
			s_c_godWeapon_unlock info = Global.ProtoDeserialize<s_c_godWeapon_unlock>(stream);
			// The view tells results apart by type: unlock 1, refine 2, strengthen 3.
			this.UpNewInfoResult(info.newInfo, 1);
		}

		public void GodWeaponLevelResult(Stream stream)
		{
			s_c_godWeapon_strengthen info = Global.ProtoDeserialize<s_c_godWeapon_strengthen>(stream);
			this.UpNewInfoResult(info.newInfo, 3);
		}

		public void GodWeaponRefineResult(Stream stream)
		{
			s_c_godWeapon_refine info = Global.ProtoDeserialize<s_c_godWeapon_refine>(stream);
			this.UpNewInfoResult(info.newInfo, 2);
		}

		private void UpNewInfoResult(GodWeaponInfo info, int type)
		{
			for (int i = 0; i < this.weaponInfos.Count; i++)
			{
				// Every entry with a matching id is replaced. If none matches, the list keeps its
				// old contents but the view is still notified.
				if (info.id == this.weaponInfos[i].id)
				{
					this.weaponInfos[i] = info;
				}
			}
			this.weaponInfos.Sort(new Comparison<GodWeaponInfo>(this.Compete));
			Dictionary<int, object> data = new Dictionary<int, object>();
			// Payload keys: 0 holds the result type and 1 holds the updated weapon.
			data.Add(0, type);
			data.Add(1, info);
			MsgDispatch.SendMsg(ShenBingPanelView.EnumTypeName.ShenBingUpNatureView, data, true);
		}

		public List<GodWeaponInfo> GetGodWeaponInfos()
		{
			return this.weaponInfos;
		}

		public bool GetBuyAutoDic(int id, bool isRefineBool = false)
		{
			Dictionary<int, bool> dic = isRefineBool ? this.RefineAutoDic : this.LockAutoDic;
			if (!dic.ContainsKey(id))
			{
				// A missing id is stored as false, so later indexer reads in the send methods
				// succeed.
				dic[id] = false;
			}
			return dic[id];
		}

		public void SetBuyAutoDic(int id, bool isRefineBool)
		{
			Dictionary<int, bool> dic = isRefineBool ? this.RefineAutoDic : this.LockAutoDic;
			if (dic.ContainsKey(id))
			{
				// Toggles an existing flag. An absent id is first stored as false, so it takes two
				// calls to go from absent to true.
				dic[id] = !dic[id];
			}
			else
			{
				dic[id] = false;
			}
		}

		/// <summary>
		/// Locked weapons sort ahead of unlocked ones. It returns -1 when only left is locked, 1
		/// when only right is locked, and 0 otherwise.
		/// </summary>
		public int Compete(GodWeaponInfo left, GodWeaponInfo right)
		{
			bool leftLock = left.lockState;
			bool rightLock = right.lockState;
			if (leftLock && !rightLock)
				return -1;
			if (leftLock && rightLock)
				return 0;
			if (!leftLock && rightLock)
				return 1;
			return 0;
		}

		private readonly string luaName;

		public static string FinishRefineAnim = "ShenBingPanelViewDataLogic_FinishRefineAnim";

		private List<GodWeaponInfo> weaponInfos;

		private Dictionary<int, bool> LockAutoDic;

		private Dictionary<int, bool> RefineAutoDic;

		/// <summary>
		/// Starts true in the constructor and is read and written only through
		/// GetShenBingRefreshIsOver.
		/// </summary>
		private bool ShenBingRefreshIsOver;

		public refineItemView refineItem;
	}
}
