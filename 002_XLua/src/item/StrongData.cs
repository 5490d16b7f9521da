/*
 * Stores ten required numeric values and one optional int, strongPowerMax, as a protobuf-net
 * message, and keeps undeclared wire fields in extensionObject. Every member first checks a static
 * delegate shared by all instances; if it is non-null, the whole call goes to it instead of the C#
 * body. The optional value is held as int? so that "absent" is distinct from 0.
 * strongPowerMaxSpecified reports and toggles that presence, ShouldSerializestrongPowerMax uses it
 * to decide whether tag 11 is written, and ResetstrongPowerMax clears it. Tags 1 to 10 are written
 * every time, even when 0.
 */
using System;
using XLua;
using ProtoBuf;

namespace item
{
	[Serializable, ProtoContractAttribute(Name=@"StrongData")]
	public class StrongData : IExtensible
	{
		
		/// <summary>
		/// A constructor delegate, if assigned, runs after field defaults are set. So
		/// _strongPowerMax starts as null and strongPowerMaxSpecified starts as false unless the
		/// delegate changes them.
		/// </summary>
		public StrongData() {
			if(_c__Hotfix0_ctor != null) {
				_c__Hotfix0_ctor(this);
			}
		}
		
		// Fields
		private int _upgradeCount;
		private int _subUpgradeCount;
		/// <summary>
		/// strongVitality is the only 64-bit value here, so its accessors use a different delegate
		/// type from the int ones.
		/// </summary>
		private long _strongVitality;
		private int _strongDef;
		private int _strongMDef;
		private int _strongPower;
		private int _strongAccuracy;
		private int _strongDodge;
		private int _strongCritRate;
		private int _strongAntiCritRate;
		/// <summary>
		/// Nullable so the message can tell "never set or received" (null) apart from an explicit
		/// 0. Code checks presence through strongPowerMaxSpecified rather than through this field.
		/// </summary>
		private int? _strongPowerMax;
		/// <summary>
		/// Store for undeclared wire fields; it stays null until GetExtensionObject is called with
		/// createIfMissing true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Getter delegates take the instance and return the value; setter delegates take the
		/// instance and the new value. While one is assigned, the matching backing field is
		/// bypassed.
		/// </summary>
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_upgradeCount;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_upgradeCount;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_subUpgradeCount;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_subUpgradeCount;
		private static __XLua_Gen_Delegate380 __Hotfix0_get_strongVitality;
		private static __XLua_Gen_Delegate377 __Hotfix0_set_strongVitality;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_strongDef;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_strongDef;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_strongMDef;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_strongMDef;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_strongPower;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_strongPower;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_strongAccuracy;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_strongAccuracy;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_strongDodge;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_strongDodge;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_strongCritRate;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_strongCritRate;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_strongAntiCritRate;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_strongAntiCritRate;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_strongPowerMax;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_strongPowerMax;
		private static __XLua_Gen_Delegate1 __Hotfix0_get_strongPowerMaxSpecified;
		private static __XLua_Gen_Delegate24 __Hotfix0_set_strongPowerMaxSpecified;
		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrongPowerMax;
		private static __XLua_Gen_Delegate0 __Hotfix0_ResetstrongPowerMax;
		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
		
		// Properties
		[ProtoMemberAttribute(1, IsRequired = true, Name=@"upgradeCount", DataFormat = DataFormat.TwosComplement)]
		public int upgradeCount
		{
			// Shared getter pattern: a non-null delegate decides the result outright.
			get {
				if(__Hotfix0_get_upgradeCount != null) {
					return __Hotfix0_get_upgradeCount(this);
				}
				return this._upgradeCount;
			}
			
			// The return after the delegate call keeps the field write from also happening.
			set {
				if(__Hotfix0_set_upgradeCount != null) {
					__Hotfix0_set_upgradeCount(this, value);
					return;
				}
				this._upgradeCount = value;
			}
		}
		
