/*
 * Handles a guild shop's server messages and outgoing requests. Each of the four stream handlers
 * deserializes one protobuf message type and rebroadcasts it through MsgDispatch under its own
 * event name, returning without action on a null stream. SendMsg builds requests keyed by msgId
 * and forwards them under systemName. The remaining methods read config rows through JsonDB:
 * GetNextRefreshTime picks a refresh time from a '|'-separated list of h:m:s entries, and
 * GetSettingChanJiuCost picks a cost by multiplier.
 */
using System;
using AllaNor;

namespace LogicLibrary
{
	public class BangPaiShopPanelLogic : ModelBase
	{
		public const string systemName = "GuildWineShop";

		//		界面数据
		public void GuildShopPanel(System.IO.Stream cmd)
		{
			if (cmd == null)
			{
				return;
			}
			var data = Global.ProtoDeserialize<GuildWineShop.S_C_WineShopPanelInfo>(cmd);
			MsgDispatch.SendMsg("BpShop_RefreshPanelInfo", data);
		}

		//		更新商品数据
		public void UpdateGoodsData(System.IO.Stream cmd)
		{
			if (cmd == null)
			{
				return;
			}
			var data = Global.ProtoDeserialize<GuildWineShop.S_C_UpdateGoodsData>(cmd);
			MsgDispatch.SendMsg("BpShop_UpdateGoodsData", data);
		}

		//		购买成功
		public void BuySucc(System.IO.Stream cmd)
		{
			if (cmd == null)
			{
				return;
			}
			var data = Global.ProtoDeserialize<GuildWineShop.C_S_BuySucc>(cmd);
			MsgDispatch.SendMsg("BpShop_BuySuccessRefresh", data);
		}

		//		设置刷新倍数
		public void SetWineShopRefreshMult(System.IO.Stream cmd)
		{
			if (cmd == null)
			{
				return;
			}
			var data = Global.ProtoDeserialize<GuildWineShop.S_C_SetWineShopRefreshMult>(cmd);
			MsgDispatch.SendMsg("BpShop_RefreshChanJiuSelectState", data);
		}

		//		发送消息
		public void SendMsg(int msgId, object param1 = null, object param2 = null)
		{
			switch (msgId)
			{
				case 100:
				{
					// Ids 100 and 101 carry no data, so an empty string is passed as the payload.
					Global.SendLuaMsg(systemName, msgId, "");
					break;
				}
				case 101:
				{
					Global.SendLuaMsg(systemName, msgId, "");
					break;
				}
				case 102:
				{
					int itemId = 0;
					int count = 0;
					// Both parameters must parse as integers, or nothing is sent; for example,
					// param1 "12" with param2 "x" sends no buy request.
					if (param1 != null && int.TryParse(param1.ToString(), out itemId) && param2 != null && int.TryParse(param2.ToString(), out count))
					{
						var data = new GuildWineShop.C_S_Buy();
						data.nItemID = itemId;
						data.nNum = count;
						Global.SendLuaMsg(systemName, msgId, data);
					}
					break;
				}
				case 103:
				{
					int mult = 0;
					if (param1 != null && int.TryParse(param1.ToString(), out mult))
					{
						var data = new GuildWineShop.C_S_SetWineShopRefreshMult();
						data.nMult = mult;
						Global.SendLuaMsg(systemName, msgId, data);
					}
					break;
				}
			}
		}

		//		获取下一次刷新时间
		public string GetNextRefreshTime(int curHour = 0, int curMinute = 0, int curSecond = 0)
		{
			string nextTime = "";
			// Converts the time to seconds since midnight so it can be compared with config
			// entries; for example, 13:05:00 gives 47100.
			int curSeconds = curHour * 60 * 60 + curMinute * 60 + curSecond;
			GuildMiscDB db = GetGuildMiscDB(1);
			if (db != null)
			{
				string[] timeArray = db._wineShopRefrshTime.Split(new char[] { '|' });
				for (int i = 0; i < timeArray.Length; i++)
				{
					string[] parts = timeArray[i].Split(new char[] { ':' });
					int hour = 0;
					int minute = 0;
					int second = 0;
					// Entries with fewer than three parts or non-numeric parts are skipped.
					if (parts.Length >= 3 && int.TryParse(parts[0], out hour) && int.TryParse(parts[1], out minute) && int.TryParse(parts[2], out second))
					{
						int refreshSeconds = hour * 60 * 60 + minute * 60 + second;
						// Entries are scanned in list order and the first one at or after now
						// wins, so the result is the earliest upcoming time only if the list is
						// sorted ascending.
						if (curSeconds <= refreshSeconds)
						{
							nextTime = timeArray[i];
							break;
						}
					}
				}
				if (string.IsNullOrEmpty(nextTime))
				{
					// When every entry is already past, the first entry is used as the next-day
					// refresh; for example, "06:00:00|18:00:00" at 20:00:00 gives "06:00:00". When
					// db is null, the result stays "".
					nextTime = timeArray[0];
				}
			}
			return nextTime;
		}

		//		获取设置刷新倍数的消耗
		public string GetSettingChanJiuCost(int level = 0, int nMult = 1)
		{
			string cost = "0";
			GuildWineShopDB db = GetGuildWineShopDB(level);
			if (db != null)
			{
				string[] consumeArray = db._refreshWineShopConsume.Split(new char[] { '|' });
				if (nMult - 1 < consumeArray.Length)
				{
					// nMult is 1-based and picks one '|' entry, and the text after its first ';'
					// is returned; for example, "1;50|1;100" with nMult 2 gives "100".
					cost = consumeArray[nMult - 1].Split(new char[] { ';' })[1];
				}
			}
			return cost;
		}

		//		配表相关
		public guild_wine_shop_refreshDB Get_GuildWineShopItemData(int id = 0)
		{
			return JsonDB.Get_guild_wine_shop_refreshDB(id);
		}

		public GuildMiscDB GetGuildMiscDB(int key = 1)
		{
			return JsonDB.Get_GuildMiscDB(key);
		}

		public GuildWineShopDB GetGuildWineShopDB(int level = 0)
		{
			return JsonDB.Get_GuildWineShopDB(level);
		}
	}
}
