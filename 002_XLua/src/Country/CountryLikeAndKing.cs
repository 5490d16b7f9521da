/*
 * Declares protobuf-net message contracts for country war results, like ratios, like actions, ally
 * state and king data; each class only stores values and has no logic. The ProtoMember tag
 * numbers, not the property names, identify each field on the wire, so both ends of the exchange
 * must keep the same tags. List properties have no setter and their lists are created in
 * constructors, so deserialization fills the existing list instances. advance_like_ratio_node is
 * the element type of both like-ratio lists, king_data_node is the element type of s_c_king_data,
 * and every class keeps unrecognised fields in its own extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace Country
{
    /// <summary>
    /// protobuf-net uses the contract Name when it names the message in a schema; only tag numbers
    /// and values are written to the wire, so renaming the class or this Name does not change the
    /// bytes.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"s_c_country_war_end_panel")]
    [global::System.Serializable]
    public class s_c_country_war_end_panel : IExtensible
	{
		/// <summary>
		/// The int fields start at 0. IsRequired makes protobuf-net write each required int even
		/// when it equals that default, so an instance whose fields were never set still sends four
		/// zero-valued fields.
		/// </summary>
		private int _useTime;
		private int _atkCid;
		private int _defCid;
		private int _winCid;
		/// <summary>
		/// Readonly, so the list reference never changes; deserialization adds RoleInfo items to
		/// this same instance rather than assigning a new list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoleInfo> _atkCountryRank;
		private readonly global::System.Collections.Generic.List<RoleInfo> _defCountryRank;
        /// <summary>
        /// Both lists must be created here because their properties have no setter, so there is no
        /// other place to assign them. Without this, callers would get null, and deserialization
        /// would have no list to add items to.
        /// </summary>
        public s_c_country_war_end_panel()
        {
			this._atkCountryRank = new global::System.Collections.Generic.List<RoleInfo>();
			this._defCountryRank = new global::System.Collections.Generic.List<RoleInfo>();
        }
        
		/// <summary>
		/// TwosComplement writes a plain varint. For example, useTime 300 is the key byte 0x08 (tag
		/// 1, wire type 0) followed by 0xAC 0x02, while any negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"useTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int useTime
		{
			get { return _useTime; }
			set { _useTime = value; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"atkCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int atkCid
		{
			get { return _atkCid; }
			set { _atkCid = value; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"defCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int defCid
		{
			get { return _defCid; }
			set { _defCid = value; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"winCid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int winCid
		{
			get { return _winCid; }
			set { _winCid = value; }
		}

		/// <summary>
		/// A repeated field without IsRequired, so an empty list writes nothing. Each RoleInfo is
		/// written as its own length-delimited entry, with key 0x2A (tag 5, wire type 2) before
		/// every item.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, Name=@"atkCountryRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleInfo> atkCountryRank
		{
			get { return _atkCountryRank; }
		}

		[global::ProtoBuf.ProtoMemberAttribute(6, Name=@"defCountryRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleInfo> defCountryRank
		{
			get { return _defCountryRank; }
		}

		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so they can be
		/// written out again unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference. When createIfMissing is true, the helper creates and stores the extension
		/// object on first use; when it is false and nothing is stored, no object is created.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All three fields are required strings. DataFormat.Default writes a string as length-prefixed
    /// UTF-8, so sId "abc" becomes key 0x12 (tag 2, wire type 2), length 3, then the three bytes.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"c_s_advance_like_ratio")]
    [global::System.Serializable]
    public class c_s_advance_like_ratio : IExtensible
    {
		private string _nType;
		private string _sId;
		private string _sEnemyId;

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sId
		{
			get { return _sId; }
			set { _sId = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"sEnemyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sEnemyId
		{
			get { return _sEnemyId; }
			set { _sEnemyId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single id and ratio pair. It is the element type of the lists in both
    /// s_c_advance_like_ratio and s_c_advance_do_like_succ, so changing its tags changes the shape
    /// of both messages.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"advance_like_ratio_node")]
    [global::System.Serializable]
    public class advance_like_ratio_node : IExtensible
    {
		private string _sId;
		private int _nRatio;

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sId
		{
			get { return _sId; }
			set { _sId = value; }
		}
		/// <summary>
		/// nRatio is a signed int written as a TwosComplement varint: a ratio of 50 takes one value
		/// byte, a negative ratio takes ten, and 0 is still written because the field is required.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nRatio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRatio
		{
			get { return _nRatio; }
			set { _nRatio = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoBuf.ProtoContractAttribute(Name=@"s_c_advance_like_ratio")]
    [global::System.Serializable]
    public class s_c_advance_like_ratio : IExtensible
    {
		/// <summary>
		/// Readonly and created in the constructor, so it is never null and callers can Add to it
		/// directly. A message that carries no entries leaves it empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<advance_like_ratio_node> _list;
        public s_c_advance_like_ratio()
        {
			this._list = new global::System.Collections.Generic.List<advance_like_ratio_node>();
        }
        
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<advance_like_ratio_node> list
		{
			get { return _list; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same tags 1 to 3, with the same names and formats, as the first three fields of
    /// s_c_advance_do_like_succ.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"c_s_advance_do_like")]
    [global::System.Serializable]
    public class c_s_advance_do_like : IExtensible
    {
		private string _nType;
		private string _sId;
		private int _nLikeType;

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sId
		{
			get { return _sId; }
			set { _sId = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nLikeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLikeType
		{
			get { return _nLikeType; }
			set { _nLikeType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoBuf.ProtoContractAttribute(Name=@"s_c_advance_do_like_succ")]
    [global::System.Serializable]
    public class s_c_advance_do_like_succ : IExtensible
    {
		private string _nType;
		private string _sId;
		private int _nLikeType;
		/// <summary>
		/// Tag 4 follows the three fields that are shared with c_s_advance_do_like. As a required
		/// int, it is written even when it is 0.
		/// </summary>
		private int _nLikeFlag;
		/// <summary>
		/// Holds advance_like_ratio_node entries under tag 5, in the same node shape that
		/// s_c_advance_like_ratio uses at tag 1. It is readonly and created in the constructor
		/// below.
		/// </summary>
		private readonly global::System.Collections.Generic.List<advance_like_ratio_node> _list;
        public s_c_advance_do_like_succ()
        {
			this._list = new global::System.Collections.Generic.List<advance_like_ratio_node>();
        }
        
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sId
		{
			get { return _sId; }
			set { _sId = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nLikeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLikeType
		{
			get { return _nLikeType; }
			set { _nLikeType = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nLikeFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLikeFlag
		{
			get { return _nLikeFlag; }
			set { _nLikeFlag = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(5, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<advance_like_ratio_node> list
		{
			get { return _list; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


  

    /// <summary>
    /// Two required ints, both written as varints. Small non-negative values such as cid 3 and
    /// state 1 take two bytes each: one key byte and one value byte.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"s_c_country_ally_state")]
    [global::System.Serializable]
    public class s_c_country_ally_state : IExtensible
    {
		private int _cid;
		private int _state;

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cid
		{
			get { return _cid; }
			set { _cid = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eight required fields at tags 1 to 8. The seven int fields are written on every
    /// serialization, even when they are left at 0, so each node carries all of them.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"king_data_node")]
    [global::System.Serializable]
    public class king_data_node : IExtensible
    {
		private int _nCountry;
		private string _sRoleId;
		private int _nCareer;
		private int _nGender;
		private int _nEquipHardenSuit;
		private int _mSuitHalo;
		private int _mJade;
		private int _mGodPower;

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountry
		{
			get { return _nCountry; }
			set { _nCountry = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sRoleId
		{
			get { return _sRoleId; }
			set { _sRoleId = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCareer
		{
			get { return _nCareer; }
			set { _nCareer = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nGender
		{
			get { return _nGender; }
			set { _nGender = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"nEquipHardenSuit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nEquipHardenSuit
		{
			get { return _nEquipHardenSuit; }
			set { _nEquipHardenSuit = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"mSuitHalo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mSuitHalo
		{
			get { return _mSuitHalo; }
			set { _mSuitHalo = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"mJade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mJade
		{
			get { return _mJade; }
			set { _mJade = value; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"mGodPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mGodPower
		{
			get { return _mGodPower; }
			set { _mGodPower = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a repeated king_data_node at tag 1. Each node is sent as its own length-delimited
    /// entry and is read back, in the order it appears on the wire, into the list created in the
    /// constructor.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name=@"s_c_king_data")]
    [global::System.Serializable]
    public class s_c_king_data : IExtensible
    {
		/// <summary>
		/// Readonly and created in the constructor, so readers can iterate it without a null check;
		/// it stays empty when the message carries no nodes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<king_data_node> _list;
        public s_c_king_data()
        {
			this._list = new global::System.Collections.Generic.List<king_data_node>();
        }
        
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<king_data_node> list
		{
			get { return _list; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
