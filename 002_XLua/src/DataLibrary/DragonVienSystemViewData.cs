/*
 * Holds the client state and message plumbing for the dragon bead screens. Send_ methods build
 * requests and post them on the "DragonPulse" or "shop" channel with a numeric command code.
 * Result_ methods deserialize server replies and rebroadcast them through MsgDispatch under the
 * string keys declared as constants here, so views listen for those keys rather than reading the
 * stream. GetMaxLv lazily builds and then reuses a per-group maximum-level table from JsonDB. The
 * static isCanFind flag lets only one find request go out until some code sets it back to true.
 */
using InterMsg;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AllaNor;

namespace DataLibrary
{
	public class DragonVienSystemViewData : ModelBase
	{
		/// <summary>
		/// Same channel string the send methods pass as a literal; keep the two in step.
		/// </summary>
		public const string ProtoName = "DragonPulse";

		public const string ProtoName_Shop = "shop";

		public List<InterItem> bagList = new List<InterItem>();

		/// <summary>
		/// Keys under which Result_ methods broadcast decoded replies through MsgDispatch;
		/// listeners must use the identical string.
		/// </summary>
		public const string Dragon_Power = "Dragon_Power";

		public const string Dragon_Find = "Dragon_Find";

		public const string Dragon_DragEnd = "Dragon_DragEnd";

		public const string Dragon_EquipBead = "Dragon_EquipBead";

		public const string Dragon_OneKeyResolve = "Dragon_OneKeyResolve";

		public const string Dragon_ShopInfo = "Dragon_ShopInfo";

		public const string Dragon_BuyInfo = "Dragon_BuyInfo";

		public const string Dragon_CloseGetAward = "Dragon_CloseGetAward";

		public const string Dragon_ResolveSucc = "Dragon_ResolveSucc";

		public static int btnType;

		public static bool isCanFind;

		public Transform mDragPanel;

		public DragonHoleCfgDB holeDB;

		public DragonPulseCfgDB miscDB;

		public Dictionary<int, int> maxTypeNumDic;

		private Dictionary<int, int> maxLvDic;

		/// <summary>
		/// Returns the highest level for a bead group, or 0 if the group has no final-level entry.
		/// The first call scans every DragonBallCfgDB entry and keeps only those with _nextid == 0,
		/// the end of an upgrade chain. Each config key splits into group (key / 1000) and level
		/// (key - group * 1000): key 12015 gives group 12, level 15. Only the first final entry
		/// seen per group is kept. The table is built once and never rebuilt, so config reloaded
		/// after the first call is not reflected.
		/// </summary>
		public int GetMaxLv(int mkey)
		{
			if (maxLvDic == null)
			{
				maxLvDic = new Dictionary<int, int>();
				foreach (KeyValuePair<int, DragonBallCfgDB> dragonBallCfgDB in JsonDB.DragonBallCfgDBDict)
				{
					if (dragonBallCfgDB.Value._nextid == 0)
					{
						int num = dragonBallCfgDB.Key / 1000;
						int value = dragonBallCfgDB.Key - num * 1000;
						if (!maxLvDic.ContainsKey(num))
						{
							maxLvDic.Add(num, value);
						}
					}
				}
			}
			int result = 0;
			if (maxLvDic.ContainsKey(mkey))
			{
				result = maxLvDic[mkey];
			}
			return result;
		}

		public void Send_GetPowerInfo()
		{
			Global.mInterClient.LuaMsg("DragonPulse", 100, "");
		}

		/// <summary>
		/// Breaking up (nType 4) with no qualities selected alerts and sends nothing.
		/// </summary>
		public void Send_HandleBead(int nType, List<int> qualityList, int nTargetPos)
		{
			if (qualityList.Count == 0 && nType == 4)
			{
				Global.Alert(Global.GetTip("N_C_R_TIP"), false);
				return;
			}
			int num = 0;
			bool flag = false;
			DragonPulse.C_S_Mosaic c_S_Mosaic = new DragonPulse.C_S_Mosaic();
			c_S_Mosaic.nType = nType;
			if (qualityList.Count > 0)
			{
				Dictionary<int, InterItem> dragonBeadDic = InterItemDef.GetDragonBeadDic();
				// For each selected quality, counts beads of that quality at level 1 or below; the
				// count is summed over all qualities.
				for (int i = 0; i < qualityList.Count; i++)
				{
					c_S_Mosaic.nDecomType.Add(qualityList[i]);
					Dictionary<int, InterItem>.ValueCollection values = dragonBeadDic.Values;
					foreach (InterItem item in values)
					{
						if (item._DB._quality == qualityList[i] && item.mLevel <= 1)
						{
							num++;
						}
						if (!flag)
						{
							flag = (qualityList[i] >= 4);
						}
					}
				}
			}
			// Only break-up requests are blocked when no bead matches; other types are sent even
			// with a zero count.
			if (num == 0 && nType == 4)
			{
				Global.Alert(Global.GetTip("N_C_R_TIP"), false);
			}
			else
			{
				Global.SendLuaMsg("DragonPulse", 200, c_S_Mosaic);
			}
		}

