/*
 * Describes one entry as three required protobuf-net fields, tagged 1 to 3, and keeps unknown
 * fields for round-tripping; Msg_S2C_OpenPanel carries a list of these.
 */
using System;
using ProtoBuf;
using XLua;

namespace clfb 
{
	[global::System.Serializable, ProtoContract(Name=@"CopyInfo")]
	public class CopyInfo : IExtensible
	{
		public CopyInfo()
		{
			
		}
		
		private int _copyId;
		/// <summary>
		/// IsRequired makes the field go on the wire even at 0; TwosComplement is a plain varint,
		/// so a negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int copyId
		{
			get { return _copyId; }
			set { _copyId = value; }
		}
		private int _enterNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enterNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int enterNum
		{
			get { return _enterNum; }
			set { _enterNum = value; }
		}
	
		private bool _bSweep;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bSweep", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bSweep
		{
			get { return _bSweep; }
			set { _bSweep = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
