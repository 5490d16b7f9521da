/*
 * Defines three protobuf-net message contracts, DisPlay, PassFlag and LeftDisInfo, whose members
 * are identified in serialized bytes by the tag numbers in their attributes rather than by
 * property names. Each optional scalar is stored in a nullable backing field where null means
 * absent. The public getter turns that null into 0 or an empty string, while the matching
 * Specified property, ShouldSerialize method and Reset method all read or clear that same field.
 * Every constructor, accessor and helper first checks a private static XLua delegate for that
 * member and, when one is set, hands the whole call to it instead of running the default body.
 * Those delegates are static, so one assignment changes behaviour for every instance of that class
 * at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
namespace FuBenDisplayInfo
{
    /// <summary>
    /// Message with a repeated int list at tag 1 and nine optional fields at tags 2 to 10. Changing
    /// or reusing any of these numbers breaks reading bytes written with the old layout, while
    /// renaming a property does not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="DisPlay")]
    public class DisPlay : IExtensible
    {
        /// <summary>
        /// The list is created before the constructor hotfix runs, so a hotfix delegate handed this
        /// object already sees an empty, non-null mAwards.
        /// </summary>
        public DisPlay()
        {
            this._mAwards = new global::System.Collections.Generic.List<int>();
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.Invoke(this);
            }
        }
        
        /// <summary>
        /// Readonly, and mAwards has no setter, so this one list instance lives as long as the
        /// object; callers and the serializer can change its items but never replace the reference.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _mAwards;
        /// <summary>
        /// Repeated field with no IsRequired flag or Specified pair: an empty list writes nothing,
        /// and reading appends items in stored order. TwosComplement encodes each int as a plain
        /// varint, so a negative entry costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"mAwards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> mAwards
        {
            get
            {
                // A getter hotfix may return a list other than _mAwards, and items added through
                // the property then go to that list, leaving the field untouched.
                if (__Hotfix0_get_mAwards != null)
                {
                    return __Hotfix0_get_mAwards.Invoke(this);
                }
                else
                {
                    return this._mAwards;
                }
            }
        }
        
        /// <summary>
        /// Null means never set or cleared. An assigned 0 is non-null, so 0 and absent stay
        /// distinct here even though the public getter returns 0 for both.
        /// </summary>
        private int? _mPass;
        /// <summary>
        /// Optional tag 2: IsRequired = false lets the value be left out of the message, and
        /// ShouldSerializemPass below decides whether it is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mPass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mPass
        {
            get
            {
                if (__Hotfix0_get_mPass != null)
                {
                    return __Hotfix0_get_mPass.Invoke(this);
                }
                else
                {
                    // Absent reads as 0, so code that must tell an explicit 0 from a missing value
                    // has to check mPassSpecified instead.
                    return this._mPass ?? default(int);
                }
            }
            set
            {
                if (__Hotfix0_set_mPass != null)
                {
                    __Hotfix0_set_mPass.Invoke(this, value);
                }
                else
                {
                    // Any assignment, 0 included, marks the field present. An int setter has no
                    // way to clear it; only mPassSpecified = false or ResetmPass returns it to
                    // null.
                    this._mPass = value;
                }
            }
        }
        /// <summary>
        /// Presence flag with no storage of its own, derived entirely from whether _mPass is null;
        /// it is kept out of XML serialization and hidden from property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mPassSpecified
        {
            get
            {
                if (__Hotfix0_get_mPassSpecified != null)
                {
                    return __Hotfix0_get_mPassSpecified.Invoke(this);
                }
                else
                {
                    return this._mPass != null;
                }
            }
            set
            {
                if (__Hotfix0_set_mPassSpecified != null)
                {
                    __Hotfix0_set_mPassSpecified.Invoke(this, value);
                }
                else
                {
                    // Acts only when the requested state differs from the current one. Example:
                    // _mPass is null and true is assigned, so true == true and the field becomes
                    // this.mPass, which the default getter yields as 0. If _mPass were 5,
                    // assigning true fails the test and 5 is kept. Assigning false to a set field
                    // nulls it. Because the value is read through the property, an installed
                    // getter hotfix decides what gets stored.
                    if (value == (this._mPass == null))
                        this._mPass = value ? this.mPass : (int?)null;
                }
            }
        }
        /// <summary>
        /// Follows the ShouldSerialize naming pattern that protobuf-net honours, so tag 2 is
        /// written only while _mPass is non-null.
        /// </summary>
        private bool ShouldSerializemPass()
        {
            if (__Hotfix0_ShouldSerializemPass != null)
            {
                return __Hotfix0_ShouldSerializemPass.Invoke(this);
            }
            else
            {
                return mPassSpecified;
            }
        }
        
        /// <summary>
        /// Clears through the presence flag, so afterwards mPassSpecified and ShouldSerializemPass
        /// both return false and mPass reads 0.
        /// </summary>
        private void ResetmPass()
        {
            if (__Hotfix0_ResetmPass != null)
            {
                __Hotfix0_ResetmPass.Invoke(this);
            }
            else
            {
                mPassSpecified = false;
            }
        }
        
        /// <summary>
        /// Same presence scheme as _mPass, at tag 3. Example: assigning mCountDown = 30 makes
        /// mCountDownSpecified true; ResetmCountDown then nulls the field, and mCountDown reads 0
        /// again.
        /// </summary>
        private int? _mCountDown;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mCountDown
        {
            get
            {
                if (__Hotfix0_get_mCountDown != null)
                {
                    return __Hotfix0_get_mCountDown.Invoke(this);
                }
                else
                {
                    // A cleared value and an assigned 0 both come back as 0 here.
                    return this._mCountDown ?? default(int);
                }
            }
            set
            {
                if (__Hotfix0_set_mCountDown != null)
                {
                    __Hotfix0_set_mCountDown.Invoke(this, value);
                }
                else
                {
                    // Wraps the int into the nullable field, so even a value of 0 will be written
                    // under tag 3.
                    this._mCountDown = value;
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mCountDownSpecified
        {
            get
            {
                if (__Hotfix0_get_mCountDownSpecified != null)
                {
                    return __Hotfix0_get_mCountDownSpecified.Invoke(this);
                }
                else
                {
                    return this._mCountDown != null;
                }
            }
            set
            {
                if (__Hotfix0_set_mCountDownSpecified != null)
                {
                    __Hotfix0_set_mCountDownSpecified.Invoke(this, value);
                }
                else
                {
                    // Example: _mCountDown is 30 and false is assigned, so false == false and the
                    // field is nulled, dropping tag 3 from the next write. Assigning false again
                    // does nothing because false == true fails.
                    if (value == (this._mCountDown == null))
                        this._mCountDown = value ? this.mCountDown : (int?)null;
                }
            }
        }
        /// <summary>
        /// Mirrors mCountDownSpecified exactly on the default path; a hotfix here can change
        /// whether tag 3 is written without touching the stored value.
        /// </summary>
        private bool ShouldSerializemCountDown()
        {
            if (__Hotfix0_ShouldSerializemCountDown != null)
            {
                return __Hotfix0_ShouldSerializemCountDown.Invoke(this);
            }
            else
            {
                return mCountDownSpecified;
            }
        }
        
        private void ResetmCountDown()
        {
            if (__Hotfix0_ResetmCountDown != null)
            {
                __Hotfix0_ResetmCountDown.Invoke(this);
            }
            else
            {
                mCountDownSpecified = false;
            }
        }
        
        /// <summary>
        /// Optional int at tag 4 with the same null-means-absent rule as the fields above.
        /// </summary>
        private int? _passTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"passTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int passTime
        {
            get
            {
                if (__Hotfix0_get_passTime != null)
                {
                    return __Hotfix0_get_passTime.Invoke(this);
                }
                else
                {
                    // Returns 0 when absent; check passTimeSpecified before treating 0 as a real
                    // value.
                    return this._passTime ?? default(int);
                }
            }
            set
            {
                if (__Hotfix0_set_passTime != null)
                {
                    __Hotfix0_set_passTime.Invoke(this, value);
                }
                else
                {
                    // Marks tag 4 present for any int, including 0 and negatives.
                    this._passTime = value;
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool passTimeSpecified
        {
            get
            {
                if (__Hotfix0_get_passTimeSpecified != null)
                {
                    return __Hotfix0_get_passTimeSpecified.Invoke(this);
                }
                else
                {
                    return this._passTime != null;
                }
            }
            set
            {
                if (__Hotfix0_set_passTimeSpecified != null)
                {
                    __Hotfix0_set_passTimeSpecified.Invoke(this, value);
                }
                else
                {
                    // If a get_passTime hotfix is installed, turning the flag on stores whatever
                    // that hotfix returns rather than 0.
                    if (value == (this._passTime == null))
                        this._passTime = value ? this.passTime : (int?)null;
                }
            }
        }
        /// <summary>
        /// Drives whether tag 4 is emitted; with the flag false the field is skipped entirely, not
        /// written as 0.
        /// </summary>
        private bool ShouldSerializepassTime()
        {
            if (__Hotfix0_ShouldSerializepassTime != null)
            {
                return __Hotfix0_ShouldSerializepassTime.Invoke(this);
            }
            else
            {
                return passTimeSpecified;
            }
        }
        
        /// <summary>
        /// Leaves _passTime null, so a later read returns 0 and the flag reads false.
        /// </summary>
        private void ResetpassTime()
        {
            if (__Hotfix0_ResetpassTime != null)
            {
                __Hotfix0_ResetpassTime.Invoke(this);
            }
            else
            {
                passTimeSpecified = false;
            }
        }
        
        /// <summary>
        /// A reference type, so null alone marks absence and no Nullable wrapper is needed.
        /// </summary>
        private string _strDesp;
        /// <summary>
        /// DataFormat.Default on a string writes it as a length-prefixed UTF-8 field at tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strDesp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strDesp
        {
            get
            {
                if (__Hotfix0_get_strDesp != null)
                {
                    return __Hotfix0_get_strDesp.Invoke(this);
                }
                else
                {
                    // The default path never returns null; absent reads as an empty string, so
                    // presence must be checked with strDespSpecified.
                    return this._strDesp ?? "";
                }
            }
            set
            {
                if (__Hotfix0_set_strDesp != null)
                {
                    __Hotfix0_set_strDesp.Invoke(this, value);
                }
                else
                {
                    // Unlike the int setters, assigning null here clears the field and makes
                    // strDespSpecified false; any non-null string keeps it present and written.
                    this._strDesp = value;
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strDespSpecified
        {
            get
            {
                if (__Hotfix0_get_strDespSpecified != null)
                {
                    return __Hotfix0_get_strDespSpecified.Invoke(this);
                }
                else
                {
                    return this._strDesp != null;
                }
            }
            set
            {
                if (__Hotfix0_set_strDespSpecified != null)
                {
                    __Hotfix0_set_strDespSpecified.Invoke(this, value);
                }
                else
                {
                    // Turning the flag on for an absent string stores what the getter returns,
                    // which on the default path is the empty string.
                    if (value == (this._strDesp == null))
                        this._strDesp = value ? this.strDesp : (string)null;
                }
            }
        }
        /// <summary>
        /// True exactly when _strDesp is non-null, so tag 5 is written for any stored string.
        /// </summary>
        private bool ShouldSerializestrDesp()
        {
            if (__Hotfix0_ShouldSerializestrDesp != null)
            {
                return __Hotfix0_ShouldSerializestrDesp.Invoke(this);
            }
            else
            {
                return strDespSpecified;
            }
        }
        
        /// <summary>
        /// Nulls _strDesp through the presence flag, with the same effect as assigning strDesp =
        /// null.
        /// </summary>
        private void ResetstrDesp()
        {
            if (__Hotfix0_ResetstrDesp != null)
            {
                __Hotfix0_ResetstrDesp.Invoke(this);
            }
            else
            {
                strDespSpecified = false;
            }
        }
        
        /// <summary>
        /// Optional int at tag 6, following the same nullable presence scheme.
        /// </summary>
        private int? _nCopyTypeID;
        /// <summary>
        /// Tags 6 and 7 carry two separate optional ints. Swapping their numbers would swap the
        /// values read back from existing bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nCopyTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCopyTypeID
        {
            get
            {
                if (__Hotfix0_get_nCopyTypeID != null)
                {
                    return __Hotfix0_get_nCopyTypeID.Invoke(this);
                }
                else
                {
                    // Absent reads as 0.
                    return this._nCopyTypeID ?? default(int);
                }
            }
            set
            {
                if (__Hotfix0_set_nCopyTypeID != null)
                {
                    __Hotfix0_set_nCopyTypeID.Invoke(this, value);
                }
                else
                {
                    this._nCopyTypeID = value;
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCopyTypeIDSpecified
        {
            get
            {
                if (__Hotfix0_get_nCopyTypeIDSpecified != null)
                {
                    return __Hotfix0_get_nCopyTypeIDSpecified.Invoke(this);
                }
                else
                {
                    return this._nCopyTypeID != null;
                }
            }
            set
            {
                if (__Hotfix0_set_nCopyTypeIDSpecified != null)
                {
                    __Hotfix0_set_nCopyTypeIDSpecified.Invoke(this, value);
                }
                else
                {
                    // Only changes the field when the flag actually flips; setting the current
                    // state again is a no-op.
                    if (value == (this._nCopyTypeID == null))
                        this._nCopyTypeID = value ? this.nCopyTypeID : (int?)null;
                }
            }
        }
        /// <summary>
        /// Tag 6 is emitted only while _nCopyTypeID is non-null.
        /// </summary>
        private bool ShouldSerializenCopyTypeID()
        {
            if (__Hotfix0_ShouldSerializenCopyTypeID != null)
            {
                return __Hotfix0_ShouldSerializenCopyTypeID.Invoke(this);
            }
            else
            {
                return nCopyTypeIDSpecified;
            }
        }
        
        private void ResetnCopyTypeID()
        {
            if (__Hotfix0_ResetnCopyTypeID != null)
            {
                __Hotfix0_ResetnCopyTypeID.Invoke(this);
            }
            else
            {
                nCopyTypeIDSpecified = false;
            }
        }
        
        /// <summary>
        /// Optional int at tag 7, independent of _nCopyTypeID; either can be present without the
        /// other.
        /// </summary>
        private int? _nCopyID;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nCopyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCopyID
        {
            get
            {
                if (__Hotfix0_get_nCopyID != null)
                {
                    return __Hotfix0_get_nCopyID.Invoke(this);
                }
                else
                {
                    // Returns 0 when absent, the same as for every other optional int in this
                    // class.
                    return this._nCopyID ?? default(int);
                }
            }
            set
            {
                if (__Hotfix0_set_nCopyID != null)
                {
                    __Hotfix0_set_nCopyID.Invoke(this, value);
                }
                else
                {
                    this._nCopyID = value;
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCopyIDSpecified
        {
            get
            {
                if (__Hotfix0_get_nCopyIDSpecified != null)
                {
                    return __Hotfix0_get_nCopyIDSpecified.Invoke(this);
                }
                else
                {
                    return this._nCopyID != null;
                }
            }
            set
            {
                if (__Hotfix0_set_nCopyIDSpecified != null)
                {
                    __Hotfix0_set_nCopyIDSpecified.Invoke(this, value);
                }
                else
                {
                    // Example: _nCopyID is null and true is assigned, so the field becomes 0 and
                    // tag 7 will be written with value 0.
                    if (value == (this._nCopyID == null))
                        this._nCopyID = value ? this.nCopyID : (int?)null;
                }
            }
        }
        private bool ShouldSerializenCopyID()
        {
            if (__Hotfix0_ShouldSerializenCopyID != null)
            {
                return __Hotfix0_ShouldSerializenCopyID.Invoke(this);
            }
            else
            {
                // Mirrors nCopyIDSpecified on the default path.
                return nCopyIDSpecified;
            }
        }
        
        private void ResetnCopyID()
        {
            if (__Hotfix0_ResetnCopyID != null)
            {
                __Hotfix0_ResetnCopyID.Invoke(this);
            }
            else
            {
                nCopyIDSpecified = false;
            }
        }
        
        /// <summary>
        /// Optional int at tag 8 with the same nullable presence rule.
        /// </summary>
        private int? _nParam1;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nParam1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nParam1
        {
            get
            {
                if (__Hotfix0_get_nParam1 != null)
                {
                    return __Hotfix0_get_nParam1.Invoke(this);
                }
                else
                {
                    // 0 when absent; nParam1Specified tells the two apart.
                    return this._nParam1 ?? default(int);
                }
            }
            set
            {
                if (__Hotfix0_set_nParam1 != null)
                {
                    __Hotfix0_set_nParam1.Invoke(this, value);
                }
                else
                {
                    this._nParam1 = value;
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nParam1Specified
        {
            get
            {
                if (__Hotfix0_get_nParam1Specified != null)
                {
                    return __Hotfix0_get_nParam1Specified.Invoke(this);
                }
                else
                {
                    return this._nParam1 != null;
                }
            }
            set
            {
                if (__Hotfix0_set_nParam1Specified != null)
                {
                    __Hotfix0_set_nParam1Specified.Invoke(this, value);
                }
                else
                {
                    // Turning presence off nulls the field and turning it on stores the getter's
                    // value, 0 by default.
                    if (value == (this._nParam1 == null))
                        this._nParam1 = value ? this.nParam1 : (int?)null;
                }
            }
        }
        private bool ShouldSerializenParam1()
        {
            if (__Hotfix0_ShouldSerializenParam1 != null)
            {
                return __Hotfix0_ShouldSerializenParam1.Invoke(this);
            }
            else
            {
                // Tag 8 is written only while _nParam1 is non-null.
                return nParam1Specified;
            }
        }
        
        private void ResetnParam1()
        {
            if (__Hotfix0_ResetnParam1 != null)
            {
                __Hotfix0_ResetnParam1.Invoke(this);
            }
            else
            {
                nParam1Specified = false;
            }
        }
        
        /// <summary>
        /// Optional int at tag 9, handled exactly like _nParam1 but under its own tag and its own
        /// hotfix delegates.
        /// </summary>
        private int? _nParam2;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nParam2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nParam2
        {
            get
            {
                if (__Hotfix0_get_nParam2 != null)
                {
                    return __Hotfix0_get_nParam2.Invoke(this);
                }
                else
                {
                    // Absent reads as 0.
                    return this._nParam2 ?? default(int);
                }
            }
            set
            {
                if (__Hotfix0_set_nParam2 != null)
                {
                    __Hotfix0_set_nParam2.Invoke(this, value);
                }
                else
                {
                    this._nParam2 = value;
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nParam2Specified
        {
            get
            {
                if (__Hotfix0_get_nParam2Specified != null)
                {
                    return __Hotfix0_get_nParam2Specified.Invoke(this);
                }
                else
                {
                    return this._nParam2 != null;
                }
            }
            set
            {
                if (__Hotfix0_set_nParam2Specified != null)
                {
                    __Hotfix0_set_nParam2Specified.Invoke(this, value);
                }
                else
                {
                    // Acts only when the requested state differs from the current presence state.
                    if (value == (this._nParam2 == null))
                        this._nParam2 = value ? this.nParam2 : (int?)null;
                }
            }
        }
        private bool ShouldSerializenParam2()
        {
            if (__Hotfix0_ShouldSerializenParam2 != null)
            {
                return __Hotfix0_ShouldSerializenParam2.Invoke(this);
            }
            else
            {
                return nParam2Specified;
            }
        }
        
        /// <summary>
        /// After this call nParam2 reads 0 and nParam2Specified reads false.
        /// </summary>
        private void ResetnParam2()
        {
            if (__Hotfix0_ResetnParam2 != null)
            {
                __Hotfix0_ResetnParam2.Invoke(this);
            }
            else
            {
                nParam2Specified = false;
            }
        }
        
        /// <summary>
        /// Declared as a nullable int rather than a bool, so it is written as a varint integer at
        /// tag 10 and any int value round-trips, not only 0 and 1.
        /// </summary>
        private int? _bIsActivty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"bIsActivty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bIsActivty
        {
            get
            {
                if (__Hotfix0_get_bIsActivty != null)
                {
                    return __Hotfix0_get_bIsActivty.Invoke(this);
                }
                else
                {
                    // Absent and an explicit 0 both read as 0 here.
                    return this._bIsActivty ?? default(int);
                }
            }
            set
            {
                if (__Hotfix0_set_bIsActivty != null)
                {
                    __Hotfix0_set_bIsActivty.Invoke(this, value);
                }
                else
                {
                    // Any int is accepted and marks tag 10 present; nothing restricts it to 0 or
                    // 1.
                    this._bIsActivty = value;
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bIsActivtySpecified
        {
            get
            {
                if (__Hotfix0_get_bIsActivtySpecified != null)
                {
                    return __Hotfix0_get_bIsActivtySpecified.Invoke(this);
                }
                else
                {
                    return this._bIsActivty != null;
                }
            }
            set
            {
                if (__Hotfix0_set_bIsActivtySpecified != null)
                {
                    __Hotfix0_set_bIsActivtySpecified.Invoke(this, value);
                }
                else
                {
                    // Same flip-only rule: true on an absent field stores the getter's value,
                    // false on a present field nulls it.
                    if (value == (this._bIsActivty == null))
                        this._bIsActivty = value ? this.bIsActivty : (int?)null;
                }
            }
        }
        private bool ShouldSerializebIsActivty()
        {
            if (__Hotfix0_ShouldSerializebIsActivty != null)
            {
                return __Hotfix0_ShouldSerializebIsActivty.Invoke(this);
            }
            else
            {
                // Tag 10 is emitted only while _bIsActivty is non-null.
                return bIsActivtySpecified;
            }
        }
        
        private void ResetbIsActivty()
        {
            if (__Hotfix0_ResetbIsActivty != null)
            {
                __Hotfix0_ResetbIsActivty.Invoke(this);
            }
            else
            {
                bIsActivtySpecified = false;
            }
        }
        
        /// <summary>
        /// Holds data for tags this class does not declare, so fields read from a message with a
        /// different layout can be kept and written back out. It starts null and is created on
        /// demand.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation used by protobuf-net. With createIfMissing true the
        /// helper allocates the store into extensionObject through the ref argument; with false it
        /// returns the current value, which can still be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
                return __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing);
            else
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// One static delegate per hookable member, shared by all DisPlay instances. Each stays
        /// null unless assigned, and a null delegate leaves the default body in place. Members with
        /// the same signature share a delegate type; for example every int getter here uses the
        /// same one.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_mAwards;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_mPass;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_mPass;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_mPassSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_mPassSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializemPass;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetmPass;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_mCountDown;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_mCountDown;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_mCountDownSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_mCountDownSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializemCountDown;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetmCountDown;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_passTime;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_passTime;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_passTimeSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_passTimeSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializepassTime;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetpassTime;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strDesp;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strDesp;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_strDespSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_strDespSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrDesp;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetstrDesp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCopyTypeID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCopyTypeID;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nCopyTypeIDSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nCopyTypeIDSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCopyTypeID;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnCopyTypeID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCopyID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCopyID;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nCopyIDSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nCopyIDSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCopyID;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnCopyID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nParam1;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nParam1;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nParam1Specified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nParam1Specified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenParam1;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnParam1;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nParam2;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nParam2;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nParam2Specified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nParam2Specified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenParam2;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnParam2;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_bIsActivty;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_bIsActivty;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_bIsActivtySpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_bIsActivtySpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializebIsActivty;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetbIsActivty;
        /// <summary>
        /// Hook for the extension lookup; when set, extensionObject is bypassed unless the hotfix
        /// uses it itself.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    }
    
    /// <summary>
    /// Message holding a single optional int. Its mPass sits at tag 1, not tag 2 as in DisPlay, so
    /// the two types do not share a layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PassFlag")]
    public class PassFlag : IExtensible
    {
        /// <summary>
        /// No collections to create, so the constructor only offers the hotfix hook.
        /// </summary>
        public PassFlag()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.Invoke(this);
            }
        }
        
        /// <summary>
        /// Null means absent, as in DisPlay, but presence here controls tag 1.
        /// </summary>
        private int? _mPass;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mPass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mPass
        {
            get
            {
                if (__Hotfix0_get_mPass != null)
                {
                    return __Hotfix0_get_mPass.Invoke(this);
                }
                else
                {
                    // Absent reads as 0; use mPassSpecified to distinguish an explicit 0.
                    return this._mPass ?? default(int);
                }
            }
            set
            {
                if (__Hotfix0_set_mPass != null)
                {
                    __Hotfix0_set_mPass.Invoke(this, value);
                }
                else
                {
                    this._mPass = value;
                }
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mPassSpecified
        {
            get
            {
                if (__Hotfix0_get_mPassSpecified != null)
                {
                    return __Hotfix0_get_mPassSpecified.Invoke(this);
                }
                else
                {
                    return this._mPass != null;
                }
            }
            set
            {
                if (__Hotfix0_set_mPassSpecified != null)
                {
                    __Hotfix0_set_mPassSpecified.Invoke(this, value);
                }
                else
                {
                    // Example: _mPass is 7 and true is assigned, so true == false fails and 7 is
                    // kept; assigning false instead nulls the field and tag 1 is no longer
                    // written.
                    if (value == (this._mPass == null))
                        this._mPass = value ? this.mPass : (int?)null;
                }
            }
        }
        private bool ShouldSerializemPass()
        {
            if (__Hotfix0_ShouldSerializemPass != null)
            {
                return __Hotfix0_ShouldSerializemPass.Invoke(this);
            }
            else
            {
                // Tag 1 is written only while _mPass is non-null.
                return mPassSpecified;
            }
        }
        
        private void ResetmPass()
        {
            if (__Hotfix0_ResetmPass != null)
            {
                __Hotfix0_ResetmPass.Invoke(this);
            }
            else
            {
                // Leaves PassFlag empty apart from any extension data.
                mPassSpecified = false;
            }
        }
        
        /// <summary>
        /// Unknown-tag storage for PassFlag, created lazily like DisPlay's.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
                return __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing);
            else
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// These statics belong to PassFlag alone, so a hotfix on DisPlay.mPass does not affect
        /// PassFlag.mPass.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_mPass;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_mPass;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_mPassSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_mPassSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializemPass;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetmPass;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    }
    
    /// <summary>
    /// Message holding one repeated string list at tag 1 and nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LeftDisInfo")]
    public class LeftDisInfo : IExtensible
    {
        public LeftDisInfo()
        {
            // Created before the constructor hotfix runs, so that hotfix sees a non-null, empty
            // list.
            this._mSchedule = new global::System.Collections.Generic.List<string>();
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.Invoke(this);
            }
        }
        
        /// <summary>
        /// Readonly and exposed without a setter, so the list reference is fixed for the object's
        /// lifetime.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _mSchedule;
        /// <summary>
        /// Each item is written as its own tag-1 entry in list order and appended in that order
        /// when read back; an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"mSchedule", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> mSchedule
        {
            get
            {
                if (__Hotfix0_get_mSchedule != null)
                {
                    return __Hotfix0_get_mSchedule.Invoke(this);
                }
                else
                {
                    // The default path returns the same instance on every call, so changes made
                    // through one reference are visible through all.
                    return this._mSchedule;
                }
            }
        }
        
        /// <summary>
        /// Unknown-tag storage for LeftDisInfo, null until first requested with createIfMissing
        /// true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
                return __Hotfix0_GetExtensionObject.Invoke(this, createIfMissing);
            else
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Static hooks for LeftDisInfo only; the list getter hook has its own delegate type
        /// because it returns a list of strings.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1546 __Hotfix0_get_mSchedule;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    }
}
