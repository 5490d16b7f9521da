/*
 * Declares a message with no fields, so its encoding is empty except for unknown fields the
 * extension object kept.
 */
using System;
using ProtoBuf;
using XLua;

namespace copy 
{
	[global::System.Serializable, ProtoContract(Name=@"S_C_Buy_Marry_Copy_Gain_Scale_Res")]
	public class S_C_Buy_Marry_Copy_Gain_Scale_Res : IExtensible
	{
		public S_C_Buy_Marry_Copy_Gain_Scale_Res()
		{
			
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