		/// <summary>
		/// IsRequired means protobuf-net writes this tag even when it holds 0, and TwosComplement
		/// makes a negative value take ten bytes.
		/// </summary>
		[ProtoMemberAttribute(2, IsRequired = true, Name=@"subUpgradeCount", DataFormat = DataFormat.TwosComplement)]
		public int subUpgradeCount
		{
			get {
				if(__Hotfix0_get_subUpgradeCount != null) {
					return __Hotfix0_get_subUpgradeCount(this);
				}
				return this._subUpgradeCount;
			}
			
			set {
				if(__Hotfix0_set_subUpgradeCount != null) {
					__Hotfix0_set_subUpgradeCount(this, value);
					return;
				}
				this._subUpgradeCount = value;
			}
		}
		
		[ProtoMemberAttribute(3, IsRequired = true, Name=@"strongVitality", DataFormat = DataFormat.TwosComplement)]
		public long strongVitality
		{
			get {
				if(__Hotfix0_get_strongVitality != null) {
					return __Hotfix0_get_strongVitality(this);
				}
				return this._strongVitality;
			}
			
			set {
				if(__Hotfix0_set_strongVitality != null) {
					__Hotfix0_set_strongVitality(this, value);
					return;
				}
				this._strongVitality = value;
			}
		}
		
		[ProtoMemberAttribute(4, IsRequired = true, Name=@"strongDef", DataFormat = DataFormat.TwosComplement)]
		public int strongDef
		{
			get {
				if(__Hotfix0_get_strongDef != null) {
					return __Hotfix0_get_strongDef(this);
				}
				return this._strongDef;
			}
			
			set {
				if(__Hotfix0_set_strongDef != null) {
					__Hotfix0_set_strongDef(this, value);
					return;
				}
				this._strongDef = value;
			}
		}
		
		[ProtoMemberAttribute(5, IsRequired = true, Name=@"strongMDef", DataFormat = DataFormat.TwosComplement)]
		public int strongMDef
		{
			get {
				if(__Hotfix0_get_strongMDef != null) {
					return __Hotfix0_get_strongMDef(this);
				}
				return this._strongMDef;
			}
			
			set {
				if(__Hotfix0_set_strongMDef != null) {
					__Hotfix0_set_strongMDef(this, value);
					return;
				}
				this._strongMDef = value;
			}
		}
		
		[ProtoMemberAttribute(6, IsRequired = true, Name=@"strongPower", DataFormat = DataFormat.TwosComplement)]
		public int strongPower
		{
			get {
				if(__Hotfix0_get_strongPower != null) {
					return __Hotfix0_get_strongPower(this);
				}
				return this._strongPower;
			}
			
			set {
				if(__Hotfix0_set_strongPower != null) {
					__Hotfix0_set_strongPower(this, value);
					return;
				}
				this._strongPower = value;
			}
		}
		
		[ProtoMemberAttribute(7, IsRequired = true, Name=@"strongAccuracy", DataFormat = DataFormat.TwosComplement)]
		public int strongAccuracy
		{
			get {
				if(__Hotfix0_get_strongAccuracy != null) {
					return __Hotfix0_get_strongAccuracy(this);
				}
				return this._strongAccuracy;
			}
			
			set {
				if(__Hotfix0_set_strongAccuracy != null) {
					__Hotfix0_set_strongAccuracy(this, value);
					return;
				}
				this._strongAccuracy = value;
			}
		}
		
		[ProtoMemberAttribute(8, IsRequired = true, Name=@"strongDodge", DataFormat = DataFormat.TwosComplement)]
		public int strongDodge
		{
			get {
				if(__Hotfix0_get_strongDodge != null) {
					return __Hotfix0_get_strongDodge(this);
				}
				return this._strongDodge;
			}
			
			set {
				if(__Hotfix0_set_strongDodge != null) {
					__Hotfix0_set_strongDodge(this, value);
					return;
				}
				this._strongDodge = value;
			}
		}
		
