/*
 * Protobuf-net contract holding one required integer, typeId, at tag 1. The lower-case d differs
 * from typeID elsewhere, but only the tag number and type matter on the wire.
 */
namespace spiritPet
{
	using System;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"c_s_spiritPet_upgrade_star")]
	public class c_s_spiritPet_upgrade_star : IExtensible
	{
		private int _typeId;
		[ProtoMember(1, IsRequired = true, Name=@"typeId", DataFormat = DataFormat.TwosComplement)]
		public int typeId
		{
			get { return _typeId; }
			set { _typeId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
