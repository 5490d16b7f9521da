/*
 * Connects the dungeon panels to the server. Send_ methods build a request and pass it, with a
 * proto name and a numeric code, to Global.SendLuaMsg, or pass an empty string to
 * Global.mInterClient.LuaMsg when there is no body. Update_ and Result_ methods deserialize a
 * server stream into the matching message type and rebroadcast it through
 * AllaNor.MsgDispatch.SendMsg under a string key, so views listen for these events instead of
 * reading the network. The enter requests for clfb, story_copy, jqfb, jyfb and cardCopy also store
 * the chosen copy's configured name in the static InstanceDungeonName.
 */
using cardCopy;
using clfb;
using copy;
using GroupCopy;
using jqfb;
using JingYanFuBen;
using StoryCopy;
using System.Collections.Generic;
using System.IO;
using XLua;
namespace DataLibrary
{
	[Hotfix]
	public class InstanceDungeonViewData : ModelBase
	{
		/// <summary>
		/// Static, so it is shared by every instance; each enter request that looks up a config
		/// entry overwrites it.
		/// </summary>
		public static string InstanceDungeonName = "";

		/// <summary>
		/// Static and shared by all instances; starts as an empty list.
		/// </summary>
		public static List<CommonAwardInfo> InstanceDungeonAward = new List<CommonAwardInfo>();

		public bool isShowCardStarTip;

		/// <summary>
		/// Proto names used as the first argument of the send calls; the methods below pass the
		/// same strings as literals rather than these constants, so renaming one means changing
		/// both places.
		/// </summary>
		public const string ProtoName_clfb = "clfb";

		public const string ProtoName_story_copy = "story_copy";

		public const string ProtoName_glod = "jqfb";

		public const string ProtoName_exp = "jyfb";

		public const string ProtoName_card = "cardCopy";

		public const string ProtoName_Tower = "copy";

		public const string ProtoName_Team = "GroupCopy";

		/// <summary>
		/// Event keys for AllaNor.MsgDispatch; the handlers send the literal values, so listeners
		/// must subscribe with exactly these values, whose spelling does not always match the
		/// constant name.
		/// </summary>
		public const string Open_clfb = "Open_clfb";

		public const string Open_story = "Opne_story";

		public const string Open_Glod = "Opne_Glod";

		public const string Open_Exp = "Opne_Exp";

		public const string Open_Card = "Open_Card";

		public const string Open_Tower = "Open_Tower";

		public const string Open_Team = "Open_Team";

		public const string OnSelectClfbItem = "OnSelectClfbItem";

		public const string ClfbEnterCount = "ClfbEnterCount";

		public const string GlodEnterCount = "GlodEnterCount";

		public const string ExpEnterCount = "ExpEnterCount";

		public const string TowerEnterCount = "TowerEnterCount";

		public const string Open_MarryCopy = "Open_MarryCopy";

		public const string MarryCopy_BuyRes = "MarryCopy_BuyRes";

		public InstanceDungeonViewData()
		{
			isShowCardStarTip = true;
		}

		public void Update_OpenClfbInfo(Stream stream)
		{
			// Each handler deserializes the whole stream into one message type and forwards it
			// unchanged; it does no checks of its own.
			clfb.Msg_S2C_OpenPanel msg = Global.ProtoDeserialize<clfb.Msg_S2C_OpenPanel>(stream);
			AllaNor.MsgDispatch.SendMsg("Open_clfb", msg, false);
		}

		public void Update_OpenStory(Stream stream)
		{
			StoryCopy.Msg_S2C_OpenPanel msg = Global.ProtoDeserialize<StoryCopy.Msg_S2C_OpenPanel>(stream);
			AllaNor.MsgDispatch.SendMsg("Opne_story", msg, false);
		}

		public void Result_ClfbCount(Stream stream)
		{
			clfb.Msg_S2C_RetSweep msg_S2C_RetSweep = Global.ProtoDeserialize<clfb.Msg_S2C_RetSweep>(stream);
			AllaNor.MsgDispatch.SendMsg("ClfbEnterCount", msg_S2C_RetSweep, false);
		}

		public void Update_OpenGlod(Stream stream)
		{
			jqfb.Msg_S2C_OpenPanel msg = Global.ProtoDeserialize<jqfb.Msg_S2C_OpenPanel>(stream);
			AllaNor.MsgDispatch.SendMsg("Opne_Glod", msg, false);
		}

		public void Result_GlodCount(Stream stream)
		{
			jqfb.Msg_S2C_RetSweep msg_S2C_RetSweep = Global.ProtoDeserialize<jqfb.Msg_S2C_RetSweep>(stream);
			AllaNor.MsgDispatch.SendMsg("GlodEnterCount", msg_S2C_RetSweep, false);
		}

