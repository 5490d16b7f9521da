/*
 * Sends god-beast requests to the server and turns its replies into client events. Requests with
 * no parameters go through the inter-client LuaMsg call with an empty payload, while those with
 * parameters fill a request object and pass it to Global.SendLuaMsg; all use the GodBeast proto
 * name and a message id from GodBeast_Msg. Reply handlers decode the stream into the matching
 * response type and broadcast it under one of the Beast_ event names. Each method first hands off
 * to its static hook field when that is set, and then skips its own body.
 */
namespace DataLibrary
{
  using System.IO;

	public class GodBeastSystemViewData : ModelBase
	{
		public const string ProtoName = "GodBeast";

		public const string Beast_RpInfo = "Beast_RpInfo";
		public const string Beast_AllInfo = "Beast_AllInfo";
		public const string Beast_SingleInfo = "Beast_SingleInfo";
		public const string Beast_RefreshFail = "Beast_RefreshFail";
		public const string Beast_SelectItem = "Beast_SelectItem";
		public const string Beast_ClickBeadItem = "Beast_ClickBeadItem";
		public const string Beast_ClickCloseRefresh = "Beast_ClickCloseRefresh";
		public void Sen_GetRpInfo()
		{
			if (null != __Hotfix0_Sen_GetRpInfo) {
				__Hotfix0_Sen_GetRpInfo(this);
				return;
			}
			Global.mInterClient.LuaMsg(ProtoName,(int)GodBeast.GodBeast_Msg.C_S_RpInfo,"");
		}
		public void Send_AllInfo()
		{
			if (null != __Hotfix0_Send_AllInfo) {
				__Hotfix0_Send_AllInfo(this);
				return;
			}
			Global.mInterClient.LuaMsg(ProtoName,(int)GodBeast.GodBeast_Msg.C_S_AllInfo,"");
		}
		/// <summary>
		/// tp and stage are copied into the request unchanged, and no range check is made on them
		/// here.
		/// </summary>
		public void Send_SingleBeastInfo(int tp,int stage)
		{
			if (null != __Hotfix0_Send_SingleBeastInfo) {
				__Hotfix0_Send_SingleBeastInfo(this,tp,stage);
				return;
			}
			// A new request object is built on every call, so nothing from an earlier request
			// carries over.
			var data =new GodBeast.c_s_godBeast_get_base_data();
			data.tp = tp;
			data.stage = stage;
			Global.SendLuaMsg<GodBeast.c_s_godBeast_get_base_data>(ProtoName,(int)GodBeast.GodBeast_Msg.C_S_SingleInfo,data);
		}
		public void Send_ActiveBeast(int id)
		{
			if (null != __Hotfix0_Send_ActiveBeast) {
				__Hotfix0_Send_ActiveBeast(this,id);
				return;
			}
			var data =new GodBeast.c_s_godBeast_active();
			data.id = id;
			// The type argument matches the object built above, and id is the only field set on
			// it.
			Global.SendLuaMsg<GodBeast.c_s_godBeast_active>(ProtoName,(int)GodBeast.GodBeast_Msg.C_S_ActiveBeast,data);
		}
		public void Send_RefreshBead(int id,int rtp)
		{
			if (null != __Hotfix0_Send_RefreshBead) {
				__Hotfix0_Send_RefreshBead(this,id,rtp);
				return;
			}
			var data =new GodBeast.c_s_godBeast_refresh_quality();
			data.id = id;
			data.rtp = rtp;
			// Both fields are sent exactly as passed in, with no check on their values here.
			Global.SendLuaMsg<GodBeast.c_s_godBeast_refresh_quality>(ProtoName,(int)GodBeast.GodBeast_Msg.C_S_RefreshBead,data);
		}
		public void Send_Up()
		{
			if (null != __Hotfix0_Send_Up) {
				__Hotfix0_Send_Up(this);
				return;
			}
			Global.mInterClient.LuaMsg(ProtoName,(int)GodBeast.GodBeast_Msg.C_S_Up,"");
		}


		public void Result_RefreshFail(Stream stream)
		{
			if (null != __Hotfix0_Result_RefreshFail) {
				__Hotfix0_Result_RefreshFail(this,stream);
				return;
			}
			// The decoded message is broadcast as is and not stored on this object; none of the
			// Result_ handlers keep what they decode.
			var msgReceive = Global.ProtoDeserialize<GodBeast.s_c_godBeast_refresh_quality_fail>(stream);
			AllaNor.MsgDispatch.SendMsg(Beast_RefreshFail,msgReceive);
		}
		public void Result_SingleBeastInfo(Stream stream)
		{
			if (null != __Hotfix0_Result_SingleBeastInfo) {
				__Hotfix0_Result_SingleBeastInfo(this,stream);
				return;
			}

			var msgReceive = Global.ProtoDeserialize<GodBeast.s_c_godBeast_base_data>(stream);
			AllaNor.MsgDispatch.SendMsg(Beast_SingleInfo,msgReceive);

		}
		public void Result_AllInfo(Stream stream)
		{
			if (null != __Hotfix0_Result_AllInfo) {
				__Hotfix0_Result_AllInfo(this,stream);
				return;
			}
			var msgReceive = Global.ProtoDeserialize<GodBeast.s_c_godBeast_summary_data>(stream);
			AllaNor.MsgDispatch.SendMsg(Beast_AllInfo,msgReceive);
		}
		public void Result_RpInfo(Stream stream)
		{
			if (null != __Hotfix0_Result_RpInfo) {
				__Hotfix0_Result_RpInfo(this,stream);
				return;
			}
			var msgReceive = Global.ProtoDeserialize<GodBeast.s_c_godBeast_redpoint>(stream);
			AllaNor.MsgDispatch.SendMsg(Beast_RpInfo,msgReceive);
		}
		/// <summary>
		/// The constructor does no setup of its own beyond running the constructor hook when it is
		/// set.
		/// </summary>
		public GodBeastSystemViewData()
		{
			if (null != _c__Hotfix0_ctor) {
				_c__Hotfix0_ctor(this);
			}
		}

		/// <summary>
		/// The hook fields are static, so one assignment reroutes a method for all instances;
		/// methods with the same parameters share a delegate type, for example Send_SingleBeastInfo
		/// and Send_RefreshBead, which both take two ints.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Sen_GetRpInfo = null;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Send_AllInfo = null;
		private static XLua.__XLua_Gen_Delegate9 __Hotfix0_Send_SingleBeastInfo = null;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_Send_ActiveBeast = null;
		private static XLua.__XLua_Gen_Delegate9 __Hotfix0_Send_RefreshBead = null;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Send_Up = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Result_RefreshFail = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Result_SingleBeastInfo = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Result_AllInfo = null;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Result_RpInfo = null;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
	}
}
