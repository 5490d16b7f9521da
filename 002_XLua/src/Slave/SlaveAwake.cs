/*
 * Three protobuf message classes keyed by a required int slaveId as field 1.
 * c_s_slave_awake_get_data and c_s_slave_awake_action carry only that id, while
 * s_c_slave_awake_data adds awakeLevel and srcType as required fields 2 and 3. Every property,
 * constructor and extension lookup first checks a static delegate for that member and hands
 * control to it when set. Otherwise it falls back to the backing field or to protobuf-net's
 * extension helper. Each class keeps its own delegate statics, so replacing one affects only that
 * class.
 */
using System;
using ObnoRio;
using ProtoBuf;
using XLua;


namespace Slave
{
    /// <summary>
    /// This class and c_s_slave_awake_action encode identically, as a single field 1 varint, so
    /// slaveId 5 gives bytes 08 05 for either; only the class chosen when decoding tells them
    /// apart.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"c_s_slave_awake_get_data")]
    public class c_s_slave_awake_get_data : IExtensible
    {
        private int _slaveId;
        [ProtoMember(1, IsRequired = true, Name = @"slaveId", DataFormat = DataFormat.TwosComplement)]
        public int slaveId
        {
            get
            {
                // A set getter delegate bypasses _slaveId completely, including when protobuf-net
                // reads the value to serialize it.
                if (__Hotfix0_get_slaveId != null)
                {
                    return __Hotfix0_get_slaveId(this);
                }
                return _slaveId;
            }
            set
            {
                if (__Hotfix0_set_slaveId != null)
                {
                    __Hotfix0_set_slaveId(this, value);
                    return;
                }
                _slaveId = value;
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

        public c_s_slave_awake_get_data()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_slaveId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_slaveId = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
    }

    /// <summary>
    /// Declaration order does not matter on the wire: protobuf-net writes members by their
    /// ProtoMember numbers 1, 2 and 3, not by where the backing fields sit, which is why _srcType
    /// can be declared below awakeLevel.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"s_c_slave_awake_data")]
    public class s_c_slave_awake_data : IExtensible
    {
        private int _slaveId;
        private int _awakeLevel;
        [ProtoMember(1, IsRequired = true, Name = @"slaveId", DataFormat = DataFormat.TwosComplement)]
        public int slaveId
        {
            get
            {
                if (__Hotfix0_get_slaveId != null)
                {
                    return __Hotfix0_get_slaveId(this);
                }
                return _slaveId;
            }
            set
            {
                if (__Hotfix0_set_slaveId != null)
                {
                    __Hotfix0_set_slaveId(this, value);
                    return;
                }
                _slaveId = value;
            }
        }
        /// <summary>
        /// Required with varint encoding like slaveId, so an awakeLevel of 0 is still sent as 10
        /// 00, the key being (2&lt;&lt;3)|0 = 16.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"awakeLevel", DataFormat = DataFormat.TwosComplement)]
        public int awakeLevel
        {
            get
            {
                if (__Hotfix0_get_awakeLevel != null)
                {
                    return __Hotfix0_get_awakeLevel(this);
                }
                return _awakeLevel;
            }
            set
            {
                if (__Hotfix0_set_awakeLevel != null)
                {
                    __Hotfix0_set_awakeLevel(this, value);
                    return;
                }
                _awakeLevel = value;
            }
        }
        private int _srcType;
        /// <summary>
        /// Field 3 has key byte 0x18 (24); as a plain varint, srcType 1 costs one byte while -1
        /// costs ten.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"srcType", DataFormat = DataFormat.TwosComplement)]
        public int srcType
        {
            get
            {
                if (__Hotfix0_get_srcType != null)
                {
                    return __Hotfix0_get_srcType(this);
                }
                return _srcType;
            }
            set
            {
                if (__Hotfix0_set_srcType != null)
                {
                    // Returning here leaves _srcType unchanged; the setter delegate takes over the
                    // whole write.
                    __Hotfix0_set_srcType(this, value);
                    return;
                }
                _srcType = value;
            }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Unknown fields read into this message land in extensionObject through the helper, unless
        /// a delegate is set, in which case the delegate decides which store, if any, is returned.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject_createIfMissing != null)
            {
                return __Hotfix0_GetExtensionObject_createIfMissing(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public s_c_slave_awake_data()
        {
            // Reading the static once gives the check and the call the same delegate.
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        /// <summary>
        /// Each of the three properties has its own getter and setter slot. They share delegate
        /// types because all three are int, while the constructor and extension slots have other
        /// signatures.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_slaveId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_slaveId = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_awakeLevel = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_awakeLevel = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_srcType = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_srcType = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
    }

    /// <summary>
    /// Carries only slaveId, and no range is checked before encoding, so any int, including 0 or a
    /// negative value, is sent as given.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"c_s_slave_awake_action")]
    public class c_s_slave_awake_action : IExtensible
    {
        private int _slaveId;
        [ProtoMember(1, IsRequired = true, Name = @"slaveId", DataFormat = DataFormat.TwosComplement)]
        public int slaveId
        {
            get
            {
                if (__Hotfix0_get_slaveId != null)
                {
                    return __Hotfix0_get_slaveId(this);
                }
                return _slaveId;
            }
            set
            {
                if (__Hotfix0_set_slaveId != null)
                {
                    __Hotfix0_set_slaveId(this, value);
                    return;
                }
                _slaveId = value;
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

        public c_s_slave_awake_action()
        {
            XLua.__XLua_Gen_Delegate0 __hotfix_call = _c__Hotfix0_ctor;
            if (__hotfix_call != null)
            {
                __hotfix_call(this);
            }
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_slaveId = null;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_slaveId = null;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject_createIfMissing = null;
    }
}
