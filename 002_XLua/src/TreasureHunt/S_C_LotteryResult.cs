/*
 * Maps an incoming protobuf message with two required integers (tags 1 and 3) and two repeated
 * fields (tags 2 and 4). After deserializing, readers take the scalar values from the properties
 * and walk the two lists, whose ServerRecord entries are nested messages.
 */
namespace TreasureHunt {
	using System;
	using System.Collections.Generic;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_LotteryResult")]
	public partial class S_C_LotteryResult : global::ProtoBuf.IExtensible
	{
		public S_C_LotteryResult() {}
		
		private int _nType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net adds decoded values to this
		/// instance. With no IsPacked, each value is its own tag-2 entry: [3, 7] is written as two
		/// entries. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _nNumber = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"nNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> nNumber
		{
			get { return _nNumber; }
		}
	
		private int _nLuckVal;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nLuckVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLuckVal
		{
			get { return _nLuckVal; }
			set { _nLuckVal = value; }
		}
		/// <summary>
		/// Each ServerRecord is written as a length-delimited nested message under tag 4. Reusing
		/// an instance for a second parse appends to the existing entries unless the caller clears
		/// the list first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ServerRecord> _recordList = new global::System.Collections.Generic.List<ServerRecord>();
		[global::ProtoBuf.ProtoMember(4, Name=@"recordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ServerRecord> recordList
		{
			get { return _recordList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
