/*
 * Holds one nested protobuf record with a required string and a required integer. The other
 * messages in this namespace carry these records inside their repeated recordList fields.
 */
namespace TreasureHunt {
	using System;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerRecord")]
	public partial class ServerRecord : global::ProtoBuf.IExtensible
	{
		public ServerRecord() {}
		
		private string _sName;
		/// <summary>
		/// The string is written length-prefixed as UTF-8; the integer after it uses a plain
		/// varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sName
		{
			get { return _sName; }
			set { _sName = value; }
		}
		private int _nItemID;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemID
		{
			get { return _nItemID; }
			set { _nItemID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
