/*
 * Protobuf-net message contract holding one required bool, field 1, plus protobuf-net's store for
 * unknown fields. Because the field is required, it is written even when false.
 */
namespace HelpSystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ShowHelpSystem")]
	public class S_C_ShowHelpSystem : global::ProtoBuf.IExtensible
	{
		public S_C_ShowHelpSystem() {}
		
		private bool _isShow;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isShow
		{
			get { return _isShow; }
			set { _isShow = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
