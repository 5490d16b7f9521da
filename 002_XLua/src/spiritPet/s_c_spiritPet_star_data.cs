/*
 * Protobuf-net contract carrying a repeated list of singleSpStar records under tag 1; each record
 * nests its own buffTab list of buffInfo.
 */
namespace spiritPet
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"s_c_spiritPet_star_data")]
	public class s_c_spiritPet_star_data : IExtensible
	{
		/// <summary>
		/// Getter-only list initialised here, so deserialized items are appended to it and an
		/// absent field leaves it empty, not null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<singleSpStar> _starTab = new global::System.Collections.Generic.List<singleSpStar>();
		[ProtoMember(1, Name=@"starTab", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<singleSpStar> starTab
		{
			get { return _starTab; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
