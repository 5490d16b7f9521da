/*
 * Protocol-buffer contracts for entering a copy: Msg_C2S_EnterCopy carries one copy id,
 * C2SMemberAnswer one answer value, and Msg_S2C_OpenPanel a repeated list of CopyInfo entries,
 * each pairing a copy id with an enter count. protobuf-net lays each type out on the wire by its
 * ProtoMember tag numbers, not by property names, so the tags must match the peer's schema.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GroupCopy
{
	[ProtoContract(Name = "Msg_C2S_EnterCopy")]
	[System.Serializable]
	public class Msg_C2S_EnterCopy : IExtensible
	{

		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is 0, and TwosComplement
		/// encodes it as a plain varint, so a negative copyId takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "copyId", DataFormat = DataFormat.TwosComplement)]
		public int copyId
		{
			get;set;
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "C2SMemberAnswer")]
	[System.Serializable]
	public class C2SMemberAnswer : IExtensible
	{

		[ProtoMember(1, IsRequired = true, Name = "nAnswer", DataFormat = DataFormat.TwosComplement)]
		public int nAnswer
		{
			get;set;
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "Msg_S2C_OpenPanel")]
	[System.Serializable]
	public class Msg_S2C_OpenPanel : IExtensible
	{

		/// <summary>
		/// The list is readonly and has no setter, so deserialization adds entries to this same
		/// instance, and an empty list writes no bytes at all.
		/// </summary>
		private readonly List<CopyInfo> _copyInfoList = new List<CopyInfo>();

		[ProtoMember(1, Name = "copyInfoList", DataFormat = DataFormat.Default)]
		public List<CopyInfo> copyInfoList
		{
			get { return _copyInfoList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "CopyInfo")]
	[System.Serializable]
	public class CopyInfo : IExtensible
	{

		[ProtoMember(1, IsRequired = true, Name = "copyId", DataFormat = DataFormat.TwosComplement)]
		public int copyId
		{
			get;set;
		}

		[ProtoMember(2, IsRequired = true, Name = "enterNum", DataFormat = DataFormat.TwosComplement)]
		public int enterNum
		{
			get;set;
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
