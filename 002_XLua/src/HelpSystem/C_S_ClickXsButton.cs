/*
 * Protobuf-net message contract with two required int fields, numbered 1 and 2, and no logic
 * beyond storing them and keeping any unknown fields read from the wire.
 */
namespace HelpSystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ClickXsButton")]
	public class C_S_ClickXsButton : global::ProtoBuf.IExtensible
	{
		public C_S_ClickXsButton() {}
		
		private int _xuanShangId;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes on
		/// the wire instead of being zigzag-encoded.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"xuanShangId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int xuanShangId
		{
			get { return _xuanShangId; }
			set { _xuanShangId = value; }
		}
		private int _clickType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"clickType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int clickType
		{
			get { return _clickType; }
			set { _clickType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The extension store is created lazily, only when protobuf-net asks with createIfMissing
		/// true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
