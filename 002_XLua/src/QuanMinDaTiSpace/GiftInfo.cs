/*
 * Defines protobuf-net message contracts: GiftInfo with six optional integers and a nested
 * RightNum message, RightNum with one optional integer, and AwardInfo with two repeated award
 * lists, an optional rank and an optional condition string. Each optional scalar keeps a nullable
 * backing field so that "never set" stays distinct from zero or empty. The getters hide this by
 * returning 0 or "", while the matching Specified property reports or clears presence.
 * protobuf-net finds the private ShouldSerializeX and ResetX methods by naming convention, which
 * lets it skip unset members when writing and clear them on reset. Fields it does not recognise
 * are kept in a per-object extension store through IExtensible.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using QuanMinDaTiSpace;
namespace QuanMinDaTiSpace
{
	[Serializable, ProtoContract(Name=@"GiftInfo")]
	public class GiftInfo : IExtensible
	{
		/// <summary>
		/// Null means the field is absent; assigning any value, even 0, makes it present, so it
		/// will be written.
		/// </summary>
		private int? _nNeedRightOfKing;
		[ProtoMember(1, IsRequired = false, Name=@"nNeedRightOfKing", DataFormat = DataFormat.TwosComplement)]
		public int nNeedRightOfKing
		{
			// Example: on a fresh instance this returns 0 while nNeedRightOfKingSpecified is
			// false, so reading the value alone cannot tell "sent as 0" from "not sent".
			get { return _nNeedRightOfKing ?? default(int); }
			set { _nNeedRightOfKing = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNeedRightOfKingSpecified
		{
			get { return _nNeedRightOfKing != null; }
			// The body runs only when the requested presence differs from the current one. Passing
			// true on an unset field stores the getter's current result, 0, so the field becomes
			// present with value 0. Passing false on a set field clears it to null. Repeating the
			// current state changes nothing, so an existing value is never overwritten here.
			set { if (value == (_nNeedRightOfKing == null)) _nNeedRightOfKing = value ? nNeedRightOfKing : (int?)null; }
		}
		/// <summary>
		/// Found by name by protobuf-net; returning false keeps the member off the wire entirely.
		/// </summary>
		private bool ShouldSerializenNeedRightOfKing() { return nNeedRightOfKingSpecified; }
		/// <summary>
		/// Clearing goes through the Specified setter, so the backing field ends up null rather
		/// than 0.
		/// </summary>
		private void ResetnNeedRightOfKing() { nNeedRightOfKingSpecified = false; }

		private int? _nNeedRightOfGod;
		[ProtoMember(2, IsRequired = false, Name=@"nNeedRightOfGod", DataFormat = DataFormat.TwosComplement)]
		public int nNeedRightOfGod
		{
			get { return _nNeedRightOfGod ?? default(int); }
			set { _nNeedRightOfGod = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nNeedRightOfGodSpecified
		{
			get { return _nNeedRightOfGod != null; }
			set { if (value == (_nNeedRightOfGod == null)) _nNeedRightOfGod = value ? nNeedRightOfGod : (int?)null; }
		}
		private bool ShouldSerializenNeedRightOfGod() { return nNeedRightOfGodSpecified; }
		private void ResetnNeedRightOfGod() { nNeedRightOfGodSpecified = false; }

		private int? _nStateOfKing;
		[ProtoMember(3, IsRequired = false, Name=@"nStateOfKing", DataFormat = DataFormat.TwosComplement)]
		public int nStateOfKing
		{
			get { return _nStateOfKing ?? default(int); }
			set { _nStateOfKing = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nStateOfKingSpecified
		{
			get { return _nStateOfKing != null; }
			set { if (value == (_nStateOfKing == null)) _nStateOfKing = value ? nStateOfKing : (int?)null; }
		}
		private bool ShouldSerializenStateOfKing() { return nStateOfKingSpecified; }
		private void ResetnStateOfKing() { nStateOfKingSpecified = false; }

		private int? _nStateOfGod;
		[ProtoMember(4, IsRequired = false, Name=@"nStateOfGod", DataFormat = DataFormat.TwosComplement)]
		public int nStateOfGod
		{
			get { return _nStateOfGod ?? default(int); }
			set { _nStateOfGod = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nStateOfGodSpecified
		{
			get { return _nStateOfGod != null; }
			set { if (value == (_nStateOfGod == null)) _nStateOfGod = value ? nStateOfGod : (int?)null; }
		}
		private bool ShouldSerializenStateOfGod() { return nStateOfGodSpecified; }
		private void ResetnStateOfGod() { nStateOfGodSpecified = false; }

		/// <summary>
		/// A nested message has no Specified pair; presence is just a non-null reference, and the
		/// getter can return null, so callers must check before reading nRight.
		/// </summary>
		private RightNum _nAlreadyRight = null;
		[ProtoMember(5, IsRequired = false, Name=@"nAlreadyRight", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RightNum nAlreadyRight
		{
			get { return _nAlreadyRight; }
			set { _nAlreadyRight = value; }
		}

		private int? _nKingItem;
		[ProtoMember(6, IsRequired = false, Name=@"nKingItem", DataFormat = DataFormat.TwosComplement)]
		public int nKingItem
		{
			get { return _nKingItem ?? default(int); }
			set { _nKingItem = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nKingItemSpecified
		{
			get { return _nKingItem != null; }
			set { if (value == (_nKingItem == null)) _nKingItem = value ? nKingItem : (int?)null; }
		}
		private bool ShouldSerializenKingItem() { return nKingItemSpecified; }
		private void ResetnKingItem() { nKingItemSpecified = false; }

		private int? _nGodItem;
		[ProtoMember(7, IsRequired = false, Name=@"nGodItem", DataFormat = DataFormat.TwosComplement)]
		public int nGodItem
		{
			get { return _nGodItem ?? default(int); }
			set { _nGodItem = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nGodItemSpecified
		{
			get { return _nGodItem != null; }
			set { if (value == (_nGodItem == null)) _nGodItem = value ? nGodItem : (int?)null; }
		}
		private bool ShouldSerializenGodItem() { return nGodItemSpecified; }
		private void ResetnGodItem() { nGodItemSpecified = false; }

		/// <summary>
		/// Holds field data that this contract does not declare; the helper creates it only when
		/// createIfMissing is true, so it stays null for messages that carry no such fields.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Single optional integer using the same nullable-plus-Specified pattern as GiftInfo's
	/// scalars.
	/// </summary>
	[Serializable, ProtoContract(Name=@"RightNum")]
	public class RightNum : IExtensible
	{
		private int? _nRight;
		[ProtoMember(1, IsRequired = false, Name=@"nRight", DataFormat = DataFormat.TwosComplement)]
		public int nRight
		{
			get { return _nRight ?? default(int); }
			set { _nRight = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRightSpecified
		{
			get { return _nRight != null; }
			set { if (value == (_nRight == null)) _nRight = value ? nRight : (int?)null; }
		}
		private bool ShouldSerializenRight() { return nRightSpecified; }
		private void ResetnRight() { nRightSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[Serializable, ProtoContract(Name=@"AwardInfo")]
	public class AwardInfo : IExtensible
	{
		/// <summary>
		/// Read-only with no setter, so the list instance is never null or replaced; callers and
		/// the deserializer both add to this same list.
		/// </summary>
		private readonly List<EverydayAward> _listDAward = new List<EverydayAward>();
        [ProtoMember(1, Name = @"listDAward", DataFormat = DataFormat.Default)]
        public List<EverydayAward> listDAward
		{
			get { return _listDAward; }
		}

		/// <summary>
		/// Same rules as listDAward; an empty list writes nothing for this field.
		/// </summary>
		private readonly List<SundayAward> _listSAward = new List<SundayAward>();
        [ProtoMember(2, Name = @"listSAward", DataFormat = DataFormat.Default)]
        public List<SundayAward> listSAward
		{
			get { return _listSAward; }
		}
		private int? _nRank;
		[ProtoMember(3, IsRequired = false, Name=@"nRank", DataFormat = DataFormat.TwosComplement)]
		public int nRank
		{
			get { return _nRank ?? default(int); }
			set { _nRank = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRankSpecified
		{
			get { return _nRank != null; }
			set { if (value == (_nRank == null)) _nRank = value ? nRank : (int?)null; }
		}
		private bool ShouldSerializenRank() { return nRankSpecified; }
		private void ResetnRank() { nRankSpecified = false; }

		private string _strRankCondition;
		[ProtoMember(4, IsRequired = false, Name=@"strRankCondition", DataFormat = DataFormat.Default)]
		public string strRankCondition
		{
			// Unset reads as "", and strRankConditionSpecified is the only way to tell "absent"
			// from "sent as an empty string". Assigning null through the setter clears presence.
			get { return _strRankCondition ?? ""; }
			set { _strRankCondition = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool strRankConditionSpecified
		{
			get { return _strRankCondition != null; }
			// Same toggle rule as the integer fields: turning presence on for an unset string
			// stores "", and turning it off stores null.
			set { if (value == (_strRankCondition == null)) _strRankCondition = value ? strRankCondition : (string)null; }
		}
		private bool ShouldSerializestrRankCondition() { return strRankConditionSpecified; }
		private void ResetstrRankCondition() { strRankConditionSpecified = false; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
