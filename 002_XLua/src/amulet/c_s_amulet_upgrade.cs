/*
 * Defines a protobuf-net message whose single required integer, type, is field 1. Its wire layout
 * is the same as c_s_amulet_get_dailyAward's.
 */
namespace amulet
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_amulet_upgrade")]
	public class c_s_amulet_upgrade : global::ProtoBuf.IExtensible
	{
		private int _type;
		/// <summary>
		/// A type of 0 is still written because the field is required.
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
