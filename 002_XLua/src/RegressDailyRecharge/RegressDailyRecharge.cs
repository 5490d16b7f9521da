/*
 * Declares the same three-message shape as the daily-login namespace: an id/state pair, a panel
 * payload sent from server to client, and a message carrying a single id sent the other way. Here
 * the panel payload has a cumulative day count and a countdown instead of start and end times.
 * Every int field is required and varint-encoded, and each class holds an extension object so
 * unknown fields survive a read-write round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace RegressDailyRecharge
{
	[Serializable, ProtoContract(Name=@"rewardState")]
	public class rewardState : IExtensible
	{
		private int _nId;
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
		private int _nCumulativeDay;
		[ProtoMember(1, IsRequired = true, Name=@"nCumulativeDay", DataFormat = DataFormat.TwosComplement)]
		public int nCumulativeDay
		{
			get { return _nCumulativeDay; }
			set { _nCumulativeDay = value; }
		}
		private int _nCountDown;
		[ProtoMember(2, IsRequired = true, Name=@"nCountDown", DataFormat = DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return _nCountDown; }
			set { _nCountDown = value; }
		}
		/// <summary>
		/// Qualified with its own namespace so the list holds this namespace's rewardState and not
		/// the classes with the same layout elsewhere; protobuf-net fills it in place because the
		/// property has no setter.
		/// </summary>
		private readonly List<RegressDailyRecharge.rewardState> _rewardList = new List<RegressDailyRecharge.rewardState>();
		[ProtoMember(3, Name=@"rewardList", DataFormat = DataFormat.Default)]
		public List<RegressDailyRecharge.rewardState> rewardList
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
		/// <summary>
		/// Created by Extensible.GetExtensionObject only when createIfMissing is true, so a message
		/// without unknown fields carries no extension storage.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		public C_S_ClickReward()
		{
		}
	}
	
}
