/*
 * Protobuf-net contract with one required integer, typeID, at tag 1; on the wire it matches the
 * other single-typeID messages in this namespace.
 */
namespace spiritPet
{
	using System;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"C_S_ReqChangeSpiritPetAppearance")]
	public class C_S_ReqChangeSpiritPetAppearance : IExtensible
	{
		private int _typeID;
		[ProtoMember(1, IsRequired = true, Name=@"typeID", DataFormat = DataFormat.TwosComplement)]
		public int typeID
		{
			get { return _typeID; }
			set { _typeID = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Creates the extension store only when createIfMissing is true; protobuf-net keeps
		/// unrecognised fields there so they survive re-serialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
