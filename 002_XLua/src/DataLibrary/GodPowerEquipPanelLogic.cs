/*
 * Keeps the client's god-power equipment state in step with the server and relays every update as
 * an event. UpdateEnterGameSendData stores the full enter-game message in godPowerEquipData, and
 * the strengthen, sub-system, energy, award-count and power-value handlers then patch that cached
 * copy before broadcasting their partial message, so they only update the cache once the full data
 * has arrived. Shop, panel, upgrade and boss replies are broadcast without being stored,
 * other-player data is kept in otherPlayerData, and two methods send boss-list and challenge
 * requests. Each method first defers to its static hook field when that is set.
 */
namespace DataLibrary
{
	using System;
  using System.IO;

	public class GodPowerEquipPanelLogic : ModelBase
	{
		/// <summary>
		/// Stays null until UpdateEnterGameSendData runs; each partial update handler checks for
		/// null and skips its merge in that case, though it still broadcasts.
		/// </summary>
		public GodPowerEquip.S_C_EnterGameSendData godPowerEquipData = null;
		/// <summary>
		/// 更新初始化数据
		/// </summary>
		public const string UPDATE_ENTERGAME_SENDDATA = "GodPowerEquipPanelLogic_EnterGameSendData";
        /// <summary>
        /// 更新神力勋章界面
        /// </summary>
        public const string UPDATE_GODPOWEREQUIPPANEL_DATA = "GodPowerEquipPanelLogic_UpdateGodPowerEquipPanelData";
        /// <summary>
        /// 更新强化数据
        /// </summary>
        public const string UPDATE_STRENGTHEN_DATA = "GodPowerEquipPanelLogic_UpdateStrengthenData";
        /// <summary>
        /// 更新升级奖励数据
        /// </summary>
        public const string UPDATE_UPGRADESUCC_DATA = "GodPowerEquipPanelLogic_UpdateUpgradeSuccData";
        /// <summary>
        /// 更新子系统数据
        /// </summary>
		public const string UPDATE_SUBSYSTEM_DATA = "GodPowerEquipPanelLogic_UpdateSubSystemData";
        /// <summary>
        /// 更新体力(神力点)数据
        /// </summary>
        public const string UPDATE_ENERGY_DATA = "GodPowerEquipPanelLogic_UpdateEnergyData";
        /// <summary>
        /// 更新积分奖励数据
        /// </summary>
		public const string UPDATE_AWARDSCOUNT_DATA = "GodPowerEquipPanelLogic_UpdateAwardsCountData";
        /// <summary>
        /// 更新神力值数据
        /// </summary>
		public const string UPDATE_POWERVALUE_DATA = "GodPowerEquipPanelLogic_UpdatePowerValueData";
        /// <summary>
        /// 更新神力商店数据
        /// </summary>
		public const string UPDATE_SHOPPANEL_DATA = "GodPowerEquipPanelLogic_UpdateShopPanelData";

        /// <summary>
        /// 更新其他玩家神力数据
        /// </summary>
		public const string UPDATE_OTHERPLAYER_GODPOWER_DATA = "GodPowerEquipPanelLogic_UpdateOtherPlayerGodPowerData";
		public const string CLICK_TYPE_ITEM = "GodPowerEquipPanelLogic_ClickTypeItem";

		public const string UPPANELCLICKLEFTITEM = "GodPowerEquipPanelLogic_UpPanelClickLeftItem";
        /// <summary>
        /// 点击神力兵商店标签按钮事件触发
        /// </summary>
        public const string CLICK_SHOPPNAL_TAGITEM_ITEM = "GodPowerEquipPanelLogic_ClickShopTagItem";
        /// <summary>
        /// 更新神力Boss数据
        /// </summary>
        public const string UPDATE_GODPOWERBOSSPANEL = "GodPowerEquipPanelLogic_UpdateGodPowerBossPanel";
		public const string SELECT_GODPOWERBOSSLAYER = "Select_GodPowerBossLayer";
		public const string SELECT_GODPOWERBOSSTYPE = "Select_GodPowerBossType";
		public const string SELECT_GODPOWERBOSSITEM = "Select_GodPowerBossItem";
		public const string UPDATE_GODPOWERBOSSLEFTPANEL = "GodPowerEquipPanelLogic_UpdateGodPowerBossLeftPanel";
		public const string SELECT_GODPOWERBOSSLEFTITEM = "GodPowerEquipPanelLogic_SelectGodPowerBossLeftItem";
		public const string GodPower_SelectTypeBtn = "GodPower_SelectTypeBtn";
		public const string GodPower_ComItemAddBtn = "GodPower_ComItemAddBtn";
		public const string GodPower_SelceCanUseComItem = "GodPower_SelceCanUseComItem";
	    public int lastSelectTargetBossId = 0;
		/// <summary>
		/// Replaced as a whole by each UpdateOtherPlayerGodPowerData call, and null until the first
		/// one.
		/// </summary>
		public GodPowerEquip.ResGodPowerData otherPlayerData = null;

