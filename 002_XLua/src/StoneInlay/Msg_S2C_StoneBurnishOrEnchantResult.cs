/*
 * Declares one protobuf-net message contract with five required int fields numbered 1 to 5, each
 * written as a varint even when it is 0. The file has no using directives, so every ProtoBuf and
 * System type is written fully qualified with global::. Like the other contracts, it keeps unknown
 * wire fields in a lazily created extension object.
 */
namespace StoneInlay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_S2C_StoneBurnishOrEnchantResult")]
	public class Msg_S2C_StoneBurnishOrEnchantResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field numbers 1 to 5 follow the property order here, but on the wire only the numbers
		/// count, so moving the properties around changes nothing.
		/// </summary>
		private int _nOperType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nOperType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nOperType
		{
			get { return _nOperType; }
			set { _nOperType = value; }
		}

		private int _nStoneType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStoneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nStoneType
		{
			get { return _nStoneType; }
			set { _nStoneType = value; }
		}

		private int _nResult;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nResult
		{
			get { return _nResult; }
			set { _nResult = value; }
		}

		private int _nCurLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nCurLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCurLevel
		{
			get { return _nCurLevel; }
			set { _nCurLevel = value; }
		}

		private int _nEnchantExp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nEnchantExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nEnchantExp
		{
			get { return _nEnchantExp; }
			set { _nEnchantExp = value; }
		}

		/// <summary>
		/// Stays null until protobuf-net meets fields that this contract does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
