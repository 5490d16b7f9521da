/*
 * Carries a repeated list of TreasureWareInfo records as the only field, tag 1, of a protobuf-net
 * message. An empty list writes no bytes for that field.
 */
namespace TreasureWare
{
	using System;
    using System.Collections.Generic;
	[System.Reflection.Obfuscation(Exclude = true)]
    [ProtoBuf.ProtoContract(Name = @"S_C_housePet_base_data")]
    [Serializable]
    public class S_C_housePet_base_data : ProtoBuf.IExtensible
    {
		private readonly global::System.Collections.Generic.List<TreasureWare.TreasureWareInfo> _list = new global::System.Collections.Generic.List<TreasureWare.TreasureWareInfo>();
		[ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TreasureWare.TreasureWareInfo> list
		{
			get { return _list; }
		}
		
		/// <summary>
		/// Holds fields with unknown tags kept during deserialization. It is created only when
		/// GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