		public void Update_OpenExp(Stream stream)
		{
			JingYanFuBen.Msg_S2C_OpenPanel msg = Global.ProtoDeserialize<JingYanFuBen.Msg_S2C_OpenPanel>(stream);
			AllaNor.MsgDispatch.SendMsg("Opne_Exp", msg, false);
		}

		public void Result_ExpCount(Stream stream)
		{
			JingYanFuBen.Msg_S2C_RetSweep msg = Global.ProtoDeserialize<JingYanFuBen.Msg_S2C_RetSweep>(stream);
			AllaNor.MsgDispatch.SendMsg("ExpEnterCount", msg, false);
		}

		public void Update_OpenCard(Stream stream)
		{
			cardCopy.Msg_S2C_OpenPanel msg = Global.ProtoDeserialize<cardCopy.Msg_S2C_OpenPanel>(stream);
			AllaNor.MsgDispatch.SendMsg("Open_Card", msg, false);
		}

		public void Update_OpenCopy(Stream stream)
		{
			// One message type serves several copy kinds, and nCopyTypeID picks the event. 101
			// goes to Open_Tower and 1003 goes to Open_MarryCopy. Any other value is deserialized
			// and then dropped with no event.
			S_C_Brief_Info sMsg = Global.ProtoDeserialize<S_C_Brief_Info>(stream);
			if (sMsg.nCopyTypeID == 101)
			{
				AllaNor.MsgDispatch.SendMsg("Open_Tower", sMsg, false);
			}
			else if (sMsg.nCopyTypeID == 1003)
			{
				LoggerHelper.Debug("副本==收到数据==情侣副本==111", null, false);
				AllaNor.MsgDispatch.SendMsg("Open_MarryCopy", sMsg, false);
			}
		}

		public void Refresh_CopyCount(Stream stream)
		{
			// Only copy type 101 is forwarded as TowerEnterCount; sweep results for any other type
			// raise no event.
			S_C_Sweep_Copy_Res sMsg = Global.ProtoDeserialize<S_C_Sweep_Copy_Res>(stream);
			if (sMsg.nCopyTypeID == 101)
			{
				AllaNor.MsgDispatch.SendMsg("TowerEnterCount", sMsg, false);
			}
		}

		public void Update_OpenTeam(Stream stream)
		{
			GroupCopy.Msg_S2C_OpenPanel msg = Global.ProtoDeserialize<GroupCopy.Msg_S2C_OpenPanel>(stream);
			AllaNor.MsgDispatch.SendMsg("Open_Team", msg, false);
		}

		public void Send_OpenTeam()
		{
			// Panel-open requests go through SendOpen, which always sends code 100 with an empty
			// body.
			SendOpen("GroupCopy");
		}

		public void Send_EnterTeam(int copyId)
		{
			LoggerHelper.Debug("组队==副本==进入队伍", null, false);
			GroupCopy.Msg_C2S_EnterCopy obj = new GroupCopy.Msg_C2S_EnterCopy
			{
				copyId = copyId
			};
			// Under GroupCopy, code 101 carries the enter request, 102 the member answer and 103
			// the bodiless leader request.
			Global.SendLuaMsg("GroupCopy", 101, obj);
		}

		public void Send_OneTower(int nCopyTypeID, int nScale)
		{
			// The sweep request sends nScale along with the copy type, under proto "copy" with
			// code 102.
			C_S_Sweep_Copy_Req obj = new C_S_Sweep_Copy_Req
			{
				nCopyTypeID = nCopyTypeID,
				nScale = nScale
			};
			Global.SendLuaMsg("copy", 102, obj);
		}

		public void Send_TeameLeader()
		{
			Global.mInterClient.LuaMsg("GroupCopy", 103, "");
		}

		public void Send_EnterTower(int nCopyTypeID, int nLayer)
		{
			// Enters a given layer of the copy type with code 101; no name is recorded, unlike the
			// config-backed enter methods.
			C_S_Enter_Copy obj = new C_S_Enter_Copy
			{
				nCopyTypeID = nCopyTypeID,
				nLayer = nLayer
			};
			Global.SendLuaMsg("copy", 101, obj);
		}

		public void Send_Reset_Tower(int nCopyTypeID)
		{
			C_S_Reset_Copy obj = new C_S_Reset_Copy
			{
				nCopyTypeID = nCopyTypeID
			};
			// Code 106 resets the copy type; only the type id is sent.
			Global.SendLuaMsg("copy", 106, obj);
		}

		public void Send_OpenTower(int nCopyTypeID)
		{
			// Unlike the other opens, this one sends a body with the copy type id. The reply comes
			// back through Update_OpenCopy, which routes it by that same id.
			C_S_Get_Brief_Info obj = new C_S_Get_Brief_Info
			{
				nCopyTypeID = nCopyTypeID
			};
			Global.SendLuaMsg("copy", 100, obj);
		}

