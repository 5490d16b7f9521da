/*
 * Maps an incoming protobuf message with a required integer, a required nested TreasureWareInfo, a
 * required bool and two optional integers. Each optional integer keeps a nullable backing field.
 * Its Specified flag and the private ShouldSerialize and Reset methods let protobuf-net skip a
 * value that was never set.
 */
namespace TreasureWare {
	using System;
	using System.ComponentModel;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_RetTreasureWareInfo")]
	public partial class S_C_RetTreasureWareInfo : global::ProtoBuf.IExtensible
	{
		public S_C_RetTreasureWareInfo() {}
		
		private int _nType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private TreasureWareInfo _newInfo;
		/// <summary>
		/// The nested message is written length-delimited under tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public TreasureWareInfo newInfo
		{
			get { return _newInfo; }
			set { _newInfo = value; }
		}
		private bool _bResult;
		/// <summary>
		/// With DataFormat.Default the bool is written as a varint, 1 for true and 0 for false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bResult
		{
			get { return _bResult; }
			set { _bResult = value; }
		}
		/// <summary>
		/// Null means tag 4 was absent. The getter still returns 0, so check nCritIdSpecified
		/// before treating 0 as a received value.
		/// </summary>
		private int? _nCritId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nCritId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nCritId
		{
			get { return _nCritId ?? default(int); }
			set { _nCritId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCritIdSpecified
		{
			get { return _nCritId != null; }
			// Changes state only on a real flip. Setting it to true while null stores 0, and that
			// 0 is then written. Setting it to false drops any stored value.
			set { if (value == (_nCritId == null)) _nCritId = value ? this.nCritId : (int?)null; }
		}
		private bool ShouldSerializenCritId() { return nCritIdSpecified; }
		private void ResetnCritId() { nCritIdSpecified = false; }

		/// <summary>
		/// Works the same way as nCritId under tag 5. Assigning nCritNum, even 0, marks it as
		/// present.
		/// </summary>
		private int? _nCritNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nCritNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nCritNum
		{
			get { return _nCritNum ?? default(int); }
			set { _nCritNum = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCritNumSpecified
		{
			get { return _nCritNum != null; }
			set { if (value == (_nCritNum == null)) _nCritNum = value ? this.nCritNum : (int?)null; }
		}
		private bool ShouldSerializenCritNum() { return nCritNumSpecified; }
		private void ResetnCritNum() { nCritNumSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
