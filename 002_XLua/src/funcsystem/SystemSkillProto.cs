/*
 * Declares protobuf-net message contracts for a skill system: integer results and counts, a skill
 * list, an upgrade request, a request carrying a use count and item id, and a message with
 * optional counts. Each property's tag number in its ProtoMember attribute is its identity on the
 * wire, and ints are encoded as standard signed varints. S_C_SystemSkillInfo nests S_C_SystemSkill
 * items in its list. There is no logic beyond accessors; protobuf-net reads the attributes and
 * drives both reading and writing. Each class keeps an extension object that holds fields whose
 * tags it does not declare, so those fields are written back out on re-serialization.
 */
using funcsystem;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using XLua;

namespace funcsystem
{
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"SysMedicalResult")]
	public partial class SysMedicalResult : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net uses this parameterless constructor to create an instance and then fills in
		/// the decoded fields.
		/// </summary>
		public SysMedicalResult() {}
		
		private int _nResult;
		/// <summary>
		/// IsRequired = true makes protobuf-net write the field even when it is 0. TwosComplement
		/// encodes negatives as ten-byte varints: -1 takes ten bytes, while 300 takes two.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nResult
		{
			get { return _nResult; }
			set { _nResult = value; }
		}
		/// <summary>
		/// Extensible.GetExtensionObject creates this object only when createIfMissing is true, so
		/// it stays null until an unknown field is read or an extension is requested.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"SysMedicalInfo")]
	public partial class SysMedicalInfo : global::ProtoBuf.IExtensible
	{
		public SysMedicalInfo() {}
		
		private int _nMedicalType;
		/// <summary>
		/// Tags 1 to 4 in this class are all required, so all four counts are written on every
		/// message, including zeros.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nMedicalType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMedicalType
		{
			get { return _nMedicalType; }
			set { _nMedicalType = value; }
		}
		private int _nNowUse;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nNowUse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNowUse
		{
			get { return _nNowUse; }
			set { _nNowUse = value; }
		}
		private int _nCanUse;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nCanUse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCanUse
		{
			get { return _nCanUse; }
			set { _nCanUse = value; }
		}
		private int _nNextAdd;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nNextAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNextAdd
		{
			get { return _nNextAdd; }
			set { _nNextAdd = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"S_C_SystemSkillInfo")]
	public partial class S_C_SystemSkillInfo : global::ProtoBuf.IExtensible
	{
		public S_C_SystemSkillInfo() {}
		
		private int _Size;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Size
		{
			get { return _Size; }
			set { _Size = value; }
		}
		/// <summary>
		/// The list is readonly and has only a getter, so protobuf-net appends decoded items to
		/// this instance instead of replacing it. It is never null and stays empty when no items
		/// arrive.
		/// </summary>
		private readonly global::System.Collections.Generic.List<S_C_SystemSkill> _skillList = new global::System.Collections.Generic.List<S_C_SystemSkill>();
		/// <summary>
		/// The elements are repeated under tag 2, and each one is written as a length-prefixed
		/// embedded S_C_SystemSkill message. Size is a separate field that this class never derives
		/// from skillList.Count.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"skillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<S_C_SystemSkill> skillList
		{
			get { return _skillList; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"S_C_SystemSkill")]
	public partial class S_C_SystemSkill : global::ProtoBuf.IExtensible
	{
		public S_C_SystemSkill() {}
		
		private int _nSkillTypeID;
		/// <summary>
		/// One list element, identified by skill type id, with its level and type; all three fields
		/// are required.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nSkillTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSkillTypeID
		{
			get { return _nSkillTypeID; }
			set { _nSkillTypeID = value; }
		}
		private int _nLevel;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel
		{
			get { return _nLevel; }
			set { _nLevel = value; }
		}
		private int _nType;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"C_S_UpgradeSkill")]
	public partial class C_S_UpgradeSkill : global::ProtoBuf.IExtensible
	{
		public C_S_UpgradeSkill() {}
		
		private int _nSkillTypeID;
		/// <summary>
		/// Only the skill type id is sent; nothing else in the message describes the upgrade.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nSkillTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSkillTypeID
		{
			get { return _nSkillTypeID; }
			set { _nSkillTypeID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"C_S_ReqDirectUpOneStar")]
	public partial class C_S_ReqDirectUpOneStar : global::ProtoBuf.IExtensible
	{
		public C_S_ReqDirectUpOneStar() {}
		
		private int _nUseNum;
		/// <summary>
		/// Both fields are required, so a request always carries a use count and an item id, even
		/// when either is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nUseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nUseNum
		{
			get { return _nUseNum; }
			set { _nUseNum = value; }
		}
		private int _nItemId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemId
		{
			get { return _nItemId; }
			set { _nItemId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable()]
	[global::ProtoBuf.ProtoContractAttribute(Name=@"S_C_PanelRedPoint")]
	public partial class S_C_PanelRedPoint : global::ProtoBuf.IExtensible
	{
		public S_C_PanelRedPoint() {}
		
		/// <summary>
		/// A null backing value means the field is absent on the wire. The getter turns null into
		/// 0, so only nMaterialsSpecified can tell an absent field from an explicit 0.
		/// </summary>
		private int? _nMaterials;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nMaterials", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nMaterials
		{
			get { return _nMaterials ?? default(int); }
			// Assigning any value, 0 included, marks the field as present, and it will then be
			// serialized.
			set { _nMaterials = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nMaterialsSpecified
		{
			get { return _nMaterials != null; }
			// The setter acts only when the requested state differs from the current one. For
			// example, if the field is null and this is set to true, the check passes and the
			// stored value becomes this.nMaterials, which is 0. If the field holds 5 and this is
			// set to true, nothing changes and 5 is kept. Setting it to false clears the field to
			// null.
			set { if (value == (_nMaterials == null)) _nMaterials = value ? this.nMaterials : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds the ShouldSerializeX and ResetX methods by name. When ShouldSerialize
		/// returns false the field is left off the wire, and Reset clears it back to absent.
		/// </summary>
		private bool ShouldSerializenMaterials() { return nMaterialsSpecified; }
		private void ResetnMaterials() { nMaterialsSpecified = false; }
	
		private int? _nLowMedical;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nLowMedical", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLowMedical
		{
			get { return _nLowMedical ?? default(int); }
			set { _nLowMedical = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nLowMedicalSpecified
		{
			get { return _nLowMedical != null; }
			// The same state-change rule applies here: setting this to true on an absent field
			// stores 0, and setting it to false drops any stored value.
			set { if (value == (_nLowMedical == null)) _nLowMedical = value ? this.nLowMedical : (int?)null; }
		}
		private bool ShouldSerializenLowMedical() { return nLowMedicalSpecified; }
		private void ResetnLowMedical() { nLowMedicalSpecified = false; }
	
		private int? _nHighMedical;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nHighMedical", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nHighMedical
		{
			get { return _nHighMedical ?? default(int); }
			set { _nHighMedical = value; }
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute]
		[global::System.ComponentModel.Browsable(false)]
		public bool nHighMedicalSpecified
		{
			get { return _nHighMedical != null; }
			// A stored value survives a redundant true, and only false removes it.
			set { if (value == (_nHighMedical == null)) _nHighMedical = value ? this.nHighMedical : (int?)null; }
		}
		private bool ShouldSerializenHighMedical() { return nHighMedicalSpecified; }
		private void ResetnHighMedical() { nHighMedicalSpecified = false; }
	
		private int _nSystemID;
		/// <summary>
		/// Unlike the three optional counts above it, nSystemID is required and is written on every
		/// message.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nSystemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSystemID
		{
			get { return _nSystemID; }
			set { _nSystemID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Like the other contracts, this message keeps undeclared tags in extensionObject, so they
		/// pass through a decode and re-encode unchanged.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
