/*
 * Holds one outgoing message with three required integers that protobuf-net writes under tags 1, 2
 * and 3. The class has no behaviour of its own; callers set the properties and then hand the
 * object to the serializer.
 */
namespace TreasureHunt {
	using System;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Lottery")]
	public partial class C_S_Lottery : global::ProtoBuf.IExtensible
	{
		public C_S_Lottery() {}
		
		private int _nType;
		/// <summary>
		/// IsRequired makes protobuf-net write this tag even when the value is 0. TwosComplement is
		/// a plain varint, so 5 takes one byte and a negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private int _nCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCount
		{
			get { return _nCount; }
			set { _nCount = value; }
		}
		private int _nAutoBuy;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nAutoBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAutoBuy
		{
			get { return _nAutoBuy; }
			set { _nAutoBuy = value; }
		}
		/// <summary>
		/// Stays null until protobuf-net asks for it with createIfMissing true; it then keeps
		/// fields that match no ProtoMember.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
