/*
 * Bridges the house-pet feature between the network and the UI. Result_* and Update_OpenInfo
 * decode a server reply from the stream and rebroadcast it through MsgDispatch under the matching
 * Pet_* message name. Send_* methods fill a request object and send it on the "HousePet" protocol
 * with command ids 100 to 106. The two directions share no state, and DestroyPubPetView separately
 * closes the pubpetpanel window.
 */
using System.IO;
using HousePet;
using AllaNor;

namespace DataLibrary
{
	public class PetSystemViewData : ModelBase
	{
		public PetSystemViewData()
		{
		}

		/// <summary>
		/// Closes the window by its registered name and drops the cached view reference.
		/// </summary>
		public void DestroyPubPetView()
		{
			UIManager.GetInstance().Close("pubpetpanel");
			this.petView = null;
		}

		public void Update_OpenInfo(Stream stream)
		{
			s_c_housePet_base_data s_c_housePet_base_data = Global.ProtoDeserialize<s_c_housePet_base_data>(stream);
			MsgDispatch.SendMsg("Pet_OpenInfo", s_c_housePet_base_data, false);
		}

		public void Result_ActiveInfo(Stream stream)
		{
			s_c_housePet_active s_c_housePet_active = Global.ProtoDeserialize<s_c_housePet_active>(stream);
			MsgDispatch.SendMsg("Pet_ActiveInfo", s_c_housePet_active, false);
		}

		/// <summary>
		/// Broadcasts under "Pet_lvUpInfo", the value of Pet_LvUpInfo. Because of the lowercase l,
		/// listeners must subscribe with the constant, not a retyped name.
		/// </summary>
		public void Result_LvUpInfo(Stream stream)
		{
			s_c_housePet_levelup s_c_housePet_levelup = Global.ProtoDeserialize<s_c_housePet_levelup>(stream);
			MsgDispatch.SendMsg("Pet_lvUpInfo", s_c_housePet_levelup, false);
		}

		public void Result_StarUpInfo(Stream stream)
		{
			s_c_housePet_upgrade_star s_c_housePet_upgrade_star = Global.ProtoDeserialize<s_c_housePet_upgrade_star>(stream);
			MsgDispatch.SendMsg("Pet_StarUpInfo", s_c_housePet_upgrade_star, false);
		}

		public void Result_WashInfo(Stream stream)
		{
			s_c_housePet_refine s_c_housePet_refine = Global.ProtoDeserialize<s_c_housePet_refine>(stream);
			MsgDispatch.SendMsg("Pet_WashInfo", s_c_housePet_refine, false);
		}

		public void Result_SaveWashInfo(Stream stream)
		{
			s_c_housePet_refine_save s_c_housePet_refine_save = Global.ProtoDeserialize<s_c_housePet_refine_save>(stream);
			MsgDispatch.SendMsg("Pet_SaveWashInfo", s_c_housePet_refine_save, false);
		}

		public void Result_PetState(Stream stream)
		{
			s_c_housePet_battle s_c_housePet_battle = Global.ProtoDeserialize<s_c_housePet_battle>(stream);
			MsgDispatch.SendMsg("Pet_StateChange", s_c_housePet_battle, false);
		}

		/// <summary>
		/// Command 100 carries an empty body and goes through mInterClient.LuaMsg directly, not
		/// through SendLuaMsg like the other requests.
		/// </summary>
		public void Send_OpneInfo()
		{
			Global.mInterClient.LuaMsg("HousePet", 100, "");
		}

		public void Send_Active(int id)
		{
			c_s_housePet_active c_s_housePet_active = new c_s_housePet_active();
			c_s_housePet_active.id = id;
			Global.SendLuaMsg<c_s_housePet_active>("HousePet", 101, c_s_housePet_active);
		}

		/// <summary>
		/// The fields are copied as given; no range checks happen here.
		/// </summary>
		public void Send_LvUp(int id, int useAll, int itemId)
		{
			c_s_housePet_levelup c_s_housePet_levelup = new c_s_housePet_levelup();
			c_s_housePet_levelup.id = id;
			c_s_housePet_levelup.useAll = useAll;
			c_s_housePet_levelup.itemId = itemId;
			Global.SendLuaMsg<c_s_housePet_levelup>("HousePet", 102, c_s_housePet_levelup);
		}

		public void Send_StarUp(int id)
		{
			c_s_housePet_upgrade_star c_s_housePet_upgrade_star = new c_s_housePet_upgrade_star();
			c_s_housePet_upgrade_star.id = id;
			Global.SendLuaMsg<c_s_housePet_upgrade_star>("HousePet", 103, c_s_housePet_upgrade_star);
		}

		/// <summary>
		/// optType comes before id in the parameter list, unlike the other Send_* methods, where id
		/// is first.
		/// </summary>
		public void Send_Wash(int optType, int id, int itemId, int autoBuy)
		{
			c_s_housePet_refine c_s_housePet_refine = new c_s_housePet_refine();
			c_s_housePet_refine.id = id;
			c_s_housePet_refine.optType = optType;
			c_s_housePet_refine.autoBuy = autoBuy;
			c_s_housePet_refine.itemId = itemId;
			Global.SendLuaMsg<c_s_housePet_refine>("HousePet", 104, c_s_housePet_refine);
		}

		public void Send_SaveWash(int id, int tp)
		{
			c_s_housePet_refine_save c_s_housePet_refine_save = new c_s_housePet_refine_save();
			c_s_housePet_refine_save.id = id;
			c_s_housePet_refine_save.tp = tp;
			Global.SendLuaMsg<c_s_housePet_refine_save>("HousePet", 105, c_s_housePet_refine_save);
		}

		public void Send_PetState(int id, int tp)
		{
			c_s_housePet_battle c_s_housePet_battle = new c_s_housePet_battle();
			c_s_housePet_battle.id = id;
			c_s_housePet_battle.tp = tp;
			Global.SendLuaMsg<c_s_housePet_battle>("HousePet", 106, c_s_housePet_battle);
		}

		/// <summary>
		/// Protocol name used by every Send_* call. Send_OpneInfo passes the same literal directly.
		/// </summary>
		public const string ProtoName = "HousePet";

		public const string Pet_OpenInfo = "Pet_OpenInfo";

		public const string Pet_ActiveInfo = "Pet_ActiveInfo";

		public const string Pet_LvUpInfo = "Pet_lvUpInfo";

		public const string Pet_StarUpInfo = "Pet_StarUpInfo";

		public const string Pet_WashInfo = "Pet_WashInfo";

		public const string Pet_SaveWashInfo = "Pet_SaveWashInfo";

		public const string Pet_StateChange = "Pet_StateChange";

		/// <summary>
		/// Pet_SelectItem and the message names after it are not sent from this class.
		/// </summary>
		public const string Pet_SelectItem = "Pet_SelectItem";

		public const string Pet_SelectItemFate = "Pet_SelectItemFate";

		public const string Pet_SelectItemBaseInfo = "Pet_SelectItemBaseInfo";

		public const string Pet_RefreshPanel = "Pet_RefreshPanel";

		private PubPetPanelView petView;

		public const string PubPetName = "pubpetpanel";

		/// <summary>
		/// Static flags are shared by every instance. Nothing in this class reads or writes them.
		/// </summary>
		public static bool haveLvUp = false;

		public static bool haveFight = false;
	}
}
