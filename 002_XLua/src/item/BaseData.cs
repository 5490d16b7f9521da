/*
 * Stores thirteen numeric item values as a protobuf-net message, on tags 1 to 13, and keeps any
 * wire fields the contract does not declare in extensionObject so they survive a read followed by
 * a write. Every property, the constructor and GetExtensionObject follow one pattern. Each first
 * checks a static delegate field; if it is non-null, the whole call goes to it and the C# body is
 * skipped, otherwise the private backing field is read or written. Because those delegate fields
 * are static, assigning one changes the behaviour of every BaseData instance at once. No value is
 * range-checked, so any int or long, negative included, is stored as given.
 */
using System;
using XLua;
using ProtoBuf;

namespace item
{
	/// <summary>
	/// The contract name is only a label for protobuf-net; on the wire each member is identified by
	/// the tag number on its property.
	/// </summary>
	[Serializable, ProtoContractAttribute(Name=@"BaseData")]
	public class BaseData : IExtensible
	{
		
		/// <summary>
		/// With no constructor delegate assigned, every field keeps its default: 0, 0L and a null
		/// extension store. When a delegate is assigned it gets the new instance after those
		/// defaults are in place, so it may overwrite them.
		/// </summary>
		public BaseData() {
			if(_c__Hotfix0_ctor != null) {
				_c__Hotfix0_ctor(this);
			}
		}
		
		// Fields
		private int _durationMax;
		/// <summary>
		/// Only the fallback paths below touch the backing fields. A replaced getter or setter need
		/// not read or write them, so a value passed to a replaced setter may never reach its
		/// field.
		/// </summary>
		private int _duration;
		private int _useValidate;
		private int _remainTime;
		private int _itemFlags;
		private int _showFlags;
		private int _addPower;
		private int _addDefence;
		private int _addMdefence;
		private int _zipNum;
		/// <summary>
		/// ce and equipCE are the only 64-bit values here, so their accessors use a different
		/// delegate type from the int ones.
		/// </summary>
		private long _ce;
		private long _equipCE;
		private int _createTime;
		/// <summary>
		/// Store for fields the contract does not declare; it stays null until GetExtensionObject
		/// is called with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Each static delegate stands in for the member named after it: getter delegates take the
		/// instance and return the value, setter delegates take the instance and the new value.
		/// </summary>
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_durationMax;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_durationMax;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_duration;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_duration;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_useValidate;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_useValidate;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_remainTime;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_remainTime;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_itemFlags;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_itemFlags;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_showFlags;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_showFlags;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_addPower;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_addPower;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_addDefence;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_addDefence;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_addMdefence;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_addMdefence;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_zipNum;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_zipNum;
		private static __XLua_Gen_Delegate380 __Hotfix0_get_ce;
		private static __XLua_Gen_Delegate377 __Hotfix0_set_ce;
		private static __XLua_Gen_Delegate380 __Hotfix0_get_equipCE;
		private static __XLua_Gen_Delegate377 __Hotfix0_set_equipCE;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_createTime;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_createTime;
		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
		
		// Properties
		[ProtoMemberAttribute(1, IsRequired = true, Name=@"durationMax", DataFormat = DataFormat.TwosComplement)]
		public int durationMax
		{
			// This getter pattern is shared by all thirteen properties: a non-null getter delegate
			// decides the result outright, and the backing field is ignored while it is set.
			get {
				if(__Hotfix0_get_durationMax != null) {
					return __Hotfix0_get_durationMax(this);
				}
				return this._durationMax;
			}
			
			// The early return after the delegate call stops the fallback assignment from also
			// running; without it, both the delegate and the field write would take effect.
			set {
				if(__Hotfix0_set_durationMax != null) {
					__Hotfix0_set_durationMax(this, value);
					return;
				}
				this._durationMax = value;
			}
		}
		
		/// <summary>
		/// Every member is IsRequired, so protobuf-net writes it even when it holds 0.
		/// TwosComplement encodes it as a plain varint, in which a negative value such as -1 takes
		/// ten bytes.
		/// </summary>
		[ProtoMemberAttribute(2, IsRequired = true, Name=@"duration", DataFormat = DataFormat.TwosComplement)]
		public int duration
		{
			get {
				if(__Hotfix0_get_duration != null) {
					return __Hotfix0_get_duration(this);
				}
				return this._duration;
			}
			
			set {
				if(__Hotfix0_set_duration != null) {
					__Hotfix0_set_duration(this, value);
					return;
				}
				this._duration = value;
			}
		}
		
		[ProtoMemberAttribute(3, IsRequired = true, Name=@"useValidate", DataFormat = DataFormat.TwosComplement)]
		public int useValidate
		{
			get {
				if(__Hotfix0_get_useValidate != null) {
					return __Hotfix0_get_useValidate(this);
				}
				return this._useValidate;
			}
			
			set {
				if(__Hotfix0_set_useValidate != null) {
					__Hotfix0_set_useValidate(this, value);
					return;
				}
				this._useValidate = value;
			}
		}
		
		[ProtoMemberAttribute(4, IsRequired = true, Name=@"remainTime", DataFormat = DataFormat.TwosComplement)]
		public int remainTime
		{
			get {
				if(__Hotfix0_get_remainTime != null) {
					return __Hotfix0_get_remainTime(this);
				}
				return this._remainTime;
			}
			
			set {
				if(__Hotfix0_set_remainTime != null) {
					__Hotfix0_set_remainTime(this, value);
					return;
				}
				this._remainTime = value;
			}
		}
		