		[ProtoMemberAttribute(9, IsRequired = true, Name=@"strongCritRate", DataFormat = DataFormat.TwosComplement)]
		public int strongCritRate
		{
			get {
				if(__Hotfix0_get_strongCritRate != null) {
					return __Hotfix0_get_strongCritRate(this);
				}
				return this._strongCritRate;
			}
			
			set {
				if(__Hotfix0_set_strongCritRate != null) {
					__Hotfix0_set_strongCritRate(this, value);
					return;
				}
				this._strongCritRate = value;
			}
		}
		
		[ProtoMemberAttribute(10, IsRequired = true, Name=@"strongAntiCritRate", DataFormat = DataFormat.TwosComplement)]
		public int strongAntiCritRate
		{
			get {
				if(__Hotfix0_get_strongAntiCritRate != null) {
					return __Hotfix0_get_strongAntiCritRate(this);
				}
				return this._strongAntiCritRate;
			}
			
			set {
				if(__Hotfix0_set_strongAntiCritRate != null) {
					__Hotfix0_set_strongAntiCritRate(this, value);
					return;
				}
				this._strongAntiCritRate = value;
			}
		}
		
		/// <summary>
		/// IsRequired = false makes tag 11 optional; it is written only when
		/// ShouldSerializestrongPowerMax returns true.
		/// </summary>
		[ProtoMemberAttribute(11, IsRequired = false, Name=@"strongPowerMax", DataFormat = DataFormat.TwosComplement)]
		public int strongPowerMax
		{
			get {
				if(__Hotfix0_get_strongPowerMax != null) {
					return __Hotfix0_get_strongPowerMax(this);
				}
				// An absent value reads as 0 through ??. A stored null gives 0 and a stored 5
				// gives 5, so only strongPowerMaxSpecified can tell absent from 0.
				return this._strongPowerMax ?? default(int);
			}
			
			set {
				if(__Hotfix0_set_strongPowerMax != null) {
					__Hotfix0_set_strongPowerMax(this, value);
					return;
				}
				// Any assignment, including 0, marks the value present, so it is written on the
				// next serialisation.
				this._strongPowerMax = value;
			}
		}
		
		/// <summary>
		/// Hidden from property grids and from XML serialisation; it exists for protobuf-net and
		/// for code that checks presence.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool strongPowerMaxSpecified
		{
			get {
				if(__Hotfix0_get_strongPowerMaxSpecified != null) {
					return __Hotfix0_get_strongPowerMaxSpecified(this);
				}
				// Presence is simply whether the nullable field holds a value.
				return this._strongPowerMax != null;
			}
			
			set {
				if(__Hotfix0_set_strongPowerMaxSpecified != null) {
					__Hotfix0_set_strongPowerMaxSpecified(this, value);
					return;
				}
				// Acts only when the requested state differs from the current one. With value true
				// and a null field, it stores this.strongPowerMax, which is 0 unless a getter
				// delegate supplies something else. With value false and a field of 5, it sets
				// null. True with 5, or false with null, changes nothing.
				if (value == (this._strongPowerMax == null))
						this._strongPowerMax = value ? this.strongPowerMax : (int?)null;
			}
		}
		
		/// <summary>
		/// protobuf-net finds this private method by its name pattern. It returns presence, so an
		/// unset value is left off the wire while an explicit 0 is written.
		/// </summary>
		private bool ShouldSerializestrongPowerMax() {
			if(__Hotfix0_ShouldSerializestrongPowerMax != null) {
				return __Hotfix0_ShouldSerializestrongPowerMax(this);
			}
			return strongPowerMaxSpecified;
		}
		
		/// <summary>
		/// Clears presence through the Specified setter, so a delegate replacing that setter also
		/// controls reset; afterwards the getter returns 0.
		/// </summary>
		private void ResetstrongPowerMax() {
			if(__Hotfix0_ResetstrongPowerMax != null) {
				__Hotfix0_ResetstrongPowerMax(this);
				return;
			}
			strongPowerMaxSpecified = false;
		}

        /// <summary>
        /// Creates the extension store only when createIfMissing is true and none exists yet; ref
        /// lets it write that store back into extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			if(__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
