/*
 * Protobuf-net contract carrying a repeated list of SpiritPetInfo entries under tag 1, each
 * encoded as a nested length-prefixed message.
 */
namespace spiritPet
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"S_C_ActiveSpiritPetList")]
	public class S_C_ActiveSpiritPetList : IExtensible
	{
		/// <summary>
		/// The list is created here and exposed without a setter, so deserialization appends into
		/// it; an empty list writes nothing and reads back empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SpiritPetInfo> _spiritPetList = new global::System.Collections.Generic.List<SpiritPetInfo>();
		[ProtoMember(1, Name=@"spiritPetList", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<SpiritPetInfo> spiritPetList
		{
			get { return _spiritPetList; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
