/*
 * Protobuf-net message that carries one required integer, plus a slot that keeps any fields this
 * contract does not declare.
 */
namespace IconWindowSpace
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IconWindow")]
    public class IconWindow : global::ProtoBuf.IExtensible
    {
		private int _iIconid;

		/// <summary>
		/// Encoded as a two's complement varint, so a negative value such as -1 takes ten bytes on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iIconid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iIconid
		{
			get { return _iIconid; }
			set { _iIconid = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
