/*
 * Declare two protobuf-net message contracts: an outer record with a key, an overall fund state
 * and a repeated list of per-level entries, and the entry type that pairs a level id with its
 * state. Every scalar is a required int32 written as a two's-complement varint, so a negative
 * value takes ten bytes on the wire. Each class keeps an extension object so that unknown fields
 * read from a message are kept for a later write.
 */
namespace FundNamespace
{
	/// <summary>
	///基金单等级改版
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"FundStateInfo")]
	[global::System.Serializable]
	public partial class FundStateInfo : global::ProtoBuf.IExtensible
	{

		private int _nKey;
		/// <summary>
		/// IsRequired means the value is always written, even when it is zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nKey
		{
			get => _nKey;
			set => _nKey = value;
		}

		private int _nFundState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nFundState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFundState
		{
			get => _nFundState;
			set => _nFundState = value;
		}

		/// <summary>
		/// The list has no setter, so deserialization adds items to this same instance; an empty
		/// list writes no field 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<FundStateLevelInfo> _vecLevelStateInfo = new global::System.Collections.Generic.List<FundStateLevelInfo>();
		[global::ProtoBuf.ProtoMember(3, Name = @"vecLevelStateInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<FundStateLevelInfo> vecLevelStateInfo => _vecLevelStateInfo;

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	///每个等级的计划单状态改版
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"FundStateLevelInfo")]
	[global::System.Serializable]
	public partial class FundStateLevelInfo : global::ProtoBuf.IExtensible
	{

		private int _nLevelID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nLevelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevelID
		{
			get => _nLevelID;
			set => _nLevelID = value;
		}

		private int _nState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState {
			get => _nState;
			set => _nState = value;
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Same lazy extension store as the outer class; it stays null until a caller asks with
		/// createIfMissing set to true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
