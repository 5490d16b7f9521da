/*
 * Defines a protobuf-net message whose single required integer, buyNum, is field 1.
 * s_c_buy_depotCell_price uses the same field number for its own buyNum.
 */
namespace bagdepotsystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_buy_depotCell_confirm")]
	public class c_s_buy_depotCell_confirm : global::ProtoBuf.IExtensible
	{
		private int _buyNum;
		/// <summary>
		/// The value is encoded as a plain varint, so a negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buyNum
		{
			get { return _buyNum; }
			set { _buyNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
