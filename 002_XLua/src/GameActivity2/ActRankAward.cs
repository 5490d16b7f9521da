/*
 * Defines protobuf-net message contracts for a ranked activity panel: S_C_ActRankPanel carries a
 * list of ActRankAward reward tiers, a list of ActRankList entries, a remaining-time value, a
 * description and one FirstPlayerImage, and each ActRankAward in turn holds a list of
 * CommonSpace.ItemNode. Every constructor, accessor, ShouldSerialize/Reset method and extension
 * lookup first checks its own static XLua hotfix delegate and, when one is set, forwards the call
 * with the instance instead of touching the backing field. Collection members are built in
 * constructors and exposed without setters, so decoding appends into the existing lists. The
 * optional fields iLimit and bIsGet track presence in nullable backing fields, which the Specified
 * and ShouldSerialize members read.
 */
using System;

using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using XLua.LuaDLL;
using Lua = XLua.LuaDLL.Lua;
using XLua;


namespace GameActivity2
{
	[Serializable]
	[global::ProtoBuf.ProtoContract(Name="ActRankAward")]
	public class ActRankAward : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Hotfix slots are static, so once one is assigned it redirects that member for every
		/// instance of this class; while all are null, each member behaves as a plain field
		/// wrapper.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iRankMin;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iRankMin;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iRankMax;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iRankMax;
		private static XLua.__XLua_Gen_Delegate1878 __Hotfix0_get_itemList;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iLimit;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iLimit;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_iLimitSpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_iLimitSpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializeiLimit;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetiLimit;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_bIsGet;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_bIsGet;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bIsGetSpecified;
		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bIsGetSpecified;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializebIsGet;
		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetbIsGet;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_IExtensible_GetExtensionObject;

