/*
 * Same shape as Msg_C2S_EnterCopy under a different contract name: one required copyId at tag 1,
 * written even when 0, plus storage for unknown fields.
 */
using System;
using ProtoBuf;
using XLua;

namespace clfb 
{
	[global::System.Serializable, ProtoContract(Name=@"Msg_C2S_SweepCopy")]
	public class Msg_C2S_SweepCopy : IExtensible
	{
		public Msg_C2S_SweepCopy()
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
