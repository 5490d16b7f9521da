/*
 * Protobuf-net contract with two optional integers, nItem at tag 1 and nNum at tag 2, each kept in
 * a nullable field so presence is tracked apart from value. Neither field is required, so an
 * AwardInfo with nothing assigned writes no field bytes.
 */
namespace tehui
{
	using System;
	using System.ComponentModel;
	using ProtoBuf;
	using System.Xml.Serialization;

	[Serializable, ProtoContract(Name=@"AwardInfo")]
	public class AwardInfo : IExtensible
	{
		private int? _nItem;
		[ProtoMember(1, IsRequired = false, Name=@"nItem", DataFormat = DataFormat.TwosComplement)]
		public int nItem
		{
			// Unset reads as 0, so check nItemSpecified to tell a missing item from an explicit 0.
			get { return _nItem ?? default(int); }
			set { _nItem = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool nItemSpecified
		{
			get { return _nItem != null; }
			set
			{
				// Runs only when the flag changes: true on an unset field stores 0, false on a set
				// field clears it to null; repeating the current state does nothing.
				if (value == (_nItem == null)) _nItem = value ? this.nItem : (int?)null;
			}
		}
		/// <summary>
		/// protobuf-net calls these by name to decide whether to write nItem and to clear it.
		/// </summary>
		private bool ShouldSerializenItem() { return nItemSpecified; }
		private void ResetnItem() { nItemSpecified = false; }
	
		private int? _nNum;
		[ProtoMember(2, IsRequired = false, Name=@"nNum", DataFormat = DataFormat.TwosComplement)]
		public int nNum
		{
			// Like nItem, an unset nNum reads as 0 and is written only after assignment.
			get { return _nNum ?? default(int); }
			set { _nNum = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool nNumSpecified
		{
			get { return _nNum != null; }
			set
			{
				if (value == (_nNum == null)) _nNum = value ? this.nNum : (int?)null;
			}
		}
		private bool ShouldSerializenNum() { return nNumSpecified; }
		private void ResetnNum() { nNumSpecified = false; }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
