/*
 * Defines a protobuf-net message whose single required integer, key, is field 1.
 */
namespace amulet
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_amulet_buy_use_cost_item")]
	public class c_s_amulet_buy_use_cost_item : global::ProtoBuf.IExtensible
	{
		private int _key;
		/// <summary>
		/// As a TwosComplement varint, key 300 encodes in two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int key
		{
			get { return _key; }
			set { _key = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
