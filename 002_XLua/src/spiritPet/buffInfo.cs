/*
 * Protobuf-net contract for one buff entry in singleSpStar.buffTab, holding two required integers:
 * typeId at tag 1 and level at tag 2.
 */
namespace spiritPet
{
	using System;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"buffInfo")]
	public class buffInfo : IExtensible
	{
		private int _typeId;
		[ProtoMember(1, IsRequired = true, Name=@"typeId", DataFormat = DataFormat.TwosComplement)]
		public int typeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}
		private int _level;
		/// <summary>
		/// Being required, level is written even when it is zero.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
