/*
 * Defines a protobuf-net message with two required integers, nIndex and nCount, plus an extension
 * slot for fields the class does not declare.
 */
using System;
using ProtoBuf;
namespace ActZbgSpace
{
	[Serializable, ProtoContract(Name = @"Msg_C2S_ActZbg_Buy")]
	public class Msg_C2S_ActZbg_Buy : IExtensible
	{
		public Msg_C2S_ActZbg_Buy() {}
		
		private int _nIndex;
		/// <summary>
		/// Both fields are required, so zeros are still written, and field numbers 1 and 2 must
		/// match the reading side.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = DataFormat.TwosComplement)]
		public int nIndex
		{
			get { return _nIndex; }
			set { _nIndex = value; }
		}
		private int _nCount;
		[ProtoMember(2, IsRequired = true, Name = @"nCount", DataFormat = DataFormat.TwosComplement)]
		public int nCount
		{
			get { return _nCount; }
			set { _nCount = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
