/*
 * Defines protobuf-net message contracts around a record that pairs an item id with a countdown
 * value. One message holds a repeated list of these records, and another holds a single record as
 * a required nested field. Nested records are encoded as length-prefixed sub-messages under their
 * own field numbers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Summon
{
	[Serializable, ProtoContract(Name=@"SummonCountDown")]
	public partial class SummonCountDown : IExtensible
	{
		private int _nItemId;
		[ProtoMember(1, IsRequired = true, Name=@"nItemId", DataFormat = DataFormat.TwosComplement)]
		public int nItemId
		{
			get { return _nItemId; }
			set { _nItemId = value; }
		}
		private int _nCountDown;
		[ProtoMember(2, IsRequired = true, Name=@"nCountDown", DataFormat = DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return _nCountDown; }
			set { _nCountDown = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"S_C_SendSummonTime")]
	public partial class S_C_SendSummonTime : IExtensible
	{
		public S_C_SendSummonTime() {}
		/// <summary>
		/// This list has no setter, so decoding adds records to this instance. Each record is
		/// written as its own field 1 entry.
		/// </summary>
		private readonly List<Summon.SummonCountDown> _summonData = new List<Summon.SummonCountDown>();
		[ProtoMember(1, Name=@"summonData", DataFormat = DataFormat.Default)]
		public List<Summon.SummonCountDown> summonData
			{ get { return _summonData; } }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"S_C_Ntfy_DisSummonIcon")]
	public partial class S_C_Ntfy_DisSummonIcon : IExtensible
	{
		private Summon.SummonCountDown _nButtonCountDown;
		/// <summary>
		/// With the Default data format, this required nested record is written as an embedded
		/// length-prefixed message rather than a group.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"nButtonCountDown", DataFormat = DataFormat.Default)]
		public Summon.SummonCountDown nButtonCountDown
		{
			get { return _nButtonCountDown; }
			set { _nButtonCountDown = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
