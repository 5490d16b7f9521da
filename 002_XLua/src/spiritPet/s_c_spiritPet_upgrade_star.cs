/*
 * Protobuf-net contract wrapping one required nested singleSpStar record, info, at tag 1.
 */
namespace spiritPet
{
	using System;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"s_c_spiritPet_upgrade_star")]
	public class s_c_spiritPet_upgrade_star : IExtensible
	{
		private singleSpStar _info;
		/// <summary>
		/// Written as a length-prefixed nested message, the same shape as each element of
		/// s_c_spiritPet_star_data.starTab.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"info", DataFormat = DataFormat.Default)]
		public singleSpStar info
		{
			get { return _info; }
			set { _info = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
