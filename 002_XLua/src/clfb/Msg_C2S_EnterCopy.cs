/*
 * Carries one required integer, copyId, as protobuf field 1; the extension object keeps any fields
 * this class does not know, so they survive a decode and re-encode.
 */
using System;
using ProtoBuf;
using XLua;

namespace clfb 
{
	[global::System.Serializable, ProtoContract(Name=@"Msg_C2S_EnterCopy")]
	public class Msg_C2S_EnterCopy : IExtensible
	{
		public Msg_C2S_EnterCopy()
		{
			
		}
		
		private int _copyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int copyId
		{
			get { return _copyId; }
			set { _copyId = value; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
