/*
 * Carries one required integer, nCopyTypeID, at protobuf tag 1, with unknown-field storage; a
 * value of 0 is still written because the field is required.
 */
using System;
using ProtoBuf;
using XLua;

namespace copy 
{
	[global::System.Serializable, ProtoContract(Name=@"C_S_Reset_Copy")]
	public class C_S_Reset_Copy : IExtensible
	{
		public C_S_Reset_Copy()
		{
			
		}
		
		private int _nCopyTypeID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCopyTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCopyTypeID
		{
			get { return _nCopyTypeID; }
			set { _nCopyTypeID = value; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
