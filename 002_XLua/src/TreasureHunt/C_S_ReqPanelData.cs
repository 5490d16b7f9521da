/*
 * Holds a one-field protobuf message: a single required integer under tag 1, set by the caller
 * before serializing.
 */
namespace TreasureHunt {
	using System;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ReqPanelData")]
	public partial class C_S_ReqPanelData : global::ProtoBuf.IExtensible
	{
		public C_S_ReqPanelData() {}
		
		private int _nType;
		/// <summary>
		/// Because the field is required, it is written even when left at 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
