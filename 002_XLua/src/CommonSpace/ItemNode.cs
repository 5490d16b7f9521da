using global::System;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace CommonSpace {
	/// <summary>
	/// Wire layout: tag 1 is required and tags 2 to 5 are optional, all written as two's-complement
	/// varints.
	/// </summary>
	[Serializable, ProtoContract(Name = @"ItemNode")]
	public class ItemNode : global::ProtoBuf.IExtensible {
		public ItemNode() { 
		}

		/// <summary>
		/// Plain int, so the field is always present and reads 0 until assigned.
		/// </summary>
		private int _nItemID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemID
		{
			get
			{
				return _nItemID;
			}

			set
			{
				_nItemID = value;
			}
		}

		/// <summary>
		/// Null means the field is absent. Every optional field below follows this same pattern.
		/// </summary>
		private int? _nCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCount
		{
			get
			{
				// Returns 0 when absent, so a caller cannot tell unset from an explicit 0 here and
				// must check nCountSpecified instead.
				return _nCount.GetValueOrDefault(default(int));
			}

			set
			{
				// Any assignment, including 0, marks the field as present and makes it serialize.
				_nCount = value;
			}
		}

		/// <summary>
		/// The attributes hide this flag from XmlSerializer and from property grids. It exists only
		/// to report or toggle presence.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCountSpecified
		{
			get
			{
				return _nCount != null;
			}

			set
			{
				// Acts only when the flag would flip state. For example, with _nCount null,
				// setting true stores 0 (the getter default); with _nCount = 5, setting false
				// stores null. Setting true while 5 is already present keeps the 5.
				if (value == (_nCount == null))
					_nCount = value ? this.nCount : (int?)null;
			}
		}

		/// <summary>
		/// protobuf-net checks this before writing tag 2, so an absent count is left out of the
		/// output entirely.
		/// </summary>
		private bool ShouldSerializenCount() {
			return this.nCountSpecified;
		}

		/// <summary>
		/// Clears the value back to absent through the flag setter, which nulls the field.
		/// </summary>
		private void ResetnCount() {
			this.nCountSpecified = false;
		}

		/// <summary>
		/// Same presence handling as nCount, under tag 3.
		/// </summary>
		private int? _nBind;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nBind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nBind
		{
			get
			{
				return _nBind.GetValueOrDefault(default(int));
			}

			set
			{
				_nBind = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nBindSpecified
		{
			get
			{
				return _nBind != null;
			}

			set
			{
				if (value == (_nBind == null))
					_nBind = value ? this.nBind : (int?)null;
			}
		}

		private bool ShouldSerializenBind() {
			return this.nBindSpecified;
		}

		private void ResetnBind() {
			this.nBindSpecified = false;
		}

		/// <summary>
		/// Same presence handling as nCount, under tag 4.
		/// </summary>
		private int? _nParam1;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nParam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nParam1
		{
			get
			{
				return _nParam1.GetValueOrDefault(default(int));
			}

			set
			{
				_nParam1 = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nParam1Specified
		{
			get
			{
				return _nParam1 != null;
			}

			set
			{
				if (value == (_nParam1 == null))
					_nParam1 = value ? this.nParam1 : (int?)null;
			}
		}

		private bool ShouldSerializenParam1() {
			return this.nParam1Specified;
		}

		private void ResetnParam1() {
			this.nParam1Specified = false;
		}

		/// <summary>
		/// Same presence handling as nCount, under tag 5.
		/// </summary>
		private int? _nParam2;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nParam2
		{
			get
			{
				return _nParam2.GetValueOrDefault(default(int));
			}

			set
			{
				_nParam2 = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nParam2Specified
		{
			get
			{
				return _nParam2 != null;
			}

			set
			{
				if (value == (_nParam2 == null))
					_nParam2 = value ? this.nParam2 : (int?)null;
			}
		}

		private bool ShouldSerializenParam2() {
			return this.nParam2Specified;
		}

		private void ResetnParam2() {
			this.nParam2Specified = false;
		}

		/// <summary>
		/// Holds fields read from the wire that this contract does not declare, so they can be
		/// carried along with the object.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Explicit interface implementation, so the member is reachable only through IExtensible.
		/// The helper creates the store lazily, and only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

	}

	/// <summary>
	/// Same layout as ItemNode, but a min/max pair takes tags 2 and 3 and pushes nBind and the
	/// params down to tags 4 to 6. Equally named fields therefore differ in tag between the two
	/// messages, and one cannot be parsed as the other.
	/// </summary>
	[Serializable, ProtoContract(Name = @"AwardItemNode")]
	public class AwardItemNode : global::ProtoBuf.IExtensible {
		public AwardItemNode() { 
		}

		private int _nItemID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemID
		{
			get
			{
				return _nItemID;
			}

			set
			{
				_nItemID = value;
			}
		}

		/// <summary>
		/// Reads 0 when absent, just like the ItemNode optionals.
		/// </summary>
		private int? _nItemMinNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nItemMinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemMinNum
		{
			get
			{
				return _nItemMinNum.GetValueOrDefault(default(int));
			}

			set
			{
				_nItemMinNum = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemMinNumSpecified
		{
			get
			{
				return _nItemMinNum != null;
			}

			set
			{
				// Toggling this flag on with no stored value gives an explicit 0. Toggling it off
				// drops the value.
				if (value == (_nItemMinNum == null))
					_nItemMinNum = value ? this.nItemMinNum : (int?)null;
			}
		}

		private bool ShouldSerializenItemMinNum() {
			return this.nItemMinNumSpecified;
		}

		private void ResetnItemMinNum() {
			this.nItemMinNumSpecified = false;
		}

		/// <summary>
		/// Tag 3. Its presence is tracked separately from nItemMinNum, so either one can be set
		/// without the other.
		/// </summary>
		private int? _nItemMaxNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nItemMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemMaxNum
		{
			get
			{
				return _nItemMaxNum.GetValueOrDefault(default(int));
			}

			set
			{
				_nItemMaxNum = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemMaxNumSpecified
		{
			get
			{
				return _nItemMaxNum != null;
			}

			set
			{
				if (value == (_nItemMaxNum == null))
					_nItemMaxNum = value ? this.nItemMaxNum : (int?)null;
			}
		}

		private bool ShouldSerializenItemMaxNum() {
			return this.nItemMaxNumSpecified;
		}

		private void ResetnItemMaxNum() {
			this.nItemMaxNumSpecified = false;
		}

		/// <summary>
		/// Tag 4 here, whereas nBind is tag 3 in ItemNode.
		/// </summary>
		private int? _nBind;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nBind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nBind
		{
			get
			{
				return _nBind.GetValueOrDefault(default(int));
			}

			set
			{
				_nBind = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nBindSpecified
		{
			get
			{
				return _nBind != null;
			}

			set
			{
				if (value == (_nBind == null))
					_nBind = value ? this.nBind : (int?)null;
			}
		}

		private bool ShouldSerializenBind() {
			return this.nBindSpecified;
		}

		private void ResetnBind() {
			this.nBindSpecified = false;
		}

		/// <summary>
		/// Tag 5. Same nullable presence pattern.
		/// </summary>
		private int? _nParam1;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nParam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nParam1
		{
			get
			{
				return _nParam1.GetValueOrDefault(default(int));
			}

			set
			{
				_nParam1 = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nParam1Specified
		{
			get
			{
				return _nParam1 != null;
			}

			set
			{
				if (value == (_nParam1 == null))
					_nParam1 = value ? this.nParam1 : (int?)null;
			}
		}

		private bool ShouldSerializenParam1() {
			return this.nParam1Specified;
		}

		private void ResetnParam1() {
			this.nParam1Specified = false;
		}

		/// <summary>
		/// Tag 6, the highest tag in this contract.
		/// </summary>
		private int? _nParam2;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nParam2
		{
			get
			{
				return _nParam2.GetValueOrDefault(default(int));
			}

			set
			{
				_nParam2 = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nParam2Specified
		{
			get
			{
				return _nParam2 != null;
			}

			set
			{
				if (value == (_nParam2 == null))
					_nParam2 = value ? this.nParam2 : (int?)null;
			}
		}

		/// <summary>
		/// When false, tag 6 is skipped on write.
		/// </summary>
		private bool ShouldSerializenParam2() {
			return this.nParam2Specified;
		}

		private void ResetnParam2() {
			this.nParam2Specified = false;
		}

		/// <summary>
		/// Per-instance store of undeclared fields. It is separate from ItemNode's store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

	}

}