		public ActRankAward()
		{
			// The list is created before the constructor hook runs, so a hook always finds a
			// non-null list. Because the field is readonly, a hook can fill it but cannot swap it
			// out.
			this._itemList = new List<CommonSpace.ItemNode>();
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        
        private int _iRankMin;
        /// <summary>
        /// Field 1 is required and uses TwosComplement, a plain varint: small positive ranks take
        /// one byte, while a negative value such as -1 always takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="iRankMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iRankMin
		{
			// With a getter hook set, the value returned may differ from _iRankMin, since the hook
			// decides what to return.
			get { return __Hotfix0_get_iRankMin != null ? __Hotfix0_get_iRankMin(this) : this._iRankMin; }
			// With a setter hook set, _iRankMin is written only if the hook itself writes it.
			set { if (__Hotfix0_set_iRankMin != null) { __Hotfix0_set_iRankMin(this, value); } else { this._iRankMin = value;} }
		}
        
        private int _iRankMax;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="iRankMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iRankMax
		{
			get { return __Hotfix0_get_iRankMax != null ? __Hotfix0_get_iRankMax(this) : this._iRankMax; }
			set { if (__Hotfix0_set_iRankMax != null) { __Hotfix0_set_iRankMax(this, value); } else { this._iRankMax = value;} }
		}
        
        /// <summary>
        /// There is no setter, so protobuf-net adds each decoded repeated field 3 entry to this
        /// existing list rather than replacing it.
        /// </summary>
        private readonly List<CommonSpace.ItemNode> _itemList;
        [global::ProtoBuf.ProtoMember(3, Name="itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<CommonSpace.ItemNode> itemList
		{
			// A getter hook may return a list other than _itemList, and the serializer then reads
			// or fills that list instead.
			get { return __Hotfix0_get_itemList != null ? __Hotfix0_get_itemList(this) : this._itemList; }
		}
  
        /// <summary>
        /// Null means field 4 is absent, and an absent field is skipped when the message is
        /// written.
        /// </summary>
        private int? _iLimit;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="iLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iLimit
        {
			// Absent reads as 0, so a reader cannot tell absence from an explicit 0 here; check
			// iLimitSpecified for that.
			get { return __Hotfix0_get_iLimit != null ? __Hotfix0_get_iLimit(this) : this._iLimit ?? default(int); }
			// Any assignment, including 0, makes the field present, because the nullable becomes
			// non-null.
			set { if (__Hotfix0_set_iLimit != null) { __Hotfix0_set_iLimit(this, value); } else { this._iLimit = value; } }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool iLimitSpecified
		{
			// Presence comes only from the nullable backing field, not from the current value.
			get { return __Hotfix0_get_iLimitSpecified != null ? __Hotfix0_get_iLimitSpecified(this) : this._iLimit != null; }
			// The field changes only when the requested state differs from the current one.
			// Setting true on an absent field stores this.iLimit, which is 0 unless a getter hook
			// says otherwise. Setting true when the value is 5 keeps 5. Setting false on 5 clears
			// the field to null.
			set { if (__Hotfix0_set_iLimitSpecified != null) { __Hotfix0_set_iLimitSpecified(this, value); } else { if (value == (this._iLimit == null))this._iLimit = value ? this.iLimit : (int?)null; } }
		}
		/// <summary>
		/// protobuf-net calls this by its naming pattern before writing field 4; returning false
		/// leaves the field out of the output.
		/// </summary>
		private bool ShouldSerializeiLimit() { return __Hotfix0_ShouldSerializeiLimit != null ? __Hotfix0_ShouldSerializeiLimit(this) : iLimitSpecified; }
		/// <summary>
		/// Resetting goes through the iLimitSpecified setter, so a hooked Specified setter also
		/// controls what a reset does.
		/// </summary>
		private void ResetiLimit() { if (__Hotfix0_ResetiLimit != null) { __Hotfix0_ResetiLimit(this); } else { iLimitSpecified = false; } }
  
        /// <summary>
        /// Same optional-field pattern as _iLimit, here for field 5: null is absent, reads return
        /// 0, and any assignment makes the field present.
        /// </summary>
        private int? _bIsGet;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="bIsGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bIsGet
        {
			get { return __Hotfix0_get_bIsGet != null ? __Hotfix0_get_bIsGet(this) : this._bIsGet ?? default(int); }
			set { if (__Hotfix0_set_bIsGet != null) { __Hotfix0_set_bIsGet(this, value); } else { this._bIsGet = value; } }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
		public bool bIsGetSpecified
		{
			get { return __Hotfix0_get_bIsGetSpecified != null ? __Hotfix0_get_bIsGetSpecified(this) : this._bIsGet != null; }
			// As with iLimitSpecified, setting true on an absent field stores the current bIsGet
			// (0 by default), and setting false clears it to null.
			set { if (__Hotfix0_set_bIsGetSpecified != null) { __Hotfix0_set_bIsGetSpecified(this, value); } else { if (value == (this._bIsGet == null))this._bIsGet = value ? this.bIsGet : (int?)null; } }
		}
		/// <summary>
		/// Called by protobuf-net before writing field 5, so an absent bIsGet is never emitted.
		/// </summary>
		private bool ShouldSerializebIsGet() { return __Hotfix0_ShouldSerializebIsGet != null ? __Hotfix0_ShouldSerializebIsGet(this) : bIsGetSpecified; }
		private void ResetbIsGet() { if (__Hotfix0_ResetbIsGet != null) { __Hotfix0_ResetbIsGet(this); } else { bIsGetSpecified = false; } }
  
 
        #region ProtoBuf.IExtensible
#pragma warning disable 1591
        /// <summary>
        /// Explicit interface implementation for protobuf-net's extension store. Without a hook,
        /// Extensible.GetExtensionObject keeps the store in extensionObject and creates it only
        /// when createIfMissing is true, so it can stay null while no extension data exists.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return __Hotfix0_IExtensible_GetExtensionObject !=null? __Hotfix0_IExtensible_GetExtensionObject(this,createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        private global::ProtoBuf.IExtension extensionObject;
#pragma warning restore 1591
        #endregion
	}
	
	
	[Serializable]
	[global::ProtoBuf.ProtoContract(Name="ActRankList")]
	public class ActRankList : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same per-member static hotfix slots as ActRankAward, covering the three scalar fields,
		/// the constructor and the extension lookup.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iRank;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iRank;
		private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sName;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sName;
		private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_param;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_param;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_IExtensible_GetExtensionObject;

		/// <summary>
		/// This message has no collections, so the constructor only gives the hook a chance to run.
		/// </summary>
		public ActRankList()
		{
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        
        private int _iRank;
        /// <summary>
        /// Required field 1, encoded as a plain varint like the other TwosComplement ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iRank
		{
			get { return __Hotfix0_get_iRank != null ? __Hotfix0_get_iRank(this) : this._iRank; }
			set { if (__Hotfix0_set_iRank != null) { __Hotfix0_set_iRank(this, value); } else { this._iRank = value;} }
		}
        
        /// <summary>
        /// Both strings start as null, since nothing assigns them at construction; callers must set
        /// them before the message is written.
        /// </summary>
        private string _sName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sName
		{
			get { return __Hotfix0_get_sName != null ? __Hotfix0_get_sName(this) : this._sName; }
			set { if (__Hotfix0_set_sName != null) { __Hotfix0_set_sName(this, value); } else { this._sName = value;} }
		}
        
        private string _param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="param", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string param
		{
			// With a getter hook set, the hook's return value takes the place of _param
			// everywhere, including during serialization.
			get { return __Hotfix0_get_param != null ? __Hotfix0_get_param(this) : this._param; }
			set { if (__Hotfix0_set_param != null) { __Hotfix0_set_param(this, value); } else { this._param = value;} }
		}
  
 
        #region ProtoBuf.IExtensible
#pragma warning disable 1591
        /// <summary>
        /// Uses the same lazy extension-store pattern as ActRankAward, keeping its own
        /// extensionObject per instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return __Hotfix0_IExtensible_GetExtensionObject !=null? __Hotfix0_IExtensible_GetExtensionObject(this,createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        private global::ProtoBuf.IExtension extensionObject;
#pragma warning restore 1591
        #endregion
	}
	
	
	[Serializable]
	[global::ProtoBuf.ProtoContract(Name="FirstPlayerImage")]
	public class FirstPlayerImage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Each of the six fields has its own get and set hook; no collections are held, so there
		/// is no list setup.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sName;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sName;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iGender;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iGender;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iJob;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iJob;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iHeadIcon;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iHeadIcon;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iHeadBackground;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iHeadBackground;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_iFashion;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_iFashion;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_IExtensible_GetExtensionObject;

		public FirstPlayerImage()
		{
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        
        /// <summary>
        /// Required field 1; it starts as null until assigned.
        /// </summary>
        private string _sName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sName
		{
			get { return __Hotfix0_get_sName != null ? __Hotfix0_get_sName(this) : this._sName; }
			set { if (__Hotfix0_set_sName != null) { __Hotfix0_set_sName(this, value); } else { this._sName = value;} }
		}
        
        private int _iGender;
        /// <summary>
        /// The five int fields that follow are all required varints numbered 2 to 6, and each reads
        /// 0 until it is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="iGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iGender
		{
			get { return __Hotfix0_get_iGender != null ? __Hotfix0_get_iGender(this) : this._iGender; }
			set { if (__Hotfix0_set_iGender != null) { __Hotfix0_set_iGender(this, value); } else { this._iGender = value;} }
		}
        
        private int _iJob;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="iJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iJob
		{
			get { return __Hotfix0_get_iJob != null ? __Hotfix0_get_iJob(this) : this._iJob; }
			set { if (__Hotfix0_set_iJob != null) { __Hotfix0_set_iJob(this, value); } else { this._iJob = value;} }
		}
        
        private int _iHeadIcon;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="iHeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iHeadIcon
		{
			get { return __Hotfix0_get_iHeadIcon != null ? __Hotfix0_get_iHeadIcon(this) : this._iHeadIcon; }
			set { if (__Hotfix0_set_iHeadIcon != null) { __Hotfix0_set_iHeadIcon(this, value); } else { this._iHeadIcon = value;} }
		}
        
        private int _iHeadBackground;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="iHeadBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iHeadBackground
		{
			get { return __Hotfix0_get_iHeadBackground != null ? __Hotfix0_get_iHeadBackground(this) : this._iHeadBackground; }
			set { if (__Hotfix0_set_iHeadBackground != null) { __Hotfix0_set_iHeadBackground(this, value); } else { this._iHeadBackground = value;} }
		}
        
        private int _iFashion;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="iFashion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iFashion
		{
			get { return __Hotfix0_get_iFashion != null ? __Hotfix0_get_iFashion(this) : this._iFashion; }
			set { if (__Hotfix0_set_iFashion != null) { __Hotfix0_set_iFashion(this, value); } else { this._iFashion = value;} }
		}
  
 
        #region ProtoBuf.IExtensible
#pragma warning disable 1591
        /// <summary>
        /// Same lazy extension-store lookup as the other messages, with its own hook and backing
        /// field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return __Hotfix0_IExtensible_GetExtensionObject !=null? __Hotfix0_IExtensible_GetExtensionObject(this,createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        private global::ProtoBuf.IExtension extensionObject;
#pragma warning restore 1591
        #endregion
	}
	
	
	[Serializable]
	[global::ProtoBuf.ProtoContract(Name="S_C_ActRankPanel")]
	public class S_C_ActRankPanel : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list properties have only getter hooks, matching their missing setters; image and
		/// the scalars have both.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static XLua.__XLua_Gen_Delegate2083 __Hotfix0_get_awardList;
		private static XLua.__XLua_Gen_Delegate2084 __Hotfix0_get_rankList;
		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRemainTime;
		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRemainTime;
		private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strDesc;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strDesc;
		private static XLua.__XLua_Gen_Delegate2085 __Hotfix0_get_image;
		private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_image;
		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_IExtensible_GetExtensionObject;

		public S_C_ActRankPanel()
		{
			// Both lists are created before the hook runs, so decoding and hooks always work on
			// non-null collections.
			this._awardList = new List<ActRankAward>();
			this._rankList = new List<ActRankList>();
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        
        private readonly List<ActRankAward> _awardList;
        /// <summary>
        /// Repeated field 1; every decoded ActRankAward is appended to _awardList in wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name="awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ActRankAward> awardList
		{
			get { return __Hotfix0_get_awardList != null ? __Hotfix0_get_awardList(this) : this._awardList; }
		}
  
        private readonly List<ActRankList> _rankList;
        /// <summary>
        /// Repeated field 2; decoded ActRankList entries are appended here in the order they
        /// arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name="rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ActRankList> rankList
		{
			get { return __Hotfix0_get_rankList != null ? __Hotfix0_get_rankList(this) : this._rankList; }
		}
  
        private int _nRemainTime;
        /// <summary>
        /// Required varint field 3; it reads 0 until a value is assigned or decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nRemainTime
		{
			get { return __Hotfix0_get_nRemainTime != null ? __Hotfix0_get_nRemainTime(this) : this._nRemainTime; }
			set { if (__Hotfix0_set_nRemainTime != null) { __Hotfix0_set_nRemainTime(this, value); } else { this._nRemainTime = value;} }
		}
        
        private string _strDesc;
        /// <summary>
        /// Required string field 4; it stays null until set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="strDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strDesc
		{
			get { return __Hotfix0_get_strDesc != null ? __Hotfix0_get_strDesc(this) : this._strDesc; }
			set { if (__Hotfix0_set_strDesc != null) { __Hotfix0_set_strDesc(this, value); } else { this._strDesc = value;} }
		}
        
        /// <summary>
        /// The nested message starts as null and is decoded into a FirstPlayerImage when field 5 is
        /// read.
        /// </summary>
        private FirstPlayerImage _image;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="image", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public FirstPlayerImage image
		{
			get { return __Hotfix0_get_image != null ? __Hotfix0_get_image(this) : this._image; }
			// A setter hook fully replaces the assignment, so _image stays unchanged unless the
			// hook sets it.
			set { if (__Hotfix0_set_image != null) { __Hotfix0_set_image(this, value); } else { this._image = value;} }
		}
  
 
        #region ProtoBuf.IExtensible
#pragma warning disable 1591
        /// <summary>
        /// Each message instance keeps its own extension store; the hook, when set, handles both
        /// lookup and creation.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return __Hotfix0_IExtensible_GetExtensionObject !=null? __Hotfix0_IExtensible_GetExtensionObject(this,createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        private global::ProtoBuf.IExtension extensionObject;
#pragma warning restore 1591
        #endregion
	}
	
}
