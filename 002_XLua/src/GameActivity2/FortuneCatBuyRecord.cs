/*
 * Defines a protobuf-net message pairing a required string, sName at tag 1, with a required
 * integer, nGetNum at tag 2. FortuneCatPanel holds a repeated list of these records.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FortuneCatBuyRecord")]
	public partial class FortuneCatBuyRecord : global::ProtoBuf.IExtensible
	{
		private string _sName;
		/// <summary>
		/// DataFormat.Default encodes the string as length-prefixed UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sName
		{
			get { return _sName; }
			set { _sName = value; }
		}

		private int _nGetNum;
		/// <summary>
		/// nGetNum is written even when it is 0, because the field is required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nGetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nGetNum
		{
			get { return _nGetNum; }
			set { _nGetNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
