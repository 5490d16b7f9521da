/*
 * Defines a protobuf-net message that wraps repeated field 1 of SingleElixirInfo records. Because
 * the wire format carries field numbers and not names, its bytes are laid out like
 * S_C_ElixirInfo's.
 */
namespace alchemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SingleAlchemyInfo")]
	public class S_C_SingleAlchemyInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is created empty and cannot be replaced, so callers fill it with Add and never
		/// see null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SingleElixirInfo> _SingleInfo = new global::System.Collections.Generic.List<SingleElixirInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"SingleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SingleElixirInfo> SingleInfo
		{
			get { return _SingleInfo; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
