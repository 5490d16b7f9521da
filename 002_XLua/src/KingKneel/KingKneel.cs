/*
 * Declares two protobuf-net message contracts. ClickVisit carries a single required integer.
 * KingKneelInfo carries three required integers plus an optional string, sNotice. Each member
 * defers to a static hook delegate when one is installed, and otherwise uses its private field.
 * The presence of sNotice is tracked only by whether its backing field is null, and
 * sNoticeSpecified, ShouldSerializesNotice and ResetsNotice are all built on that test.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;
namespace KingKneel
{
    /// <summary>
    /// Wire layout: one required varint integer under tag 1, written even when it is 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ClickVisit")]
    public class ClickVisit : IExtensible
    {
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nVisitType;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nVisitType;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        public ClickVisit() { if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); } }
        private int _nVisitType;
        [ProtoMember(1, IsRequired = true, Name = @"nVisitType", DataFormat = DataFormat.TwosComplement)]
        public int nVisitType
        {
            get { if (__Hotfix0_get_nVisitType != null) { return (int)__Hotfix0_get_nVisitType.Invoke(this); } return _nVisitType; }
            set { if (__Hotfix0_set_nVisitType != null) { __Hotfix0_set_nVisitType.Invoke(this, value); return; } _nVisitType = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { if (__Hotfix0_GetExtensionObject != null) { return (IExtension)__Hotfix0_GetExtensionObject.Invoke(this, createIfMissing); } return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 1 to 3 are required integers. Tag 4 is the only optional field in these contracts.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"KingKneelInfo")]
    public class KingKneelInfo : IExtensible
    {
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nVisit1Num;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nVisit1Num;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nVisit2Num;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nVisit2Num;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nCanVisitNum;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nCanVisitNum;
        /// <summary>
        /// The string hooks use their own delegate types, separate from the int and bool ones in
        /// this class.
        /// </summary>
        private static __XLua_Gen_Delegate25 __Hotfix0_get_sNotice;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_sNotice;
        private static __XLua_Gen_Delegate1 __Hotfix0_get_sNoticeSpecified;
        private static __XLua_Gen_Delegate24 __Hotfix0_set_sNoticeSpecified;
        private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializesNotice;
        private static __XLua_Gen_Delegate0 __Hotfix0_ResetsNotice;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        public KingKneelInfo() { if (_c__Hotfix0_ctor != null) { _c__Hotfix0_ctor.Invoke(this); } }
        private int _nVisit1Num;
        [ProtoMember(1, IsRequired = true, Name = @"nVisit1Num", DataFormat = DataFormat.TwosComplement)]
        public int nVisit1Num
        {
            get { if (__Hotfix0_get_nVisit1Num != null) { return (int)__Hotfix0_get_nVisit1Num.Invoke(this); } return _nVisit1Num; }
            set { if (__Hotfix0_set_nVisit1Num != null) { __Hotfix0_set_nVisit1Num.Invoke(this, value); return; } _nVisit1Num = value; }
        }

        private int _nVisit2Num;
        [ProtoMember(2, IsRequired = true, Name = @"nVisit2Num", DataFormat = DataFormat.TwosComplement)]
        public int nVisit2Num
        {
            get { if (__Hotfix0_get_nVisit2Num != null) { return (int)__Hotfix0_get_nVisit2Num.Invoke(this); } return _nVisit2Num; }
            set { if (__Hotfix0_set_nVisit2Num != null) { __Hotfix0_set_nVisit2Num.Invoke(this, value); return; } _nVisit2Num = value; }
        }

        private int _nCanVisitNum;
        [ProtoMember(3, IsRequired = true, Name = @"nCanVisitNum", DataFormat = DataFormat.TwosComplement)]
        public int nCanVisitNum
        {
            get { if (__Hotfix0_get_nCanVisitNum != null) { return (int)__Hotfix0_get_nCanVisitNum.Invoke(this); } return _nCanVisitNum; }
            set { if (__Hotfix0_set_nCanVisitNum != null) { __Hotfix0_set_nCanVisitNum.Invoke(this, value); return; } _nCanVisitNum = value; }
        }

        private string _sNotice;
        /// <summary>
        /// IsRequired false means sNotice is written only when its presence check says it is set.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"sNotice", DataFormat = DataFormat.Default)]
        public string sNotice
        {
            // A null backing field reads back as "". The getter alone cannot tell an absent notice
            // from an empty one, so use sNoticeSpecified for that.
            get { if (__Hotfix0_get_sNotice != null) { return (string)__Hotfix0_get_sNotice.Invoke(this); } return _sNotice ?? ""; }
            set { if (__Hotfix0_set_sNotice != null) { __Hotfix0_set_sNotice.Invoke(this, value); return; } _sNotice = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool sNoticeSpecified
        {
            // Presence is exactly "backing field not null". An empty string counts as present and
            // is serialized.
            get { if (__Hotfix0_get_sNoticeSpecified != null) { return (bool)__Hotfix0_get_sNoticeSpecified.Invoke(this); } return _sNotice != null; }
            // The setter acts only when the requested state differs from the current one. Setting
            // true while null stores this.sNotice, which is "" when no getter hook exists. Setting
            // false while holding "abc" stores null. Setting the state it already has does
            // nothing.
            set { if (__Hotfix0_set_sNoticeSpecified != null) { __Hotfix0_set_sNoticeSpecified.Invoke(this, value); return; } if (value == (_sNotice == null)) _sNotice = value ? this.sNotice : (string)null; }
        }
        /// <summary>
        /// Private is enough here, because the method is found by the ShouldSerialize-plus-name
        /// convention rather than by being called directly. It returns the same presence flag.
        /// </summary>
        private bool ShouldSerializesNotice()
        {
            if (__Hotfix0_ShouldSerializesNotice != null) { return (bool)__Hotfix0_ShouldSerializesNotice.Invoke(this); }
            return sNoticeSpecified;
        }
        /// <summary>
        /// With no hooks, this clears sNotice back to null through the Specified setter. For
        /// example, "abc" becomes null and sNoticeSpecified becomes false.
        /// </summary>
        private void ResetsNotice()
        {
            if (__Hotfix0_ResetsNotice != null) { __Hotfix0_ResetsNotice.Invoke(this); return; }
            sNoticeSpecified = false;
        }

        private IExtension extensionObject;
        /// <summary>
        /// The extension store is created lazily, per instance, only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { if (__Hotfix0_GetExtensionObject != null) { return (IExtension)__Hotfix0_GetExtensionObject.Invoke(this, createIfMissing); } return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
