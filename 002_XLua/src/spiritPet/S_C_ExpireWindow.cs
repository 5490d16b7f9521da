/*
 * Protobuf-net contract with one required integer, typeID, at tag 1 and an extension slot for
 * unrecognised fields.
 */
namespace spiritPet
{
	using System;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"S_C_ExpireWindow")]
	public class S_C_ExpireWindow : IExtensible
	{
		private int _typeID;
		/// <summary>
		/// Being required, typeID is written even when it is zero.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"typeID", DataFormat = DataFormat.TwosComplement)]
		public int typeID
		{
			get { return _typeID; }
			set { _typeID = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
