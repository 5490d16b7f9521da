/*
 * Defines a protobuf-net message whose only payload is repeated field 1, a list of nested
 * SingleElixirInfo records.
 */
namespace alchemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ElixirInfo")]
	public class S_C_ElixirInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is read-only and starts empty, so it is never null, and deserializing adds each
		/// decoded entry to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SingleElixirInfo> _list = new global::System.Collections.Generic.List<SingleElixirInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SingleElixirInfo> list
		{
			get { return _list; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
