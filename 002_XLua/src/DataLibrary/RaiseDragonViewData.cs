/*
 * Relays the dragon-raising server replies to the UI. Each Result_* method decodes its S_C_*
 * message from the stream and sends it through MsgDispatch under one of the name fields declared
 * at the top. No requests are sent and no state is kept, so each reply is forwarded once, as it
 * arrives.
 */
using System.IO;
using RaiseDragons;
using AllaNor;

namespace DataLibrary
{
	public class RaiseDragonViewData : ModelBase
	{
		/// <summary>
		/// These names are static fields, not constants. Assigning a new value changes the message
		/// name used by the senders here and by any listener that reads the field afterwards.
		/// Listeners that subscribed with the old value stop receiving.
		/// </summary>
		public static string RaiseDragonPanel_CultureOpenPanel = "RaiseDragonPanel_CultureOpenPanel";

		public static string RaiseDragonPanel_Culture = "RaiseDragonPanel_Culture";

		public static string RaiseDragonPanel_CultureNoScc = "RaiseDragonPanel_CultureNoScc";

		public static string RaiseDragonPanel_WashOpenPanel = "RaiseDragonPanel_WashOpenPanel";

		public static string RaiseDragonPanel_Wash = "RaiseDragonPanel_Wash";

		public static string RaiseDragonPanel_HuanHua = "RaiseDragonPanel_HuanHua";

		/// <summary>
		/// SelectRaiseDragonCultureAttrItem and RaiseDragonWashAttrLockChange are not sent by this
		/// class.
		/// </summary>
		public static string SelectRaiseDragonCultureAttrItem = "SelectRaiseDragonCultureAttrItem";

		public static string RaiseDragonWashAttrLockChange = "RaiseDragonWashAttrLockChange";

		public static string RaiseDragonPanel_GradOpenPanel = "RaiseDragonPanel_GradOpenPanel";

		public static string RaiseDragonPanel_UpGrad = "RaiseDragonPanel_UpGrad";

		public static string RaiseDragonPanel_Activate = "RaiseDragonPanel_Activate";

		public void Result_CultureOpenPanel(Stream cmd)
		{
			S_C_CulturePanel s_C_CulturePanel = Global.ProtoDeserialize<S_C_CulturePanel>(cmd);
			MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonPanel_CultureOpenPanel, s_C_CulturePanel, false);
		}

		public void Result_Culturel(Stream cmd)
		{
			S_C_CultureSuccResult s_C_CultureSuccResult = Global.ProtoDeserialize<S_C_CultureSuccResult>(cmd);
			MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonPanel_Culture, s_C_CultureSuccResult, false);
		}

		/// <summary>
		/// The stream is ignored. A failed culture attempt is broadcast with a null payload, so
		/// listeners must not dereference it.
		/// </summary>
		public void Result_CulturelNoScc(Stream cmd)
		{
			MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonPanel_CultureNoScc, null, false);
		}

		public void Result_WashOpenPanel(Stream cmd)
		{
			S_C_WashPanel s_C_WashPanel = Global.ProtoDeserialize<S_C_WashPanel>(cmd);
			MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonPanel_WashOpenPanel, s_C_WashPanel, false);
		}

		public void Result_Wash(Stream cmd)
		{
			S_C_WashResult s_C_WashResult = Global.ProtoDeserialize<S_C_WashResult>(cmd);
			MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonPanel_Wash, s_C_WashResult, false);
		}

		public void Result_HuanHua(Stream cmd)
		{
			S_C_HuanHuaResult s_C_HuanHuaResult = Global.ProtoDeserialize<S_C_HuanHuaResult>(cmd);
			MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonPanel_HuanHua, s_C_HuanHuaResult, false);
		}

		public void Result_GradOpenPanel(Stream cmd)
		{
			S_C_UpGradePanel s_C_UpGradePanel = Global.ProtoDeserialize<S_C_UpGradePanel>(cmd);
			MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonPanel_GradOpenPanel, s_C_UpGradePanel, false);
		}

		public void Result_UpGrade(Stream cmd)
		{
			S_C_UpGradeSucc s_C_UpGradeSucc = Global.ProtoDeserialize<S_C_UpGradeSucc>(cmd);
			MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonPanel_UpGrad, s_C_UpGradeSucc, false);
		}

		public void Result_Activate(Stream cmd)
		{
			S_C_ActivateSucc s_C_ActivateSucc = Global.ProtoDeserialize<S_C_ActivateSucc>(cmd);
			MsgDispatch.SendMsg(RaiseDragonViewData.RaiseDragonPanel_Activate, s_C_ActivateSucc, false);
		}

		public RaiseDragonViewData()
		{
		}
	}
}
