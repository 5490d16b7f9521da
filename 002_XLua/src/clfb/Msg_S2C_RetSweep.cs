/*
 * Holds a required bool at tag 1 and a required int at tag 2, written even when false or 0, plus
 * unknown-field storage.
 */
using System;
using ProtoBuf;
using XLua;

namespace clfb 
{
	[global::System.Serializable, ProtoContract(Name=@"Msg_S2C_RetSweep")]
	public class Msg_S2C_RetSweep : IExtensible
	{
		public Msg_S2C_RetSweep()
		{
			
		}
		
		private bool _bSuccess;
		/// <summary>
		/// DataFormat.Default encodes a bool as a varint 0 or 1; being required, false is still
		/// sent as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bSuccess
		{
			get { return _bSuccess; }
			set { _bSuccess = value; }
		}
		private int _enterNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enterNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int enterNum
		{
			get { return _enterNum; }
			set { _enterNum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