		/// <summary>
		/// Single-bead overload: moves or acts on one bead from nStarPos to nTargetPos with no
		/// local checks.
		/// </summary>
		public void Send_HandleBead(int nType, int nStarPos, int nTargetPos)
		{
			DragonPulse.C_S_Mosaic c_S_Mosaic = new DragonPulse.C_S_Mosaic();
			c_S_Mosaic.nType = nType;
			c_S_Mosaic.nTargetPos = nTargetPos;
			c_S_Mosaic.nStarPos = nStarPos;
			Global.SendLuaMsg("DragonPulse", 200, c_S_Mosaic);
		}

		public void Send_FindDragon(int nType)
		{
			// Drops the call while a find is already pending; the flag is cleared before sending
			// so repeated clicks send once.
			if (!isCanFind)
			{
				return;
			}
			isCanFind = false;
			DragonPulse.C_S_FindDragon c_S_FindDragon = new DragonPulse.C_S_FindDragon();
			c_S_FindDragon.nType = nType;
			Global.SendLuaMsg("DragonPulse", 300, c_S_FindDragon);
		}

		public void Send_ShopOpenPanel(int shopType)
		{
			shopsystem.C2S_ReqBuyItem c2S_ReqBuyItem = new shopsystem.C2S_ReqBuyItem();
			c2S_ReqBuyItem.nshopid = shopType;
			Global.SendLuaMsg("shop", 100, c2S_ReqBuyItem);
		}

		public void Result_Decompose(Stream stream)
		{
			DragonPulse.S_C_Decompose data = Global.ProtoDeserialize<DragonPulse.S_C_Decompose>(stream);
			MsgDispatch.SendMsg("Dragon_ResolveSucc", data);
		}

		public void Result_ShopOpenInfo(Stream stream)
		{
			shopsystem.shopitem data = Global.ProtoDeserialize<shopsystem.shopitem>(stream);
			MsgDispatch.SendMsg("Dragon_ShopInfo", data);
		}

		public void Result_BuyInfo(Stream stream)
		{
			shopsystem.shopitem data = Global.ProtoDeserialize<shopsystem.shopitem>(stream);
			MsgDispatch.SendMsg("Dragon_BuyInfo", data);
		}

		public void Result_FindDragon(Stream stream)
		{
			DragonPulse.S_C_RetFindDragon data = Global.ProtoDeserialize<DragonPulse.S_C_RetFindDragon>(stream);
			MsgDispatch.SendMsg("Dragon_Find", data);
		}

		public void Result_PowerInfo(Stream stream)
		{
			DragonPulse.S_C_Dragon_data s_C_Dragon_data = Global.ProtoDeserialize<DragonPulse.S_C_Dragon_data>(stream);
			// Only data for the player's own character is dispatched; a reply whose nUiId differs
			// is dropped.
			if (s_C_Dragon_data.nUiId == (long)Global.mInterClient.mMainCharacter.mID)
			{
				MsgDispatch.SendMsg("Dragon_Power", s_C_Dragon_data);
			}
		}

		/// <summary>
		/// nType of a bead request (Send_HandleBead): the bead tooltip sends 1 for its up button,
		/// 3 to take a bead down and 4 to break it up, and the lair item sends these names for the
		/// same buttons.
		/// </summary>
		public enum EnumHandleBead
		{
			装备 = 1,
			拆除 = 3,
			分解 = 4
		}

		/// <summary>
		/// btnType of the tab shown: beads are dragged only on the lair tab, 131602.
		/// </summary>
		public enum BtnType
		{
			JianPan = 131602
		}
	}
}