		#region 更新数据
        /// <summary>
        /// 更新初始化数据
        /// </summary>
        public void UpdateEnterGameSendData(Stream cmd)
		{
			// When the hook is set, this C# body does not fill the cache, so the partial handlers
			// below only merge if the hook fills godPowerEquipData itself.
			if (null != __Hotfix0_UpdateEnterGameSendData)
            {
				__Hotfix0_UpdateEnterGameSendData(this,cmd);
				return;
			}
			// The whole cached object is replaced, so any merges made before this call are
			// discarded, and listeners get the same object that is now cached.
			godPowerEquipData = Global.ProtoDeserialize<GodPowerEquip.S_C_EnterGameSendData> (cmd);
			AllaNor.MsgDispatch.SendMsg (UPDATE_ENTERGAME_SENDDATA, godPowerEquipData, false);
		}
        /// <summary>
        /// 服务端发回的数据 更新神力勋章界面
        /// </summary>
        public void UpdateGodPowerPnaelData(Stream cmd)
        {
			if (null != __Hotfix0_UpdateGodPowerPnaelData) 
            {
				__Hotfix0_UpdateGodPowerPnaelData(this,cmd);
				return;
			}
			// Panel data goes straight to listeners, and nothing in it is merged into
			// godPowerEquipData.
			var data = Global.ProtoDeserialize<GodPowerEquip.S_C_GodPowerPanelData> (cmd);
			AllaNor.MsgDispatch.SendMsg (UPDATE_GODPOWEREQUIPPANEL_DATA, data, false);
		}
        /// <summary>
        /// 服务端发回的数据 更新强化数据
        /// </summary>
		public void UpdateStrengthenData(Stream cmd)
		{
			if (null != __Hotfix0_UpdateStrengthenData) 
            {
				__Hotfix0_UpdateStrengthenData(this,cmd);
				return;
			}
			var data = Global.ProtoDeserialize<GodPowerEquip.S_C_RefreshStrengthenData> (cmd);
			if (null != godPowerEquipData)
			{
				// Merges each incoming entry into the cache by the key pair nSystemId and nPos: a
				// match only has its level overwritten, and a miss is appended. Example: the cache
				// holds (system 1, pos 2, level 3); an update with (1, 2, level 4) and (1, 5,
				// level 1) changes the first to level 4 and adds (1, 5, level 1).
				for (int i = 0; i < data.Strengthenlist.Count; i++) 
				{
					var node = data.Strengthenlist[i];
					bool isFind = false;
					// The inner scan also covers entries appended earlier in this loop, so two
					// incoming entries with the same key end up as one cached entry holding the
					// later level.
					for (int j = 0; j < godPowerEquipData.Strengthenlist.Count; j++) 
					{
						if (godPowerEquipData.Strengthenlist[j].nSystemId == node.nSystemId &&
							godPowerEquipData.Strengthenlist[j].nPos == node.nPos) {
							// Only nLevel is copied onto the cached entry, and its other fields
							// stay as they were.
							godPowerEquipData.Strengthenlist[j].nLevel = node.nLevel;
							isFind = true;
							break;
						}
					}
					if (!isFind)
						godPowerEquipData.Strengthenlist.Add (data.Strengthenlist [i]);
				}
			}
			// Listeners receive only the changed entries, not the merged list.
			AllaNor.MsgDispatch.SendMsg (UPDATE_STRENGTHEN_DATA, data, false);
		}

        /// <summary>
        /// 服务端发回的数据 更新升级奖励数据
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateEquipUpGrageSucc(Stream cmd)
        {
            if (null != __Hotfix0_UpdateEquipUpGrageSucc)
            {
				__Hotfix0_UpdateEquipUpGrageSucc(this,cmd);
                return;
            }
            // The upgrade-success message is broadcast as decoded and is not cached.
            var data = Global.ProtoDeserialize<GodPowerEquip.S_C_EquipUpGrageSucc>(cmd);
            AllaNor.MsgDispatch.SendMsg(UPDATE_UPGRADESUCC_DATA, data, false);
        }

