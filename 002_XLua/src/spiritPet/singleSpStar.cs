/*
 * Protobuf-net contract for one star record: a required typeID, an optional star held in a
 * nullable field, and a repeated buffTab of buffInfo. It appears alone in
 * s_c_spiritPet_upgrade_star and as list elements in s_c_spiritPet_star_data.
 */
namespace spiritPet
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"singleSpStar")]
	public class singleSpStar : IExtensible
	{
		private int _typeID;
		[ProtoMember(1, IsRequired = true, Name=@"typeID", DataFormat = DataFormat.TwosComplement)]
		public int typeID
		{
			get { return _typeID; }
			set { _typeID = value; }
		}
		private int? _star;
		[ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = DataFormat.TwosComplement)]
		public int star
		{
			// An unset star reads as 0 and is left off the wire; assigning any value, 0 included,
			// makes it present.
			get { return _star ?? default(int); }
			set { _star = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool starSpecified
		{
			get { return _star != null; }
			set
			{
				// Changes state only when the flag flips: true on an unset star stores 0 through
				// the getter, false drops it back to null.
				if (value == (_star == null)) _star = value ? this.star : (int?)null;
			}
		}
		private bool ShouldSerializestar() { return starSpecified; }
		private void Resetstar() { starSpecified = false; }
	
		/// <summary>
		/// Readonly and setter-less, so deserialization fills this same list and an absent tag 3
		/// leaves it empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<buffInfo> _buffTab = new global::System.Collections.Generic.List<buffInfo>();
		[ProtoMember(3, Name=@"buffTab", DataFormat = DataFormat.Default)]
		public global::System.Collections.Generic.List<buffInfo> buffTab
		{
			get { return _buffTab; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
