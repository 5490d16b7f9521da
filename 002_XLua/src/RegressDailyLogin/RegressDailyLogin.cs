/*
 * Defines three protobuf messages: an id/state pair, a panel payload sent from server to client
 * with a start time, an end time and a list of those pairs, and a message sent from client to
 * server carrying one id. The panel payload names rewardState with its full namespace because
 * other namespaces here declare classes with the same name. The id sent in C_S_ClickReward is a
 * plain int, and no code here links it to the list.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace RegressDailyLogin
{
	[Serializable, ProtoContract(Name=@"rewardState")]
	public class rewardState : IExtensible
	{
		private int _nId;
		/// <summary>
		/// Required fields are written even when zero; TwosComplement means a plain varint, so a
		/// negative value takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
		private int _nState;
		[ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get { return _nState; }
			set { _nState = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		public rewardState()
		{
		}
	}
	
	[Serializable, ProtoContract(Name=@"S_C_OpenPanel")]
	public class S_C_OpenPanel : IExtensible
	{
		private int _nActStartTime;
		[ProtoMember(1, IsRequired = true, Name=@"nActStartTime", DataFormat = DataFormat.TwosComplement)]
		public int nActStartTime
		{
			get { return _nActStartTime; }
			set { _nActStartTime = value; }
		}
		private int _nActEndTime;
		[ProtoMember(2, IsRequired = true, Name=@"nActEndTime", DataFormat = DataFormat.TwosComplement)]
		public int nActEndTime
		{
			get { return _nActEndTime; }
			set { _nActEndTime = value; }
		}
		/// <summary>
		/// Readonly and created here, so it is never null; on reading, the serializer appends the
		/// decoded items into this existing list, and an empty list writes no field 3.
		/// </summary>
		private readonly List<RegressDailyLogin.rewardState> _rewardList = new List<RegressDailyLogin.rewardState>();
		[ProtoMember(3, Name=@"rewardList", DataFormat = DataFormat.Default)]
		public List<RegressDailyLogin.rewardState> rewardList
		{
			get { return _rewardList; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		public S_C_OpenPanel()
		{
		}
	}
	
	[Serializable, ProtoContract(Name=@"C_S_ClickReward")]
	public class C_S_ClickReward : IExtensible
	{
		private int _nId;
		[ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		public C_S_ClickReward()
		{
		}
	}
	
}