        /// <summary>
        /// 更新子系统数据
        /// </summary>
        /// <param name="cmd"></param>
        public void UpdateSubSystem(Stream cmd)
        {
            if (null != __Hotfix0_UpdateSubSystem)
            {
				__Hotfix0_UpdateSubSystem(this,cmd);
                return;
            }
            var data = Global.ProtoDeserialize<GodPowerEquip.S_C_RefreshSubSystem>(cmd);
            if (null != godPowerEquipData)
            {
                // Unlike the strengthen merge, the open-system list is replaced: it is cleared and
                // refilled from the message, so an empty incoming list leaves no systems open in
                // the cache.
                godPowerEquipData.nOpenSystem.Clear();
                for (int i = 0; i < data.nOpenSystem.Count; i++)
                {
                    godPowerEquipData.nOpenSystem.Add(data.nOpenSystem[i]);
                }
            }
            AllaNor.MsgDispatch.SendMsg(UPDATE_SUBSYSTEM_DATA, data, false);
        }

        /// <summary>
        /// 更新体力(神力点)数据
        /// </summary>
		public void UpdateEnergyData(Stream cmd)
		{
			if (null != __Hotfix0_UpdateEnergyData) 
            {
				__Hotfix0_UpdateEnergyData(this,cmd);
				return;
			}
			var data = Global.ProtoDeserialize<GodPowerEquip.S_C_RefreshEnergyData> (cmd);
			if (null != godPowerEquipData)
			{
				// Only these three fields are copied, and the rest of the cached data is left
				// untouched.
				godPowerEquipData.nEnergy = data.nEnergy;
				godPowerEquipData.nRemainBuyEnergyCnt = data.nRemainBuyEnergyCnt;
				godPowerEquipData.nBuyEnergyPrice = data.nBuyEnergyPrice;
			}
			AllaNor.MsgDispatch.SendMsg (UPDATE_ENERGY_DATA, data, false);
		}
        /// <summary>
        /// 更新神力勋章、金蛇斩佞、突破奖励积分数据
        /// </summary>
		public void UpdatePartInAwardsCount(Stream cmd)
		{
			if (null != __Hotfix0_UpdatePartInAwardsCount) 
            {
				__Hotfix0_UpdatePartInAwardsCount(this,cmd);
				return;
			}
			var data = Global.ProtoDeserialize<GodPowerEquip.S_C_RefreshPartInAwardsCount> (cmd);
			if (null != godPowerEquipData)
			{
				godPowerEquipData.nPartInAwardsCnt = data.nPartInAwardsCnt;
			}
			AllaNor.MsgDispatch.SendMsg (UPDATE_AWARDSCOUNT_DATA, data, false);
		}
        /// <summary>
        /// 更新神力值数据
        /// </summary>
		public void UpdateTotalGodPowerValue(Stream cmd)
		{
			if (null != __Hotfix0_UpdateTotalGodPowerValue) 
            {
				__Hotfix0_UpdateTotalGodPowerValue(this,cmd);
				return;
			}
			var data = Global.ProtoDeserialize<GodPowerEquip.S_C_RefreshGodPowerValue> (cmd);
			if (null != godPowerEquipData)
			{
				// Value and level are written together, so the cache holds both from the same
				// message.
				godPowerEquipData.nGodPowerValue = data.nGodPowerValue;
				godPowerEquipData.nGodPowerLevel = data.nGodPowerLevel;
			}
			AllaNor.MsgDispatch.SendMsg (UPDATE_POWERVALUE_DATA, data, false);
		}
        /// <summary>
        /// 更新神力商店数据
        /// </summary>
		public void UpdateShopPanel(Stream cmd)
		{
			if (null != __Hotfix0_UpdateShopPanel) 
            {
				__Hotfix0_UpdateShopPanel(this,cmd);
				return;
			}
			var data = Global.ProtoDeserialize<GodPowerEquip.S_C_GodPowerShopPanel> (cmd);
			// Shop data is not cached on this object, and only the event carries it.
			AllaNor.MsgDispatch.SendMsg (UPDATE_SHOPPANEL_DATA, data, false);
		}