		[ProtoMemberAttribute(5, IsRequired = true, Name=@"itemFlags", DataFormat = DataFormat.TwosComplement)]
		public int itemFlags
		{
			get {
				if(__Hotfix0_get_itemFlags != null) {
					return __Hotfix0_get_itemFlags(this);
				}
				return this._itemFlags;
			}
			
			set {
				if(__Hotfix0_set_itemFlags != null) {
					__Hotfix0_set_itemFlags(this, value);
					return;
				}
				this._itemFlags = value;
			}
		}
		
		[ProtoMemberAttribute(6, IsRequired = true, Name=@"showFlags", DataFormat = DataFormat.TwosComplement)]
		public int showFlags
		{
			get {
				if(__Hotfix0_get_showFlags != null) {
					return __Hotfix0_get_showFlags(this);
				}
				return this._showFlags;
			}
			
			set {
				if(__Hotfix0_set_showFlags != null) {
					__Hotfix0_set_showFlags(this, value);
					return;
				}
				this._showFlags = value;
			}
		}
		
		[ProtoMemberAttribute(7, IsRequired = true, Name=@"addPower", DataFormat = DataFormat.TwosComplement)]
		public int addPower
		{
			get {
				if(__Hotfix0_get_addPower != null) {
					return __Hotfix0_get_addPower(this);
				}
				return this._addPower;
			}
			
			set {
				if(__Hotfix0_set_addPower != null) {
					__Hotfix0_set_addPower(this, value);
					return;
				}
				this._addPower = value;
			}
		}
		
		[ProtoMemberAttribute(8, IsRequired = true, Name=@"addDefence", DataFormat = DataFormat.TwosComplement)]
		public int addDefence
		{
			get {
				if(__Hotfix0_get_addDefence != null) {
					return __Hotfix0_get_addDefence(this);
				}
				return this._addDefence;
			}
			
			set {
				if(__Hotfix0_set_addDefence != null) {
					__Hotfix0_set_addDefence(this, value);
					return;
				}
				this._addDefence = value;
			}
		}
		
		[ProtoMemberAttribute(9, IsRequired = true, Name=@"addMdefence", DataFormat = DataFormat.TwosComplement)]
		public int addMdefence
		{
			get {
				if(__Hotfix0_get_addMdefence != null) {
					return __Hotfix0_get_addMdefence(this);
				}
				return this._addMdefence;
			}
			
			set {
				if(__Hotfix0_set_addMdefence != null) {
					__Hotfix0_set_addMdefence(this, value);
					return;
				}
				this._addMdefence = value;
			}
		}
		
		[ProtoMemberAttribute(10, IsRequired = true, Name=@"zipNum", DataFormat = DataFormat.TwosComplement)]
		public int zipNum
		{
			get {
				if(__Hotfix0_get_zipNum != null) {
					return __Hotfix0_get_zipNum(this);
				}
				return this._zipNum;
			}
			
			set {
				if(__Hotfix0_set_zipNum != null) {
					__Hotfix0_set_zipNum(this, value);
					return;
				}
				this._zipNum = value;
			}
		}
		
		/// <summary>
		/// Tag numbers must not change. Moving ce from 11 to 14, for example, would make data
		/// written before the change decode into the wrong member or land in the extension store.
		/// </summary>
		[ProtoMemberAttribute(11, IsRequired = true, Name=@"ce", DataFormat = DataFormat.TwosComplement)]
		public long ce
		{
			get {
				if(__Hotfix0_get_ce != null) {
					return __Hotfix0_get_ce(this);
				}
				return this._ce;
			}
			
			set {
				if(__Hotfix0_set_ce != null) {
					__Hotfix0_set_ce(this, value);
					return;
				}
				this._ce = value;
			}
		}
		
		[ProtoMemberAttribute(12, IsRequired = true, Name=@"equipCE", DataFormat = DataFormat.TwosComplement)]
		public long equipCE
		{
			get {
				if(__Hotfix0_get_equipCE != null) {
					return __Hotfix0_get_equipCE(this);
				}
				return this._equipCE;
			}
			
			set {
				if(__Hotfix0_set_equipCE != null) {
					__Hotfix0_set_equipCE(this, value);
					return;
				}
				this._equipCE = value;
			}
		}
		
		[ProtoMemberAttribute(13, IsRequired = true, Name=@"createTime", DataFormat = DataFormat.TwosComplement)]
		public int createTime
		{
			get {
				if(__Hotfix0_get_createTime != null) {
					return __Hotfix0_get_createTime(this);
				}
				return this._createTime;
			}
			
			set {
				if(__Hotfix0_set_createTime != null) {
					__Hotfix0_set_createTime(this, value);
					return;
				}
				this._createTime = value;
			}
		}

        /// <summary>
        /// protobuf-net calls this through the interface. Extensible.GetExtensionObject creates a
        /// store when createIfMissing is true and extensionObject is still null; otherwise it
        /// returns whatever is there, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			if(__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			// Passing by ref lets the helper assign a newly created store back into this
			// instance's field. Without that, each call would make a fresh store and unknown
			// fields would be lost.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
