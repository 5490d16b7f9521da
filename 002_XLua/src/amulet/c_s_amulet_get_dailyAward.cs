/*
 * Defines a protobuf-net message whose single required integer, type, is field 1.
 */
namespace amulet
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_amulet_get_dailyAward")]
	public class c_s_amulet_get_dailyAward : global::ProtoBuf.IExtensible
	{
		private int _type;
		/// <summary>
		/// IsRequired forces type to be written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