        /// <summary>
        /// 更新其他玩家神力数据
        /// </summary>
		public void UpdateOtherPlayerGodPowerData(Stream cmd)
		{
			if (null != __Hotfix0_UpdateOtherPlayerGodPowerData) 
            {
				__Hotfix0_UpdateOtherPlayerGodPowerData(this,cmd);
				return;
			}
			// Any earlier other-player data is overwritten here; the lines below only log its
			// level, value and per-equipment attribute counts and do not change it.
			otherPlayerData = Global.ProtoDeserialize<GodPowerEquip.ResGodPowerData> (cmd);
			LoggerHelper.Debug("返回其他玩家的神力数据=="+otherPlayerData.nGodPowerLevel+"=="+otherPlayerData.nGodPowerValue+"=="+otherPlayerData.GodPowerEquipList.Count+"");
			for (int i = 0; i < otherPlayerData.GodPowerEquipList.Count; i++) 
			{
				var node = otherPlayerData.GodPowerEquipList[i];
				LoggerHelper.Debug("其他玩家的神力数据=="+"attrList-->"+node.attrList.Count);
			}
			AllaNor.MsgDispatch.SendMsg (UPDATE_OTHERPLAYER_GODPOWER_DATA, otherPlayerData, false);
		}
		#endregion

		#region 神力Boss
		/// <summary>
		/// 请求打开神力Boss
		/// </summary>
        public void GetGodPowerBossPanel()
        {
            if (null != __Hotfix0_GetGodPowerBossPanel)
            {
				__Hotfix0_GetGodPowerBossPanel(this);
                return;
            }
            // The proto name is written out as a literal because this class defines no ProtoName
            // constant, and the request has no fields, so an empty payload is sent.
            Global.mInterClient.LuaMsg("GodPowerEquip", (int)GodPowerEquip.GodPowerEquip_Msg.GET_GODBOSSLIST_REQ, "");
        }
		/// <summary>
		/// 打开神力Boss
		/// </summary>
        public void UpdateGodPowerBossPanel(Stream cmd)
        {
            if (null != __Hotfix0_UpdateGodPowerBossPanel)
            {
				__Hotfix0_UpdateGodPowerBossPanel(this,cmd);
                return;
            }
            var data = Global.ProtoDeserialize<GodPowerEquip.S_C_GodPowerBossPanel>(cmd);
            AllaNor.MsgDispatch.SendMsg(UPDATE_GODPOWERBOSSPANEL, data, false);
        }
		/// <summary>
		/// 打开神力左侧Boss
		/// </summary>
		public void UpdateGodPowerBossLeftPanel(Stream cmd)
		{
			if (null != __Hotfix0_UpdateGodPowerBossLeftPanel) 
			{
				__Hotfix0_UpdateGodPowerBossLeftPanel(this,cmd);
				return;
			}
			// Left-panel boss data is decoded into its own message type and raised under a
			// separate event from the main boss panel.
			var data = Global.ProtoDeserialize<GodPowerEquip.S_C_LeadPanelData> (cmd);
			AllaNor.MsgDispatch.SendMsg (UPDATE_GODPOWERBOSSLEFTPANEL, data, false);
		}

		/// <summary>
		/// 1.请求前往击杀Boss
		/// </summary>
		public void GoToKillGodPowerBoss_Req(int bossId)
		{
			if (null != __Hotfix0_GoToKillGodPowerBoss_Req) 
			{
				__Hotfix0_GoToKillGodPowerBoss_Req(this,bossId);
				return;
			}
			// Only the boss id is set on the challenge request, and it is sent unchanged, with no
			// check here.
			var data = new GodPowerEquip.C_S_ChanllengeGodBoss();
			data.nBossId = bossId;
			Global.SendLuaMsg<GodPowerEquip.C_S_ChanllengeGodBoss>("GodPowerEquip",(int)GodPowerEquip.GodPowerEquip_Msg.CHALLENGE_GODBOSS_REQ,data);
		}
        #endregion

		/// <summary>
		/// The constructor leaves both cached fields null, and the state fills in only as server
		/// messages arrive.
		/// </summary>
		public GodPowerEquipPanelLogic()
		{
			if (null != _c__Hotfix0_ctor)
			{
				_c__Hotfix0_ctor(this);
			}
		}

  		/// <summary>
  		/// There is one static hook field per method plus one for the constructor, and because they
  		/// are static, a hook set for a method applies to every instance of this class.
  		/// </summary>
  		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateEnterGameSendData = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateGodPowerPnaelData = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateStrengthenData = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateEquipUpGrageSucc = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateSubSystem = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateEnergyData = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdatePartInAwardsCount = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateTotalGodPowerValue = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateShopPanel = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateOtherPlayerGodPowerData = null;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_GetGodPowerBossPanel = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateGodPowerBossPanel = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_UpdateGodPowerBossLeftPanel = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_GoToKillGodPowerBoss_Req = null;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
	}
}
