/*
 * Defines protobuf-net message contracts, each mapping its properties to numbered wire fields
 * through ProtoContract and ProtoMember attributes, so the serializer reads and writes them by tag
 * number rather than by property name. The types nest: expData entries sit in a gossipArrayData
 * list, gossipArrayData records are carried as a list by S_C_RefineSpiritPanel and singly by
 * S_C_GossipLevel, and two classes wrap a GodWeaponInfo message. Every class keeps an extension
 * object so fields with unknown tags survive a read and write. Only C_S_ClickGossipLevel has
 * optional fields, tracked with nullable backing fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace GodWeapon
{
	/// <summary>
	/// The contract Name matters only for schema output; the wire format carries tag numbers alone,
	/// so renaming the class is harmless but changing a tag breaks compatibility with peers
	/// encoding the same messages.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"s_c_godWeapon_strengthen")]
	[global::System.Serializable]
	public class s_c_godWeapon_strengthen : global::ProtoBuf.IExtensible
	{
		public s_c_godWeapon_strengthen() { }
		
		private GodWeaponInfo _newInfo;
		/// <summary>
		/// IsRequired = true makes protobuf-net write this field even when it holds its default, so
		/// tag 1 is always present in the encoded output.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GodWeaponInfo newInfo
		{
			get { return _newInfo; }
			set { _newInfo = value; }
		}
		/// <summary>
		/// Holds unknown-tag data captured during deserialization; GetExtensionObject creates it
		/// lazily only when createIfMissing is true, and passing it by ref lets the library store
		/// the new instance back into this field.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::ProtoBuf.ProtoContractAttribute(Name = @"c_s_godWeapon_refine")]
	[global::System.Serializable]
	public class c_s_godWeapon_refine : global::ProtoBuf.IExtensible
	{
		public c_s_godWeapon_refine() { }
		
		private int _id;
		/// <summary>
		/// TwosComplement encodes as a plain varint: small positive ids take one or two bytes, but
		/// any negative value, for example -1, takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _refineIndex;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"refineIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int refineIndex
		{
			get { return _refineIndex; }
			set { _refineIndex = value; }
		}
		/// <summary>
		/// Written even when false because it is required; a bool is encoded as a varint of 0 or 1.
		/// </summary>
		private bool _autoBuy;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"autoBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool autoBuy
		{
			get { return _autoBuy; }
			set { _autoBuy = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::ProtoBuf.ProtoContractAttribute(Name = @"s_c_godWeapon_refine")]
	[global::System.Serializable]
	public class s_c_godWeapon_refine : global::ProtoBuf.IExtensible
	{
		public s_c_godWeapon_refine() { }
		
		private GodWeaponInfo _newInfo;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public GodWeaponInfo newInfo
		{
			get { return _newInfo; }
			set { _newInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	/// <summary>
	/// Pairs an nId with an nExp value and is used here only as an element of
	/// gossipArrayData.expList.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"expData")]
	[global::System.Serializable]
	public class expData : global::ProtoBuf.IExtensible
	{
		public expData() { }
		
		private int _nId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
		private int _nExp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nExp
		{
			get { return _nExp; }
			set { _nExp = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::ProtoBuf.ProtoContractAttribute(Name = @"gossipArrayData")]
	[global::System.Serializable]
	public class gossipArrayData : global::ProtoBuf.IExtensible
	{
		public gossipArrayData()
		{
		}
		
		private int _nLevel;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel
		{
			get { return _nLevel; }
			set { _nLevel = value; }
		}
		private int _nId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
		/// <summary>
		/// The list is readonly with a getter only, so protobuf-net fills the existing instance by
		/// adding items, and deserializing into an object that already has entries appends rather
		/// than replaces. Callers change it through Add or Clear, never by assignment; an empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<expData> _expList = new global::System.Collections.Generic.List<expData>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name=@"expList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<expData> expList
		{
			get { return _expList; }
		}
		
		private bool _bActiveGodWeapon;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"bActiveGodWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bActiveGodWeapon
		{
			get { return _bActiveGodWeapon; }
			set { _bActiveGodWeapon = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	/// <summary>
	/// Carries nCe together with the whole gossipArrayList in one message, whereas S_C_GossipLevel
	/// carries a single gossipArrayData with nCe and nType.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_RefineSpiritPanel")]
	[global::System.Serializable]
	public class S_C_RefineSpiritPanel : global::ProtoBuf.IExtensible
	{
		public S_C_RefineSpiritPanel()
		{
		}
		
		private int _nCe;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nCe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCe
		{
			get { return _nCe; }
			set { _nCe = value; }
		}
		/// <summary>
		/// Same readonly pattern as expList: decoding appends, so an instance reused across
		/// messages accumulates entries unless it is cleared first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<gossipArrayData> _gossipArrayList = new global::System.Collections.Generic.List<gossipArrayData>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"gossipArrayList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<gossipArrayData> gossipArrayList
		{
			get { return _gossipArrayList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	[global::ProtoBuf.ProtoContractAttribute(Name = @"C_S_ClickGossipLevel")]
	[global::System.Serializable]
	public class C_S_ClickGossipLevel : global::ProtoBuf.IExtensible
	{
		public C_S_ClickGossipLevel() { }
		
		private int _nId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
		private int _nType;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		/// <summary>
		/// The nullable backing field separates "not sent" from 0; the getter returns 0 when it is
		/// null, so reading nItemId alone cannot tell the two apart and nItemIdSpecified must be
		/// checked.
		/// </summary>
		private int? _nItemId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemId
		{
			get { return _nItemId ?? default(int); }
			set { _nItemId = value; }
		}
		/// <summary>
		/// XmlIgnore and Browsable(false) keep this helper out of XML serialization and property
		/// grids, since it mirrors the backing field's state rather than holding data of its own.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nItemIdSpecified
		{
			get { return _nItemId != null; }
			// Acts only when the requested state differs from the current one. With _nItemId null,
			// setting true gives true == true, so the field becomes this.nItemId, which is 0; with
			// _nItemId = 5, setting false gives false == false and clears it to null; setting true
			// on 5 changes nothing.
			set { if(value == (_nItemId == null)) _nItemId = value ? this.nItemId : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset members by this naming pattern, so the
		/// optional field is written only when a value is present, and Reset returns it to the
		/// unsent state.
		/// </summary>
		private bool ShouldSerializenItemId() { return nItemIdSpecified; }
		private void ResetnItemId() { nItemIdSpecified = false; }
		
		/// <summary>
		/// Same optional pattern as nItemId: a null _bSelectAll means tag 4 is omitted, and the
		/// getter then reads false.
		/// </summary>
		private bool? _bSelectAll;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"bSelectAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool bSelectAll
		{
			get { return _bSelectAll ?? default(bool); }
			set { _bSelectAll = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool bSelectAllSpecified
		{
			get { return _bSelectAll != null; }
			// Setting true on an unset field stores false explicitly, so the message then sends
			// tag 4 with false instead of omitting it.
			set { if(value == (_bSelectAll == null)) _bSelectAll = value ? this.bSelectAll : (bool?)null; }
		}
		private bool ShouldSerializebSelectAll() { return bSelectAllSpecified; }
		private void ResetbSelectAll() { bSelectAllSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	/// <summary>
	/// Carries one gossipArrayData with nCe and nType, all three written as required fields.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_GossipLevel")]
	[global::System.Serializable]
	public class S_C_GossipLevel : global::ProtoBuf.IExtensible
	{
		public S_C_GossipLevel() { }
		
		/// <summary>
		/// The nested message is encoded length-prefixed under tag 1; the property stays null after
		/// construction until it is assigned or decoded.
		/// </summary>
		private gossipArrayData _gossipArray;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"gossipArray", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public gossipArrayData gossipArray
		{
			get { return _gossipArray; }
			set { _gossipArray = value; }
		}
		private int _nCe;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nCe", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCe
		{
			get { return _nCe; }
			set { _nCe = value; }
		}
		/// <summary>
		/// Uses the same int encoding as nType in C_S_ClickGossipLevel; no values for it are
		/// defined or checked here.
		/// </summary>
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
}
