/*
 * Holds one optional integer, tag 1, as a protobuf-net message. An unset value reads as 0. The
 * nullable backing field, the Specified flag and the ShouldSerialize and Reset methods let the
 * serializer tell an absent field from an explicit 0, and skip writing the field when it is
 * absent.
 */
namespace Treasure
{
	using System;
	[System.Reflection.Obfuscation(Exclude = true)]
    [ProtoBuf.ProtoContract(Name = @"CanTreasureDig")]
    [Serializable]
    public class CanTreasureDig : ProtoBuf.IExtensible
    {
		private System.Nullable<int> _nTreasureDigFlag;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nTreasureDigFlag", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nTreasureDigFlag
		{
			get { return _nTreasureDigFlag ?? default(int); }
			set { _nTreasureDigFlag = value; }
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nTreasureDigFlagSpecified
		{
			get { return _nTreasureDigFlag != null; }
			// The setter only acts when the state changes. With the field null, setting true
			// stores the getter's 0. With the field at 5, setting true keeps 5, while setting
			// false clears it to null.
			set { if (value == (_nTreasureDigFlag == null))_nTreasureDigFlag = value ? nTreasureDigFlag : (int?)null; }
		}
		private bool ShouldSerializenTreasureDigFlag() { return nTreasureDigFlagSpecified; }
		private void ResetnTreasureDigFlag() { nTreasureDigFlagSpecified = false; }
		
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
