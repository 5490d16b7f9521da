/*
 * Defines protobuf-net message contracts for stone inlay data. The first is an equipment entry
 * with a position, an inlay flag, a repeated list of int stone types and a repeated list of nested
 * stone entries. The second is a stone entry with two required ints and four optional ints, and
 * the third pairs an item id with a count. The ProtoMember field numbers, not the property names,
 * identify each value on the wire, so they must stay stable for both ends to agree.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace StoneInlay
{
	[Serializable, ProtoContract(Name=@"sStoneInlayEquipInfo")]
	public partial class sStoneInlayEquipInfo : IExtensible
	{
		/// <summary>
		/// Serializers create the empty instance through this constructor and then fill its
		/// members.
		/// </summary>
		public sStoneInlayEquipInfo() {}

		private int _nPos;
		/// <summary>
		/// IsRequired makes protobuf-net write the field even when it holds the default, so a
		/// position of 0 is still sent. TwosComplement encodes it as a plain varint, so a negative
		/// value takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = DataFormat.TwosComplement)]
		public int nPos
		{
			get { return _nPos; }
			set { _nPos = value; }
		}
		private bool _bCanInlay;
		[ProtoMember(2, IsRequired = true, Name=@"bCanInlay", DataFormat = DataFormat.Default)]
		public bool bCanInlay
		{
			get { return _bCanInlay; }
			set { _bCanInlay = value; }
		}
		/// <summary>
		/// This list has no setter, so deserialization appends decoded items into this existing
		/// list. An empty list writes nothing for field 3.
		/// </summary>
		private readonly List<int> _nStoneType = new List<int>();
		[ProtoMember(3, Name=@"nStoneType", DataFormat = DataFormat.TwosComplement)]
		public List<int> nStoneType
			{ get { return _nStoneType; } }
		private readonly List<StoneInlay.sStoneInlayStoneInfo> _stoneList = new List<StoneInlay.sStoneInlayStoneInfo>();
		[ProtoMember(4, Name=@"stoneList", DataFormat = DataFormat.Default)]
		public List<StoneInlay.sStoneInlayStoneInfo> stoneList
			{ get { return _stoneList; } }

		/// <summary>
		/// Holds wire fields whose numbers this contract does not declare, so they survive a
		/// read-then-write round trip. It is created lazily, only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"sStoneInlayStoneInfo")]
	public partial class sStoneInlayStoneInfo : IExtensible
	{
		private int _nStonePos;
		[ProtoMember(1, IsRequired = true, Name=@"nStonePos", DataFormat = DataFormat.TwosComplement)]
		public int nStonePos
		{
			get { return _nStonePos; }
			set { _nStonePos = value; }
		}
		private int _nItemID;
		[ProtoMember(2, IsRequired = true, Name=@"nItemID", DataFormat = DataFormat.TwosComplement)]
		public int nItemID
		{
			get { return _nItemID; }
			set { _nItemID = value; }
		}
		/// <summary>
		/// Null means optional field 3 was never set. That is distinct from an explicit 0, even
		/// though the getter returns 0 in both cases.
		/// </summary>
		private int? _nBurnishLevel;
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nBurnishLevelSpecified
		{
			get { return _nBurnishLevel != null; }
			set
			{
				// State changes only when the requested flag differs from the current one. Turning
				// it on when unset stores the getter's default of 0, and turning it off clears it
				// to null. For example, with 5 stored, setting true keeps 5 and setting false
				// drops it.
				if (value == (_nBurnishLevel == null)) _nBurnishLevel = value
					? nBurnishLevel
					: (int?)null;
			}
		}
		/// <summary>
		/// protobuf-net looks these up by name: the field is written only when a value was set, and
		/// Reset returns it to unset.
		/// </summary>
		private bool ShouldSerializenBurnishLevel() { return nBurnishLevelSpecified; }
		private void ResetnBurnishLevel() { nBurnishLevelSpecified = false; }
		[ProtoMember(3, IsRequired = false, Name=@"nBurnishLevel", DataFormat = DataFormat.TwosComplement)]
		public int nBurnishLevel
		{
			get { return _nBurnishLevel ?? default(int); }
			set { _nBurnishLevel = value; }
		}
		/// <summary>
		/// Fields 4, 5 and 6 follow the same optional pattern as field 3. Assigning through the
		/// value property marks a field as specified, even when the value assigned is 0.
		/// </summary>
		private int? _nEnchantLevel;
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nEnchantLevelSpecified
		{
			get { return _nEnchantLevel != null; }
			set
			{
				if (value == (_nEnchantLevel == null)) _nEnchantLevel = value
					? nEnchantLevel
					: (int?)null;
			}
		}
		private bool ShouldSerializenEnchantLevel() { return nEnchantLevelSpecified; }
		private void ResetnEnchantLevel() { nEnchantLevelSpecified = false; }
		[ProtoMember(4, IsRequired = false, Name=@"nEnchantLevel", DataFormat = DataFormat.TwosComplement)]
		public int nEnchantLevel
		{
			get { return _nEnchantLevel ?? default(int); }
			set { _nEnchantLevel = value; }
		}
		private int? _nEnchantExp;
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nEnchantExpSpecified
		{
			get { return _nEnchantExp != null; }
			set
			{
				if (value == (_nEnchantExp == null)) _nEnchantExp = value
					? nEnchantExp
					: (int?)null;
			}
		}
		private bool ShouldSerializenEnchantExp() { return nEnchantExpSpecified; }
		private void ResetnEnchantExp() { nEnchantExpSpecified = false; }
		[ProtoMember(5, IsRequired = false, Name=@"nEnchantExp", DataFormat = DataFormat.TwosComplement)]
		public int nEnchantExp
		{
			get { return _nEnchantExp ?? default(int); }
			set { _nEnchantExp = value; }
		}
		private int? _nEnchantRate;
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nEnchantRateSpecified
		{
			get { return _nEnchantRate != null; }
			set
			{
				if (value == (_nEnchantRate == null)) _nEnchantRate = value
					? nEnchantRate
					: (int?)null;
			}
		}
		private bool ShouldSerializenEnchantRate() { return nEnchantRateSpecified; }
		private void ResetnEnchantRate() { nEnchantRateSpecified = false; }
		[ProtoMember(6, IsRequired = false, Name=@"nEnchantRate", DataFormat = DataFormat.TwosComplement)]
		public int nEnchantRate
		{
			get { return _nEnchantRate ?? default(int); }
			set { _nEnchantRate = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"sStoneInlayAutoFusionInfo")]
	public partial class sStoneInlayAutoFusionInfo : IExtensible
	{
		private int _nItemID;
		[ProtoMember(1, IsRequired = true, Name=@"nItemID", DataFormat = DataFormat.TwosComplement)]
		public int nItemID
		{
			get { return _nItemID; }
			set { _nItemID = value; }
		}
		/// <summary>
		/// Both fields are required, so an item id and a count of 0 are still written to the wire.
		/// </summary>
		private int _nCount;
		[ProtoMember(2, IsRequired = true, Name=@"nCount", DataFormat = DataFormat.TwosComplement)]
		public int nCount
		{
			get { return _nCount; }
			set { _nCount = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
