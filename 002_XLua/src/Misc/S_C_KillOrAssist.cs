/*
 * Defines KillData, which holds two required zigzag-encoded ints, nType and nNum, and
 * S_C_KillOrAssist, which wraps it. Although the wrapper's field is called list, it holds exactly
 * one KillData under tag 1 and is not a repeated field. That reference stays null until it is set
 * or deserialized.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using XLua;
namespace Misc
{
	[Serializable]
	[ProtoContract(Name = @"KillData")]
	public partial class KillData : IExtensible
	{
		public KillData() {}
		
		/// <summary>
		/// ZigZag encoding keeps small negative values short on the wire, where plain varint
		/// encoding would spend ten bytes on any negative int.
		/// </summary>
		private int _nType;
		[ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = DataFormat.ZigZag)]
		public int nType
		{
			get => _nType;
			set => _nType = value;
		}
		private int _nNum;
		[ProtoMember(2, IsRequired = true, Name = @"nNum", DataFormat = DataFormat.ZigZag)]
		public int nNum
		{
			get => _nNum;
			set => _nNum = value;
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
    
	[Serializable]
	[ProtoContract(Name = @"S_C_KillOrAssist")]
	public partial class S_C_KillOrAssist : IExtensible
	{
		public S_C_KillOrAssist() {}
		
		private KillData _list;
		[ProtoMember(1, IsRequired = true, Name = @"list", DataFormat = DataFormat.Default)]
		public KillData list
		{
			get => _list;
			set => _list = value;
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
