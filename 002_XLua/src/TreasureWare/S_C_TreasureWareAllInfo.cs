/*
 * Maps a protobuf message with two required integers and a repeated list of sAttribute nested
 * messages. Readers take the totals from the properties and enumerate the list after protobuf-net
 * has filled it.
 */
namespace TreasureWare {
	using System;
	using System.Collections.Generic;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_TreasureWareAllInfo")]
	public partial class S_C_TreasureWareAllInfo : global::ProtoBuf.IExtensible
	{
		public S_C_TreasureWareAllInfo() {}
		
		/// <summary>
		/// Required, so each integer is written even at 0, as a plain varint.
		/// </summary>
		private int _nActNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nActNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nActNum
		{
			get { return _nActNum; }
			set { _nActNum = value; }
		}
		private int _nAllCe;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nAllCe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAllCe
		{
			get { return _nAllCe; }
			set { _nAllCe = value; }
		}
		/// <summary>
		/// The list has no setter, so protobuf-net fills this same instance. Each sAttribute is its
		/// own tag-3 nested message, and an empty list writes no tag 3 at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<sAttribute> _allAttrList = new global::System.Collections.Generic.List<sAttribute>();
		[global::ProtoBuf.ProtoMember(3, Name=@"allAttrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<sAttribute> allAttrList
		{
			get { return _allAttrList; }
		}

		/// <summary>
		/// Created only when protobuf-net requests it, to hold fields that match none of the
		/// declared tags.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
