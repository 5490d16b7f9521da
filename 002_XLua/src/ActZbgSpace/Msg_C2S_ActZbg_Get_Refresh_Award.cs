/*
 * Defines a protobuf-net message carrying one required integer, nIndex, under field number 1, with
 * an extension slot for fields the class does not declare.
 */
using System;
using ProtoBuf;
namespace ActZbgSpace
{
	[Serializable, ProtoContract(Name = @"Msg_C2S_ActZbg_Get_Refresh_Award")]
	public class Msg_C2S_ActZbg_Get_Refresh_Award : IExtensible
	{
		public Msg_C2S_ActZbg_Get_Refresh_Award() {}
		
		private int _nIndex;
		[ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = DataFormat.TwosComplement)]
		public int nIndex
		{
			get { return _nIndex; }
			set { _nIndex = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// The extension storage is created only when protobuf-net calls this with createIfMissing
		/// set to true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
