/*
 * Protobuf-net contract for one element of S_C_ActiveSpiritPetList: two required integers, typeID
 * and state, and an optional nTime held in a nullable field. The Specified, ShouldSerialize and
 * Reset members let protobuf-net and XmlSerializer tell an absent nTime from one that was set.
 */
namespace spiritPet
{
	using System;
	using System.ComponentModel;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"SpiritPetInfo")]
	public class SpiritPetInfo : IExtensible
	{
		private int _typeID;
		[ProtoMember(1, IsRequired = true, Name=@"typeID", DataFormat = DataFormat.TwosComplement)]
		public int typeID
		{
			get { return _typeID; }
			set { _typeID = value; }
		}
		private int _state;
		[ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private int? _nTime;
		[ProtoMember(3, IsRequired = false, Name=@"nTime", DataFormat = DataFormat.TwosComplement)]
		public int nTime
		{
			// An unset nTime reads as -1 rather than 0, yet is still not written; only an explicit
			// assignment, even of -1, puts tag 3 on the wire.
			get { return _nTime ?? -1; }
			set { _nTime = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool nTimeSpecified
		{
			get { return _nTime != null; }
			set
			{
				// Acts only when the flag would change: setting true on an unset field stores the
				// getter's value, so it becomes -1; setting false clears it to null.
				if (value == (_nTime == null)) _nTime = value ? this.nTime : (int?)null;
			}
		}
		private bool ShouldSerializenTime() { return nTimeSpecified; }
		private void ResetnTime() { nTimeSpecified = false; }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
