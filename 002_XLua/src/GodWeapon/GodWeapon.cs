/*
 * Defines protobuf-net message contracts in the GodWeapon namespace. RefineInfo entries nest in
 * GodWeaponInfo.refineList, and GodWeaponInfo records nest in s_c_godWeapon_base_data.list and
 * s_c_godWeapon_unlock.newInfo. UnockItem entries nest in c_s_godWeapon_unlock.itemList. Each
 * constructor, property accessor and method first reads a static XLua delegate field; when that
 * field is non-null the whole call goes to it, and otherwise the built-in body works on the
 * private backing field. Optional ints in GodWeaponInfo are kept as int?, so an absent field is
 * distinct from zero, and their Specified, ShouldSerialize and Reset members all derive from that
 * nullability.
 */
namespace GodWeapon
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Message with two required int fields at tags 1 and 2. Because IsRequired is true, both are
    /// written even when they hold 0, so a decoded RefineInfo always carries both values from the
    /// wire.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="RefineInfo")]
    public class RefineInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields start at 0 and are read or written directly only when the matching hotfix
        /// delegate for that accessor is null.
        /// </summary>
        private int _refineIndex;
        private int _selectIndex;
        /// <summary>
        /// Store for fields read from the wire that no ProtoMember here claims, so they survive a
        /// decode-then-encode round trip; it stays null until GetExtensionObject is called with
        /// createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Static hotfix hooks, one per constructor, accessor or method, shared by every instance
        /// of the class. Each is null unless assigned, and while it is non-null the matching member
        /// forwards to it and skips its own body entirely.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_refineIndex;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_refineIndex;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_selectIndex;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_selectIndex;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// Field initialisation has nothing to do here, so the constructor only gives the ctor hook
        /// a chance to run against the new instance.
        /// </summary>
        public RefineInfo()
        {
            // Copying the static field into a local means the null test and the call use the same
            // delegate even if the field is reassigned between them.
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint: 0 to 127 take one byte, while any
        /// negative value takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="refineIndex", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int refineIndex
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_refineIndex;
                if (delegate2 == null)
                {
                    return this._refineIndex;
                }
                // With a hook set, _refineIndex is ignored and the hook's return value is passed
                // back unchanged.
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_refineIndex;
                if (delegate2 == null)
                {
                    this._refineIndex = value;
                }
                else
                {
                    // The hook receives the value instead of the backing field, and this setter
                    // then leaves _refineIndex as it was.
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Tag 2 uses the same required varint encoding as refineIndex, with its own getter and
        /// setter hooks, so either accessor can be replaced without the other.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="selectIndex", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int selectIndex
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_selectIndex;
                if (delegate2 == null)
                {
                    return this._selectIndex;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_selectIndex;
                if (delegate2 == null)
                {
                    this._selectIndex = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. With
        /// createIfMissing false it can return null when nothing unknown was read; with true it
        /// creates the extension object.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 == null)
            {
                // Passing the field by ref lets the helper store a newly created extension object
                // in this instance, so later calls return that same object.
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
            return delegate2.Invoke(this, createIfMissing);
        }
    }

    /// <summary>
    /// Tags 1 and 2 are required, tags 3, 4, 6 and 7 are optional ints, and tag 5 is a repeated
    /// RefineInfo list; the tag numbers, not member order, fix the wire layout.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="GodWeaponInfo")]
    public class GodWeaponInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// id and lockState are plain value types because their fields are required and so always
        /// present once decoded.
        /// </summary>
        private int _id;
        private bool _lockState;
        /// <summary>
        /// int? backing fields: null means the field is absent and is not written, while the public
        /// int properties read such a field as 0.
        /// </summary>
        private int? _exp;
        private int? _strengthenLv;
        /// <summary>
        /// readonly and allocated in the constructor, so the built-in refineList getter never
        /// returns null and the list object itself cannot be swapped, only filled or cleared.
        /// </summary>
        private readonly List<RefineInfo> _refineList;
        private int? _hostAttrAdd;
        private int? _clearAttrAdd;
        /// <summary>
        /// Per-instance unknown-field store, kept separately for every GodWeaponInfo, including
        /// ones nested inside list messages.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_lockState;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_lockState;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_exp;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_exp;
        /// <summary>
        /// Each optional field has its own Specified getter, Specified setter, ShouldSerialize and
        /// Reset hooks, so any single piece of the presence logic can be replaced without touching
        /// the value accessors.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_expSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_expSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializeexp;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Resetexp;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_strengthenLv;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_strengthenLv;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_strengthenLvSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_strengthenLvSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrengthenLv;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetstrengthenLv;
        /// <summary>
        /// The list property has a getter hook only, matching the property having no setter.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate2061 __Hotfix0_get_refineList;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_hostAttrAdd;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_hostAttrAdd;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_hostAttrAddSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_hostAttrAddSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializehostAttrAdd;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResethostAttrAdd;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_clearAttrAdd;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_clearAttrAdd;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_clearAttrAddSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_clearAttrAddSpecified;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializeclearAttrAdd;
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetclearAttrAdd;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// The constructor builds the list first and only then invokes the ctor hook.
        /// </summary>
        public GodWeaponInfo()
        {
            // Allocated before the hook runs, so a ctor hook that touches refineList sees an empty
            // list rather than null.
            this._refineList = new List<RefineInfo>();
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_id;
                if (delegate2 == null)
                {
                    return this._id;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_id;
                if (delegate2 == null)
                {
                    this._id = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// A bool with the Default format is written as a one-byte varint holding 0 or 1; being
        /// required, false is still written.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="lockState", DataFormat=ProtoBuf.DataFormat.Default)]
        public bool lockState
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_get_lockState;
                if (delegate2 == null)
                {
                    return this._lockState;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 delegate2 = __Hotfix0_set_lockState;
                if (delegate2 == null)
                {
                    this._lockState = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Optional tag 3: whether it is written is decided by ShouldSerializeexp, which
        /// protobuf-net finds by name, not by whether the value is 0.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="exp", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_exp;
                if (delegate2 != null)
                {
                    return delegate2.Invoke(this);
                }
                // An absent exp reads as 0, so this getter alone cannot tell absent from an
                // explicit 0; expSpecified makes that distinction.
                if (this._exp == null)
                {
                    return 0;
                }
                return this._exp.GetValueOrDefault();
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_exp;
                if (delegate2 == null)
                {
                    // Any assignment makes the field present, including 0: after exp = 0, _exp
                    // holds 0, expSpecified is true and tag 3 is written with value 0.
                    this._exp = new int?(value);
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag out of XML output and Browsable(false) hides it from property
        /// grids. Its built-in value is derived only from whether _exp holds a value.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool expSpecified
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_get_expSpecified;
                if (delegate2 == null)
                {
                    return (this._exp != null);
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 delegate2 = __Hotfix0_set_expSpecified;
                if (delegate2 == null)
                {
                    // Acts only on a change of state: true while _exp is null, or false while _exp
                    // has a value. Asking for the state already held does nothing, so an existing
                    // value is not overwritten.
                    if (value == !this._exp.HasValue)
                    {
                        int? nullable;
                        GodWeaponInfo info = this;
                        if (!value)
                        {
                            // Turning presence off drops the stored number, so a later read of exp
                            // gives 0 until it is assigned again.
                            nullable = null;
                            info._exp = nullable;
                        }
                        else
                        {
                            // Turning presence on stores whatever the exp getter returns. On a
                            // fresh object that is 0, so expSpecified = true leaves exp at 0 but
                            // now written; with a get_exp hook, the hook's value is stored
                            // instead.
                            info._exp = new int?(this.exp);
                        }
                    }
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Private, yet protobuf-net calls it by name while writing. Without its own hook it defers
        /// to expSpecified, so a hook on either one changes whether tag 3 is written.
        /// </summary>
        private bool ShouldSerializeexp()
        {
            XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_ShouldSerializeexp;
            if (delegate2 == null)
            {
                return this.expSpecified;
            }
            return delegate2.Invoke(this);
        }

        /// <summary>
        /// Uses the component-model ResetX naming. It makes exp absent through the expSpecified
        /// setter rather than writing _exp directly, so a set_expSpecified hook also applies here.
        /// </summary>
        private void Resetexp()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = __Hotfix0_Resetexp;
            if (delegate2 == null)
            {
                this.expSpecified = false;
            }
            else
            {
                delegate2.Invoke(this);
            }
        }

        /// <summary>
        /// Optional tag 4 with the same int?-backed presence scheme as exp. Example: after
        /// strengthenLv = 5 and then strengthenLvSpecified = false, the getter returns 0 and tag 4
        /// is omitted.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="strengthenLv", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int strengthenLv
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_strengthenLv;
                if (delegate2 != null)
                {
                    return delegate2.Invoke(this);
                }
                // A null backing value falls back to 0 rather than throwing, so reading an absent
                // strengthenLv is always allowed.
                if (this._strengthenLv == null)
                {
                    return 0;
                }
                return this._strengthenLv.GetValueOrDefault();
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_strengthenLv;
                if (delegate2 == null)
                {
                    // Wrapping the value in a new int? is what marks tag 4 present; there is no
                    // separate flag to keep in step.
                    this._strengthenLv = new int?(value);
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool strengthenLvSpecified
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_get_strengthenLvSpecified;
                if (delegate2 == null)
                {
                    return (this._strengthenLv != null);
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 delegate2 = __Hotfix0_set_strengthenLvSpecified;
                if (delegate2 == null)
                {
                    // Example: with _strengthenLv null, setting true stores 0. Setting true a
                    // second time makes value == !HasValue false, so that stored 0 is kept.
                    if (value == !this._strengthenLv.HasValue)
                    {
                        int? nullable;
                        GodWeaponInfo info = this;
                        if (!value)
                        {
                            nullable = null;
                            info._strengthenLv = nullable;
                        }
                        else
                        {
                            info._strengthenLv = new int?(this.strengthenLv);
                        }
                    }
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        private bool ShouldSerializestrengthenLv()
        {
            XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_ShouldSerializestrengthenLv;
            if (delegate2 == null)
            {
                // The serializer's decision for tag 4 follows strengthenLvSpecified, which is true
                // exactly when _strengthenLv is non-null and no hook overrides it.
                return this.strengthenLvSpecified;
            }
            return delegate2.Invoke(this);
        }

        private void ResetstrengthenLv()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = __Hotfix0_ResetstrengthenLv;
            if (delegate2 == null)
            {
                // Goes through the property rather than assigning null, keeping a single code path
                // that clears presence for this field.
                this.strengthenLvSpecified = false;
            }
            else
            {
                delegate2.Invoke(this);
            }
        }

        /// <summary>
        /// Repeated tag 5 with no setter. An empty list writes nothing, and decoding adds entries
        /// to the list returned by the getter rather than replacing it.
        /// </summary>
        [ProtoBuf.ProtoMember(5, Name="refineList", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<RefineInfo> refineList
        {
            get
            {
                XLua.__XLua_Gen_Delegate2061 delegate2 = __Hotfix0_get_refineList;
                if (delegate2 == null)
                {
                    return this._refineList;
                }
                // A get_refineList hook may return a list other than _refineList; both the
                // serializer and callers that add items then work on the hook's list.
                return delegate2.Invoke(this);
            }
        }

        /// <summary>
        /// Optional tag 6, stored as int? like exp. hostAttrAdd = -1 is kept and written, and
        /// TwosComplement makes that negative value cost ten bytes on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name="hostAttrAdd", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int hostAttrAdd
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_hostAttrAdd;
                if (delegate2 != null)
                {
                    return delegate2.Invoke(this);
                }
                if (this._hostAttrAdd == null)
                {
                    return 0;
                }
                return this._hostAttrAdd.GetValueOrDefault();
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_hostAttrAdd;
                if (delegate2 == null)
                {
                    // Setting a value here also sets hostAttrAddSpecified to true, since that flag
                    // only checks for a non-null backing field.
                    this._hostAttrAdd = new int?(value);
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool hostAttrAddSpecified
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_get_hostAttrAddSpecified;
                if (delegate2 == null)
                {
                    return (this._hostAttrAdd != null);
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 delegate2 = __Hotfix0_set_hostAttrAddSpecified;
                if (delegate2 == null)
                {
                    // Same change-only rule as the other Specified setters: _hostAttrAdd is
                    // altered only on a switch between present and absent.
                    if (value == !this._hostAttrAdd.HasValue)
                    {
                        int? nullable;
                        GodWeaponInfo info = this;
                        if (!value)
                        {
                            nullable = null;
                            info._hostAttrAdd = nullable;
                        }
                        else
                        {
                            // When a get_hostAttrAdd hook exists, its result, not 0, becomes the
                            // stored value once presence is turned on.
                            info._hostAttrAdd = new int?(this.hostAttrAdd);
                        }
                    }
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        private bool ShouldSerializehostAttrAdd()
        {
            XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_ShouldSerializehostAttrAdd;
            if (delegate2 == null)
            {
                // Tag 6 is written only while hostAttrAddSpecified reports true.
                return this.hostAttrAddSpecified;
            }
            return delegate2.Invoke(this);
        }

        private void ResethostAttrAdd()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = __Hotfix0_ResethostAttrAdd;
            if (delegate2 == null)
            {
                // Clears only hostAttrAdd; the other optional fields keep their own presence
                // state.
                this.hostAttrAddSpecified = false;
            }
            else
            {
                delegate2.Invoke(this);
            }
        }

        /// <summary>
        /// Optional tag 7, the highest tag in the message, using the same nullable presence pattern
        /// as tags 3, 4 and 6.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired=false, Name="clearAttrAdd", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int clearAttrAdd
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_clearAttrAdd;
                if (delegate2 != null)
                {
                    return delegate2.Invoke(this);
                }
                if (this._clearAttrAdd == null)
                {
                    return 0;
                }
                return this._clearAttrAdd.GetValueOrDefault();
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_clearAttrAdd;
                if (delegate2 == null)
                {
                    this._clearAttrAdd = new int?(value);
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// True exactly when _clearAttrAdd holds a value, whether that value is 0 or not.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool clearAttrAddSpecified
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_get_clearAttrAddSpecified;
                if (delegate2 == null)
                {
                    return (this._clearAttrAdd != null);
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 delegate2 = __Hotfix0_set_clearAttrAddSpecified;
                if (delegate2 == null)
                {
                    // Setting false on an already absent field, or true on an already present one,
                    // leaves _clearAttrAdd unchanged.
                    if (value == !this._clearAttrAdd.HasValue)
                    {
                        int? nullable;
                        GodWeaponInfo info = this;
                        if (!value)
                        {
                            nullable = null;
                            info._clearAttrAdd = nullable;
                        }
                        else
                        {
                            info._clearAttrAdd = new int?(this.clearAttrAdd);
                        }
                    }
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Called per instance during writing, so tag 7 is omitted for any GodWeaponInfo whose
        /// clearAttrAdd was never assigned or was reset.
        /// </summary>
        private bool ShouldSerializeclearAttrAdd()
        {
            XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_ShouldSerializeclearAttrAdd;
            if (delegate2 == null)
            {
                return this.clearAttrAddSpecified;
            }
            return delegate2.Invoke(this);
        }

        /// <summary>
        /// After this runs, clearAttrAdd reads 0 and clearAttrAddSpecified reads false, unless a
        /// hook replaces that behaviour.
        /// </summary>
        private void ResetclearAttrAdd()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = __Hotfix0_ResetclearAttrAdd;
            if (delegate2 == null)
            {
                this.clearAttrAddSpecified = false;
            }
            else
            {
                delegate2.Invoke(this);
            }
        }

        /// <summary>
        /// Each GodWeaponInfo keeps its own unknown-field store, so extra fields on one record in a
        /// list do not leak into another.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 == null)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
            return delegate2.Invoke(this, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper message whose only field is a repeated GodWeaponInfo at tag 1. An empty list encodes
    /// to nothing beyond any retained unknown fields.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="s_c_godWeapon_base_data"), Serializable]
    public class s_c_godWeapon_base_data : ProtoBuf.IExtensible
    {
        /// <summary>
        /// readonly and allocated in the constructor, so the list can be cleared or filled but not
        /// replaced.
        /// </summary>
        private readonly List<GodWeaponInfo> _list;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate2062 __Hotfix0_get_list;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public s_c_godWeapon_base_data()
        {
            // Allocated before the ctor hook runs, so the hook already sees an empty list.
            this._list = new List<GodWeaponInfo>();
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Each entry is written as a length-delimited embedded message under tag 1, in list order,
        /// and decoding appends entries to this same list.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name="list", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<GodWeaponInfo> list
        {
            get
            {
                XLua.__XLua_Gen_Delegate2062 delegate2 = __Hotfix0_get_list;
                if (delegate2 == null)
                {
                    return this._list;
                }
                // A get_list hook redirects both reads and the serializer's appends to whatever
                // list it returns.
                return delegate2.Invoke(this);
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 == null)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
            return delegate2.Invoke(this, createIfMissing);
        }
    }

    /// <summary>
    /// Message holding two required ints, itemId and itemNum, used as the element type of
    /// c_s_godWeapon_unlock.itemList.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="UnockItem"), Serializable]
    public class UnockItem : ProtoBuf.IExtensible
    {
        private int _itemId;
        private int _itemNum;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_itemId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_itemId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_itemNum;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_itemNum;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// The constructor sets nothing, so both ints start at 0 until assigned or decoded.
        /// </summary>
        public UnockItem()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Both fields are required, so every UnockItem carries tags 1 and 2 even when itemNum is
        /// 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="itemId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_itemId;
                if (delegate2 == null)
                {
                    return this._itemId;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_itemId;
                if (delegate2 == null)
                {
                    this._itemId = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Tag 2 uses the same varint encoding as itemId; a negative itemNum would be stored and
        /// written as ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="itemNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int itemNum
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_itemNum;
                if (delegate2 == null)
                {
                    return this._itemNum;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_itemNum;
                if (delegate2 == null)
                {
                    this._itemNum = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Unknown fields are kept per UnockItem, not per containing message.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 == null)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
            return delegate2.Invoke(this, createIfMissing);
        }
    }

    /// <summary>
    /// Carries a required id and autoBuy flag at tags 1 and 2, plus a repeated UnockItem list at
    /// tag 3 that is left out of the output when empty.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="c_s_godWeapon_unlock"), Serializable]
    public class c_s_godWeapon_unlock : ProtoBuf.IExtensible
    {
        private int _id;
        private bool _autoBuy;
        private readonly List<UnockItem> _itemList;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_autoBuy;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_autoBuy;
        private static XLua.__XLua_Gen_Delegate2063 __Hotfix0_get_itemList;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public c_s_godWeapon_unlock()
        {
            // Created before the ctor hook, so itemList can take Add calls as soon as the object
            // exists.
            this._itemList = new List<UnockItem>();
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Required, so id is written even when it is 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_id;
                if (delegate2 == null)
                {
                    return this._id;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_id;
                if (delegate2 == null)
                {
                    this._id = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Required bool at tag 2, written as 0 or 1 even when false.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="autoBuy", DataFormat=ProtoBuf.DataFormat.Default)]
        public bool autoBuy
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_get_autoBuy;
                if (delegate2 == null)
                {
                    return this._autoBuy;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 delegate2 = __Hotfix0_set_autoBuy;
                if (delegate2 == null)
                {
                    this._autoBuy = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Get-only: callers fill it by adding to the returned list, and a get_itemList hook can
        /// redirect those additions to another list.
        /// </summary>
        [ProtoBuf.ProtoMember(3, Name="itemList", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<UnockItem> itemList
        {
            get
            {
                XLua.__XLua_Gen_Delegate2063 delegate2 = __Hotfix0_get_itemList;
                if (delegate2 == null)
                {
                    return this._itemList;
                }
                return delegate2.Invoke(this);
            }
        }

        /// <summary>
        /// Retains fields from input that this contract does not declare.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 == null)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
            return delegate2.Invoke(this, createIfMissing);
        }
    }

    /// <summary>
    /// Message holding one required nested GodWeaponInfo at tag 1.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="s_c_godWeapon_unlock"), Serializable]
    public class s_c_godWeapon_unlock : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Not allocated in the constructor, so newInfo is null until it is assigned or decoded;
        /// readers need to check for null.
        /// </summary>
        private GodWeaponInfo _newInfo;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate664 __Hotfix0_get_newInfo;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_newInfo;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public s_c_godWeapon_unlock()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// The Default format on a class-typed member means the GodWeaponInfo is written as an
        /// embedded length-delimited message.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="newInfo", DataFormat=ProtoBuf.DataFormat.Default)]
        public GodWeaponInfo newInfo
        {
            get
            {
                XLua.__XLua_Gen_Delegate664 delegate2 = __Hotfix0_get_newInfo;
                if (delegate2 == null)
                {
                    return this._newInfo;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate5 delegate2 = __Hotfix0_set_newInfo;
                if (delegate2 == null)
                {
                    // Stores the reference as given; no copy of the GodWeaponInfo is made here.
                    this._newInfo = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Unknown fields at this level are kept apart from those stored inside newInfo.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 == null)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
            return delegate2.Invoke(this, createIfMissing);
        }
    }

    /// <summary>
    /// Same required id and autoBuy fields at tags 1 and 2 as c_s_godWeapon_unlock, but with no
    /// item list.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name="c_s_godWeapon_strengthen")]
    public class c_s_godWeapon_strengthen : ProtoBuf.IExtensible
    {
        private int _id;
        private bool _autoBuy;
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_autoBuy;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_autoBuy;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// With no list to allocate, the constructor only runs the ctor hook.
        /// </summary>
        public c_s_godWeapon_strengthen()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// Tag 1 is a required varint, so an id of 0 is still sent.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 delegate2 = __Hotfix0_get_id;
                if (delegate2 == null)
                {
                    return this._id;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 delegate2 = __Hotfix0_set_id;
                if (delegate2 == null)
                {
                    this._id = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Required bool at tag 2.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="autoBuy", DataFormat=ProtoBuf.DataFormat.Default)]
        public bool autoBuy
        {
            get
            {
                XLua.__XLua_Gen_Delegate1 delegate2 = __Hotfix0_get_autoBuy;
                if (delegate2 == null)
                {
                    return this._autoBuy;
                }
                return delegate2.Invoke(this);
            }
            set
            {
                XLua.__XLua_Gen_Delegate24 delegate2 = __Hotfix0_set_autoBuy;
                if (delegate2 == null)
                {
                    this._autoBuy = value;
                }
                else
                {
                    delegate2.Invoke(this, value);
                }
            }
        }

        /// <summary>
        /// Returns this instance's unknown-field store, creating it only when createIfMissing is
        /// true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 == null)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
            return delegate2.Invoke(this, createIfMissing);
        }
    }
}
