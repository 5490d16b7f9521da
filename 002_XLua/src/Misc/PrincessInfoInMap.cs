/*
 * Protobuf-net contract for a single map position given as two required string coordinates, sX and
 * sY. It has no logic beyond storing the fields. The explicit IExtensible implementation keeps
 * unrecognised fields from incoming data in extensionObject, so they survive re-serialization.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using XLua;
namespace Misc
{
	[Serializable]
	[ProtoContract(Name = @"PrincessInfoInMap")]

	public partial class PrincessInfoInMap : IExtensible
	{
		public PrincessInfoInMap() {}
		
		private string _sX;
		[ProtoMember(1, IsRequired = true, Name = @"sX", DataFormat = DataFormat.Default)]
		public string sX
		{
			get => _sX;
			set => _sX = value;
		}
		private string _sY;
		[ProtoMember(2, IsRequired = true, Name = @"sY", DataFormat = DataFormat.Default)]
		public string sY
		{
			get => _sY;
			set => _sY = value;
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
