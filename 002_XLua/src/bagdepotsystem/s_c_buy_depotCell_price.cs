/*
 * Defines a protobuf-net message that pairs buyNum (field 1) with costDiamond (field 2). Both are
 * required ints, so both are always written. It shares field 1 with c_s_buy_depotCell_confirm.
 */
namespace bagdepotsystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_buy_depotCell_price")]
	public class s_c_buy_depotCell_price : global::ProtoBuf.IExtensible
	{
		private int _buyNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buyNum
		{
			get { return _buyNum; }
			set { _buyNum = value; }
		}

		private int _costDiamond;
		/// <summary>
		/// As a varint, costDiamond 150 takes two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"costDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int costDiamond
		{
			get { return _costDiamond; }
			set { _costDiamond = value; }
		}

		/// <summary>
		/// Holds fields that match no member here so they are written out again when the object is
		/// serialized.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