		public void Send_OpenCard()
		{
			SendOpen("cardCopy");
		}

		public void Send_OneChallenge_Glod(int copyId)
		{
			// A sweep is code 102 and enter is code 101 for each proto; sweeps do not touch
			// InstanceDungeonName.
			jqfb.Msg_C2S_SweepCopy obj = new jqfb.Msg_C2S_SweepCopy
			{
				copyId = copyId
			};
			Global.SendLuaMsg("jqfb", 102, obj);
		}

		public void Send_Challenge_Glod(int copyId)
		{
			jqfb.Msg_C2S_EnterCopy obj = new jqfb.Msg_C2S_EnterCopy
			{
				copyId = copyId
			};
			Global.SendLuaMsg("jqfb", 101, obj);
			// Runs after the send, so if this lookup throws, the request has already gone out and
			// the name stays at its previous value.
			InstanceDungeonName = JsonDB.Get_jqfb_configDB(copyId)._name;
		}

		public void Send_Chanllenge_Card(int copyId)
		{
			cardCopy.Msg_C2S_EnterCopy obj = new cardCopy.Msg_C2S_EnterCopy
			{
				copyId = copyId
			};
			Global.SendLuaMsg("cardCopy", 101, obj);
			InstanceDungeonName = JsonDB.Get_card_configDB(copyId)._name;
		}

		public void Send_Refresh_Card()
		{
			// The card refresh uses code 102 with no body, the same code that sweeps use for other
			// protos.
			Global.mInterClient.LuaMsg("cardCopy", 102, "");
		}

		public void Send_Open_Glod()
		{
			SendOpen("jqfb");
		}

		public void Send_OneChallenge_Exp(int copyId)
		{
			JingYanFuBen.Msg_C2S_SweepCopy obj = new JingYanFuBen.Msg_C2S_SweepCopy
			{
				copyId = copyId
			};
			Global.SendLuaMsg("jyfb", 102, obj);
		}

		public void Send_Challenge_Exp(int copyId)
		{
			JingYanFuBen.Msg_C2S_EnterCopy obj = new JingYanFuBen.Msg_C2S_EnterCopy
			{
				copyId = copyId
			};
			Global.SendLuaMsg("jyfb", 101, obj);
			InstanceDungeonName = JsonDB.Get_jyfb_configDB(copyId)._name;
		}

		public void Send_Open_Exp()
		{
			SendOpen("jyfb");
		}

		private void SendOpen(string name)
		{
			// Code 100 with an empty string is the only thing sent, whatever the proto name.
			Global.mInterClient.LuaMsg(name, 100, "");
		}

		public void Send_OpenClfb()
		{
			SendOpen("clfb");
		}

		public void Send_OpenStory()
		{
			SendOpen("story_copy");
		}

		public void Send_Challenge(int copyId)
		{
			clfb.Msg_C2S_EnterCopy obj = new clfb.Msg_C2S_EnterCopy
			{
				copyId = copyId
			};
			Global.SendLuaMsg("clfb", 101, obj);
			InstanceDungeonName = JsonDB.Get_clfb_configDB(copyId)._name;
		}

		public void Send_ChallengeStroy(int copyId)
		{
			StoryCopy.Msg_C2S_EnterCopy obj = new StoryCopy.Msg_C2S_EnterCopy
			{
				copyId = copyId
			};
			Global.SendLuaMsg("story_copy", 101, obj);
			// Each enter method reads the name from its own config table keyed by the same copyId
			// that was sent.
			InstanceDungeonName = JsonDB.Get_story_copy_configDB(copyId)._name;
		}

		public void Send_TeameMemberAnswer(int nAnswer)
		{
			C2SMemberAnswer obj = new C2SMemberAnswer
			{
				nAnswer = nAnswer
			};
			Global.SendLuaMsg("GroupCopy", 102, obj);
		}

		public void Send_OneChallenge(int copyId)
		{
			clfb.Msg_C2S_SweepCopy obj = new clfb.Msg_C2S_SweepCopy
			{
				copyId = copyId
			};
			Global.SendLuaMsg("clfb", 102, obj);
		}

		public void UpdateMarryCopyBuyResult(Stream stream)
		{
			// Forwarded without checking nCopyTypeID, unlike the brief-info and sweep handlers.
			S_C_Buy_Marry_Copy_Gain_Scale_Res sMsg = Global.ProtoDeserialize<S_C_Buy_Marry_Copy_Gain_Scale_Res>(stream);
			AllaNor.MsgDispatch.SendMsg("MarryCopy_BuyRes", sMsg, false);
		}
	}
}
