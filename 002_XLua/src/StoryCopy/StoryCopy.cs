/*
 * Defines two protobuf-net message contracts: one carries a copy id with a completion flag, and
 * the other carries only a copy id. Every field is required, so each is written even when it is 0
 * or false.
 */
using System;
using ProtoBuf;

namespace StoryCopy
{
	[Serializable, ProtoContract(Name=@"Msg_S2C_OpenPanel")]
	public partial class Msg_S2C_OpenPanel : IExtensible
	{
		private int _copyId;
		[ProtoMember(1, IsRequired = true, Name=@"copyId", DataFormat = DataFormat.TwosComplement)]
		public int copyId
		{
			get { return _copyId; }
			set { _copyId = value; }
		}
		private bool _bComplete;
		/// <summary>
		/// The Default format writes the bool as a varint of 0 or 1.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"bComplete", DataFormat = DataFormat.Default)]
		public bool bComplete
		{
			get { return _bComplete; }
			set { _bComplete = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Msg_C2S_EnterCopy")]
	public partial class Msg_C2S_EnterCopy : IExtensible
	{
		private int _copyId;
		[ProtoMember(1, IsRequired = true, Name=@"copyId", DataFormat = DataFormat.TwosComplement)]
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
