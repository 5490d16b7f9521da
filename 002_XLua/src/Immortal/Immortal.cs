/*
 * Defines two protobuf-net message contracts, each made of integer properties over private backing
 * fields. Every accessor, the constructor and the extension lookup first check a static hook
 * delegate. When that hook is non-null, the call goes to the hook and the default body is skipped.
 * When it is null, the property reads or writes its field directly. The hooks are static, so they
 * are shared by every instance of a class, while field values and the extension store belong to
 * each instance. Unknown wire fields are kept in a lazily created extension object so they survive
 * a read and write round trip.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using XLua;
namespace Immortal
{
    /// <summary>
    /// Wire layout of sImmortalInfo is eight required varint integers under tags 1 to 8, in the
    /// order the properties are declared.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"sImmortalInfo")]
    public class sImmortalInfo : IExtensible
    {
        /// <summary>
        /// A null hook means "use the default body". Assigning one changes behaviour for all
        /// sImmortalInfo objects at once, including ones that already exist.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nImmortalID;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nImmortalID;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nImmortalLevel;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nImmortalLevel;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nCanUnlock;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nCanUnlock;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nIsCanUpLevel;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nIsCanUpLevel;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nPercentage;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nPercentage;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nFeaturesLevel;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nFeaturesLevel;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nRebornLevel;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nRebornLevel;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nCanAchievement;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nCanAchievement;
        /// <summary>
        /// Replaces the extension lookup used by the serializer, so it sees unknown-field storage
        /// only through this hook while the hook is set.
        /// </summary>
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        /// <summary>
        /// All backing fields are already zero when the constructor hook runs. With no hook
        /// installed the constructor does nothing beyond the defaults.
        /// </summary>
        public sImmortalInfo() { if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); } }
        private int _nImmortalID;
        /// <summary>
        /// The tag number, not the property name, identifies the field on the wire. Renaming the
        /// property is harmless, but changing 1 breaks decoding of data from the other side.
        /// IsRequired makes the value be written even when it is zero.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nImmortalID", DataFormat = DataFormat.TwosComplement)]
        public int nImmortalID
        {
            // Reads go to the hook when one is set. Otherwise the stored field is returned, which
            // is 0 for a freshly built object.
            get { if (__Hotfix0_get_nImmortalID != null) { return (int)__Hotfix0_get_nImmortalID.Invoke(this); } return _nImmortalID; }
            // With a set hook installed, _nImmortalID is not written here. If only the set hook
            // exists, the default getter keeps returning the old value unless the hook stores the
            // value itself.
            set { if (__Hotfix0_set_nImmortalID != null) { __Hotfix0_set_nImmortalID.Invoke(this, value); return; } _nImmortalID = value; }
        }

        private int _nImmortalLevel;
        [ProtoMember(2, IsRequired = true, Name = @"nImmortalLevel", DataFormat = DataFormat.TwosComplement)]
        public int nImmortalLevel
        {
            get { if (__Hotfix0_get_nImmortalLevel != null) { return (int)__Hotfix0_get_nImmortalLevel.Invoke(this); } return _nImmortalLevel; }
            set { if (__Hotfix0_set_nImmortalLevel != null) { __Hotfix0_set_nImmortalLevel.Invoke(this, value); return; } _nImmortalLevel = value; }
        }

        private int _nCanUnlock;
        [ProtoMember(3, IsRequired = true, Name = @"nCanUnlock", DataFormat = DataFormat.TwosComplement)]
        public int nCanUnlock
        {
            get { if (__Hotfix0_get_nCanUnlock != null) { return (int)__Hotfix0_get_nCanUnlock.Invoke(this); } return _nCanUnlock; }
            set { if (__Hotfix0_set_nCanUnlock != null) { __Hotfix0_set_nCanUnlock.Invoke(this, value); return; } _nCanUnlock = value; }
        }

        private int _nIsCanUpLevel;
        [ProtoMember(4, IsRequired = true, Name = @"nIsCanUpLevel", DataFormat = DataFormat.TwosComplement)]
        public int nIsCanUpLevel
        {
            get { if (__Hotfix0_get_nIsCanUpLevel != null) { return (int)__Hotfix0_get_nIsCanUpLevel.Invoke(this); } return _nIsCanUpLevel; }
            set { if (__Hotfix0_set_nIsCanUpLevel != null) { __Hotfix0_set_nIsCanUpLevel.Invoke(this, value); return; } _nIsCanUpLevel = value; }
        }

        private int _nPercentage;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint, so a negative value such as -1 takes
        /// ten bytes on the wire rather than one.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"nPercentage", DataFormat = DataFormat.TwosComplement)]
        public int nPercentage
        {
            get { if (__Hotfix0_get_nPercentage != null) { return (int)__Hotfix0_get_nPercentage.Invoke(this); } return _nPercentage; }
            set { if (__Hotfix0_set_nPercentage != null) { __Hotfix0_set_nPercentage.Invoke(this, value); return; } _nPercentage = value; }
        }

        private int _nFeaturesLevel;
        [ProtoMember(6, IsRequired = true, Name = @"nFeaturesLevel", DataFormat = DataFormat.TwosComplement)]
        public int nFeaturesLevel
        {
            get { if (__Hotfix0_get_nFeaturesLevel != null) { return (int)__Hotfix0_get_nFeaturesLevel.Invoke(this); } return _nFeaturesLevel; }
            set { if (__Hotfix0_set_nFeaturesLevel != null) { __Hotfix0_set_nFeaturesLevel.Invoke(this, value); return; } _nFeaturesLevel = value; }
        }

        private int _nRebornLevel;
        [ProtoMember(7, IsRequired = true, Name = @"nRebornLevel", DataFormat = DataFormat.TwosComplement)]
        public int nRebornLevel
        {
            get { if (__Hotfix0_get_nRebornLevel != null) { return (int)__Hotfix0_get_nRebornLevel.Invoke(this); } return _nRebornLevel; }
            set { if (__Hotfix0_set_nRebornLevel != null) { __Hotfix0_set_nRebornLevel.Invoke(this, value); return; } _nRebornLevel = value; }
        }

        private int _nCanAchievement;
        [ProtoMember(8, IsRequired = true, Name = @"nCanAchievement", DataFormat = DataFormat.TwosComplement)]
        public int nCanAchievement
        {
            get { if (__Hotfix0_get_nCanAchievement != null) { return (int)__Hotfix0_get_nCanAchievement.Invoke(this); } return _nCanAchievement; }
            set { if (__Hotfix0_set_nCanAchievement != null) { __Hotfix0_set_nCanAchievement.Invoke(this, value); return; } _nCanAchievement = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface member, reachable only through an IExtensible reference.
        /// Extensible.GetExtensionObject creates the store on first use when createIfMissing is
        /// true, and otherwise leaves extensionObject as it is.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { if (__Hotfix0_GetExtensionObject != null) { return (IExtension)__Hotfix0_GetExtensionObject.Invoke(this, createIfMissing); } return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wire layout of sFindBackInfo is three required varint integers. Tags start again at 1
    /// because field numbers are scoped to each message type.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"sFindBackInfo")]
    public class sFindBackInfo : IExtensible
    {
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nFindBack;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nFindBack;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nVipLevel;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nVipLevel;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nVipTimes;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nVipTimes;
        /// <summary>
        /// The hook signature matches sImmortalInfo's, so the same kind of delegate serves the
        /// extension lookup in both classes.
        /// </summary>
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        /// <summary>
        /// The constructor sets no field values. nFindBack, nVipLevel and nVipTimes all start at 0
        /// unless the hook assigns them.
        /// </summary>
        public sFindBackInfo() { if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); } }
        private int _nFindBack;
        [ProtoMember(1, IsRequired = true, Name = @"nFindBack", DataFormat = DataFormat.TwosComplement)]
        public int nFindBack
        {
            get { if (__Hotfix0_get_nFindBack != null) { return (int)__Hotfix0_get_nFindBack.Invoke(this); } return _nFindBack; }
            set { if (__Hotfix0_set_nFindBack != null) { __Hotfix0_set_nFindBack.Invoke(this, value); return; } _nFindBack = value; }
        }

        private int _nVipLevel;
        [ProtoMember(2, IsRequired = true, Name = @"nVipLevel", DataFormat = DataFormat.TwosComplement)]
        public int nVipLevel
        {
            get { if (__Hotfix0_get_nVipLevel != null) { return (int)__Hotfix0_get_nVipLevel.Invoke(this); } return _nVipLevel; }
            set { if (__Hotfix0_set_nVipLevel != null) { __Hotfix0_set_nVipLevel.Invoke(this, value); return; } _nVipLevel = value; }
        }

        private int _nVipTimes;
        [ProtoMember(3, IsRequired = true, Name = @"nVipTimes", DataFormat = DataFormat.TwosComplement)]
        public int nVipTimes
        {
            // As in every property here, the getter and setter hooks are independent. Installing
            // one does not route the other.
            get { if (__Hotfix0_get_nVipTimes != null) { return (int)__Hotfix0_get_nVipTimes.Invoke(this); } return _nVipTimes; }
            set { if (__Hotfix0_set_nVipTimes != null) { __Hotfix0_set_nVipTimes.Invoke(this, value); return; } _nVipTimes = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Per-instance storage of unknown fields keeps tags this class does not declare, for
        /// example a tag 4 sent by a newer peer, so they are written back out on reserialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { if (__Hotfix0_GetExtensionObject != null) { return (IExtension)__Hotfix0_GetExtensionObject.Invoke(this, createIfMissing); } return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
