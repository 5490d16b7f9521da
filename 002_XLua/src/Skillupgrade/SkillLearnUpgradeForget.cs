/*
 * Six protobuf message classes, grouped as c_s_ and s_c_ pairs for upgrade, learn and forget, each
 * carrying one required int, skillTypeId, as field 1. Every class routes its members through the
 * same check: a static delegate field for that member is tested, and when it is set the delegate's
 * result replaces the plain logic. When it is null, the backing field or protobuf-net's extension
 * helper is used instead. The delegates are static, so assigning one changes that member for every
 * instance of that class at once, while the classes share no state with each other. Construction
 * runs an optional constructor delegate after the field initialisers.
 */
using System;
using ObnoRio;
using ProtoBuf;
using XLua;

namespace Skillupgrade
{
    /// <summary>
    /// ProtoContract Name sets the message name protobuf-net uses for this type, for example in a
    /// schema it emits. The encoded bytes carry only field numbers, so renaming the class or the
    /// contract does not change the wire data.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"c_s_upgrade_skill")]
    public class c_s_upgrade_skill : IExtensible
    {
        /// <summary>
        /// Backing store used only when no getter or setter delegate is set; a setter delegate that
        /// takes over leaves this field at its old value.
        /// </summary>
        private int _skillTypeId;
        /// <summary>
        /// Field 1 uses plain varint encoding (TwosComplement, not zigzag), and IsRequired means it
        /// is written even when 0. A value of 0 encodes as bytes 08 00 and 300 as 08 AC 02, while
        /// any negative value takes ten bytes for the varint. Changing the number 1 stops data
        /// encoded with the old number from decoding into this property.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"skillTypeId", DataFormat = DataFormat.TwosComplement)]
        public int skillTypeId
        {
            get
            {
                // When a getter delegate is set it alone decides the value, so the serializer,
                // which reads through this property, writes whatever the delegate returns rather
                // than _skillTypeId.
                if (__Hotfix0_get_skillTypeId != null)
                {
                    return __Hotfix0_get_skillTypeId(this);
                }
                return _skillTypeId;
            }
            set
            {
                if (__Hotfix0_set_skillTypeId != null)
                {
                    // The return skips the field write, so with a setter delegate set neither
                    // deserialization nor callers change _skillTypeId through this property.
                    __Hotfix0_set_skillTypeId(this, value);
                    return;
                }
                _skillTypeId = value;
            }
        }
        /// <summary>
        /// Holds fields that protobuf-net reads but this contract does not declare, so they can be
        /// written back out on re-serialization; it stays null until a store is first created.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Explicit interface member, reachable only through an IExtensible reference. With
        /// createIfMissing false the helper can return null when nothing was stored; with true it
        /// creates a store and keeps it in extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public c_s_upgrade_skill()
        {
            // Reading the static delegate into a local once means the null check and the call use
            // the same delegate even if the field is reassigned in between.
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                // The delegate runs after field initialisers, so it sees _skillTypeId at 0 and
                // extensionObject at null.
                __hotfix_call(this);
            }
        }

        /// <summary>
        /// All four delegates start null, giving the plain behaviour above. Each delegate type must
        /// match its member's signature, which is why the getter, setter, constructor and extension
        /// slots use different types.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
    }

    /// <summary>
    /// Same layout and field number as c_s_upgrade_skill, so bytes encoded from one decode into the
    /// other; only the class and ProtoContract name differ.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"s_c_upgrade_skill")]
    public class s_c_upgrade_skill : IExtensible
    {
        private int _skillTypeId;
        [ProtoMember(1, IsRequired = true, Name = @"skillTypeId", DataFormat = DataFormat.TwosComplement)]
        public int skillTypeId
        {
            get
            {
                if (__Hotfix0_get_skillTypeId != null)
                {
                    return __Hotfix0_get_skillTypeId(this);
                }
                return _skillTypeId;
            }
            set
            {
                if (__Hotfix0_set_skillTypeId != null)
                {
                    __Hotfix0_set_skillTypeId(this, value);
                    return;
                }
                _skillTypeId = value;
            }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public s_c_upgrade_skill()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
    }

    /// <summary>
    /// Shares skillTypeId as required field 1 with the other five classes. Nothing in the bytes
    /// marks a message as learn, upgrade or forget, so the receiving code must pick the class from
    /// context.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"c_s_learn_skill")]
    public class c_s_learn_skill : IExtensible
    {
        private int _skillTypeId;
        [ProtoMember(1, IsRequired = true, Name = @"skillTypeId", DataFormat = DataFormat.TwosComplement)]
        public int skillTypeId
        {
            get
            {
                if (__Hotfix0_get_skillTypeId != null)
                {
                    return __Hotfix0_get_skillTypeId(this);
                }
                return _skillTypeId;
            }
            set
            {
                if (__Hotfix0_set_skillTypeId != null)
                {
                    __Hotfix0_set_skillTypeId(this, value);
                    return;
                }
                _skillTypeId = value;
            }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public c_s_learn_skill()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
    }

    [System.Serializable, ProtoContract(Name = @"s_c_learn_skill")]
    public class s_c_learn_skill : IExtensible
    {
        private int _skillTypeId;
        [ProtoMember(1, IsRequired = true, Name = @"skillTypeId", DataFormat = DataFormat.TwosComplement)]
        public int skillTypeId
        {
            get
            {
                if (__Hotfix0_get_skillTypeId != null)
                {
                    return __Hotfix0_get_skillTypeId(this);
                }
                return _skillTypeId;
            }
            set
            {
                if (__Hotfix0_set_skillTypeId != null)
                {
                    __Hotfix0_set_skillTypeId(this, value);
                    return;
                }
                _skillTypeId = value;
            }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public s_c_learn_skill()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
    }

    /// <summary>
    /// Its delegates are separate statics from those of the other classes, so a delegate set here
    /// affects only c_s_forget_skill instances.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"c_s_forget_skill")]
    public class c_s_forget_skill : IExtensible
    {
        private int _skillTypeId;
        [ProtoMember(1, IsRequired = true, Name = @"skillTypeId", DataFormat = DataFormat.TwosComplement)]
        public int skillTypeId
        {
            get
            {
                if (__Hotfix0_get_skillTypeId != null)
                {
                    return __Hotfix0_get_skillTypeId(this);
                }
                return _skillTypeId;
            }
            set
            {
                if (__Hotfix0_set_skillTypeId != null)
                {
                    __Hotfix0_set_skillTypeId(this, value);
                    return;
                }
                _skillTypeId = value;
            }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public c_s_forget_skill()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
    }

    [System.Serializable, ProtoContract(Name = @"s_c_forget_skill")]
    public class s_c_forget_skill : IExtensible
    {
        private int _skillTypeId;
        [ProtoMember(1, IsRequired = true, Name = @"skillTypeId", DataFormat = DataFormat.TwosComplement)]
        public int skillTypeId
        {
            get
            {
                if (__Hotfix0_get_skillTypeId != null)
                {
                    return __Hotfix0_get_skillTypeId(this);
                }
                return _skillTypeId;
            }
            set
            {
                if (__Hotfix0_set_skillTypeId != null)
                {
                    __Hotfix0_set_skillTypeId(this, value);
                    return;
                }
                _skillTypeId = value;
            }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            // Without an extension delegate, each instance keeps its own unknown-field store in
            // extensionObject.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public s_c_forget_skill()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_skillTypeId = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
    }
}
