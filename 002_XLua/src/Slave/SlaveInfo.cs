/*
 * Defines protobuf-net message contracts for slave records and a level-up request. sSlaveInfo
 * nests one sSlaveExtraData and holds lists of sSlaveSkillInfo and sSlaveAttrInfo, and
 * S_C_SendActSlaveInfo carries a list of sSlaveInfo. Every constructor, property accessor and
 * GetExtensionObject first reads a static XLua delegate belonging to its class. When that delegate
 * is non-null, the call is handed to it with this instance, and its result is returned. Otherwise
 * the backing field or the protobuf-net helper is used. The delegates are static, so assigning one
 * changes the behavior of every instance of that class at once, including the property reads and
 * writes protobuf-net makes while serializing.
 */
namespace Slave
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Text;
    using global::ProtoBuf;
    using global::XLua;

    /// <summary>
    /// Seven scalar stats under tags 1 to 7. Every member is IsRequired, so protobuf-net writes
    /// each field even when it holds zero, rather than omitting default values. A reader therefore
    /// always sees all seven tags from this class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sSlaveExtraData")]
    public class sSlaveExtraData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing fields are already zero when the hook runs. A non-null _c__Hotfix0_ctor can
        /// therefore set starting values, which the plain constructor never does.
        /// </summary>
        public sSlaveExtraData()
        {
            // The static is copied to a local before the null test, so reassigning the hook from
            // another thread between the test and the call cannot cause a call through null. Every
            // accessor below uses the same pattern.
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }

        /// <summary>
        /// The backing fields are read and written only on the plain path. While a getter or setter
        /// hook is assigned, these fields may hold values that the properties do not report.
        /// </summary>
        private int _nState;
        private int _nStar;
        private int _nStarExp;
        private int _nLevel;
        private int _nExp;
        private int _nAwakeLevel;
        /// <summary>
        /// This is the only 64-bit stat. Its property encodes it as a 64-bit varint, so it can
        /// carry values above int.MaxValue.
        /// </summary>
        private long _nCE;
        /// <summary>
        /// Stays null until GetExtensionObject is asked to create it. It then keeps fields that
        /// protobuf-net met on the wire but that match no ProtoMember here, so they survive a
        /// decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Each hook is null by default because it is a static reference field, so the plain C#
        /// path runs until something assigns it. There is one hook per accessor, shared by all
        /// instances.
        /// </summary>
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStar;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStar;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStarExp;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStarExp;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nExp;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nExp;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAwakeLevel;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAwakeLevel;
        /// <summary>
        /// The nCE hooks take or return long, so they use different delegate types from the int
        /// accessors above. A replacement hook must match the long signature.
        /// </summary>
        static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nCE;
        static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nCE;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// Tag 1 uses the TwosComplement (plain varint) encoding. A negative value such as -1
        /// therefore occupies ten bytes on the wire. Renumbering a tag breaks decoding of bytes
        /// written under the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nState
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nState;
                if (__gen_delegate != null)
                {
                    // The hook's value is returned as-is and _nState is not read. A hook that
                    // ignores the field can report something other than what the plain setter
                    // stored.
                    return __gen_delegate(this);
                }
                
                return this._nState;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nState;
                if (__gen_delegate != null)
                {
                    // After the hook runs, the setter returns without touching _nState. A hook
                    // must store the value itself if the plain getter is later expected to see it.
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nState = value;
            }
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nStar
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nStar;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nStar;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nStar;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nStar = value;
            }
        }
        
        /// <summary>
        /// Same required int pattern as nStar, under tag 3. The class places no range check on any
        /// stat, so negative values are accepted and encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nStarExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nStarExp
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nStarExp;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nStarExp;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nStarExp;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nStarExp = value;
            }
        }
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nLevel
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nLevel;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nLevel;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nLevel;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nLevel = value;
            }
        }
        
        /// <summary>
        /// Tag 5. Like every setter here, it only stores the value: level-ups or caps are not
        /// derived from it in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nExp
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nExp;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nExp;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nExp;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nExp = value;
            }
        }
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"nAwakeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nAwakeLevel
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nAwakeLevel;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nAwakeLevel;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nAwakeLevel;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nAwakeLevel = value;
            }
        }
        
        /// <summary>
        /// Tag 7, long. For example, 5000000000 is kept exactly here, whereas it would overflow the
        /// int fields above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  long nCE
        {
            get
            {
                XLua.__XLua_Gen_Delegate380 __gen_delegate = __Hotfix0_get_nCE;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nCE;
            }

            set
            {
                XLua.__XLua_Gen_Delegate377 __gen_delegate = __Hotfix0_set_nCE;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nCE = value;
            }
        }
        
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference, which is how protobuf-net calls it. It cannot be called on a
        /// plain sSlaveExtraData variable.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                // The field is passed by ref so the helper can assign it. With createIfMissing
                // true and a null field, it creates and stores a new extension object. With false
                // and a null field, it returns null without allocating.
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// A key/value pair with an int key under tag 1 and a long value under tag 2, both required. It
    /// is the element type of the three attribute lists in sSlaveInfo.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sSlaveAttrInfo")]
    public class sSlaveAttrInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are zero when the hook runs, so a pair built without setting them encodes
        /// key 0 and value 0.
        /// </summary>
        public sSlaveAttrInfo()
        {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }

        private int _nAttrKey;
        /// <summary>
        /// This value is long while the key is int, so large values fit without widening the key.
        /// </summary>
        private long _nAttrValue;
        private global::ProtoBuf.IExtension extensionObject;
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAttrKey;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAttrKey;
        /// <summary>
        /// The value hooks use the long delegate types, and the key hooks use the int ones.
        /// </summary>
        static XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nAttrValue;
        static XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nAttrValue;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nAttrKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nAttrKey
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nAttrKey;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nAttrKey;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nAttrKey;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nAttrKey = value;
            }
        }
        
        /// <summary>
        /// Tag 2, required. A zero value is still written because of IsRequired.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nAttrValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  long nAttrValue
        {
            get
            {
                XLua.__XLua_Gen_Delegate380 __gen_delegate = __Hotfix0_get_nAttrValue;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nAttrValue;
            }

            set
            {
                XLua.__XLua_Gen_Delegate377 __gen_delegate = __Hotfix0_set_nAttrValue;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nAttrValue = value;
            }
        }
        
        /// <summary>
        /// Extension storage is per instance through this class's own extensionObject. The hook
        /// that replaces it is shared by every sSlaveAttrInfo.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// An id/level pair under tags 1 and 2, both required ints. It is the element type of
    /// sSlaveInfo.slaveSkillList.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sSlaveSkillInfo")]
    public class sSlaveSkillInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// No defaults are set before the hook, so both fields start at zero.
        /// </summary>
        public sSlaveSkillInfo()
        {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }

        private int _nSkillID;
        private int _nSkillLevel;
        private global::ProtoBuf.IExtension extensionObject;
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSkillID;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSkillID;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSkillLevel;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSkillLevel;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// Tag 1. Duplicate skill IDs across list entries are not prevented by this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nSkillID
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nSkillID;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nSkillID;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nSkillID;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nSkillID = value;
            }
        }
        
        /// <summary>
        /// Tag 2, required, plain varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nSkillLevel
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nSkillLevel;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nSkillLevel;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nSkillLevel;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nSkillLevel = value;
            }
        }
        
        /// <summary>
        /// Same lazy extension lookup as the other contracts. It returns null when nothing was
        /// stored and createIfMissing is false.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// One slave record: an int ID, a single nested extra-data message, and four lists. The lists
    /// have no setters, so callers and protobuf-net change them only through the list instances
    /// this object owns.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"sSlaveInfo")]
    public class sSlaveInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The four lists are created before the hook runs, so a constructor hook sees non-null
        /// lists and can fill them. Moving these lines after the hook call would hand it null
        /// lists.
        /// </summary>
        public sSlaveInfo()
        {
            this._slaveSkillList = new List<sSlaveSkillInfo>();
            this._slaveAttrAllList = new List<sSlaveAttrInfo>();
            this._slaveNextLevelAttrAllList = new List<sSlaveAttrInfo>();
            this._slaveNextStarAttrAllList = new List<sSlaveAttrInfo>();
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }
        private int _nSlaveID;
        /// <summary>
        /// Holds one nested sSlaveExtraData, not a collection. It is null until assigned or filled
        /// by deserialization.
        /// </summary>
        private sSlaveExtraData _slaveExtraDataList;
        /// <summary>
        /// The readonly fields fix each list reference for the object's lifetime. When decoding,
        /// protobuf-net adds items into the existing list, so deserializing into an object that
        /// already has items appends rather than replaces.
        /// </summary>
        private readonly List<sSlaveSkillInfo> _slaveSkillList;
        private readonly List<sSlaveAttrInfo> _slaveAttrAllList;
        private readonly List<sSlaveAttrInfo> _slaveNextLevelAttrAllList;
        private readonly List<sSlaveAttrInfo> _slaveNextStarAttrAllList;
        private global::ProtoBuf.IExtension extensionObject;
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSlaveID;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSlaveID;
        static XLua.__XLua_Gen_Delegate1937 __Hotfix0_get_slaveExtraDataList;
        static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_slaveExtraDataList;
        static XLua.__XLua_Gen_Delegate1938 __Hotfix0_get_slaveSkillList;
        static XLua.__XLua_Gen_Delegate1939 __Hotfix0_get_slaveAttrAllList;
        static XLua.__XLua_Gen_Delegate1939 __Hotfix0_get_slaveNextLevelAttrAllList;
        static XLua.__XLua_Gen_Delegate1939 __Hotfix0_get_slaveNextStarAttrAllList;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nSlaveID
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nSlaveID;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nSlaveID;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nSlaveID;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nSlaveID = value;
            }
        }
        
        /// <summary>
        /// Tag 2 with DataFormat.Default, so the nested message is written as a length-prefixed
        /// embedded message. IsRequired marks it as expected in every encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"slaveExtraDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public  sSlaveExtraData slaveExtraDataList
        {
            get
            {
                XLua.__XLua_Gen_Delegate1937 __gen_delegate = __Hotfix0_get_slaveExtraDataList;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._slaveExtraDataList;
            }

            set
            {
                XLua.__XLua_Gen_Delegate5 __gen_delegate = __Hotfix0_set_slaveExtraDataList;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._slaveExtraDataList = value;
            }
        }
        
        /// <summary>
        /// This repeated tag is not IsRequired: an empty list contributes no bytes, and a reader
        /// sees the same empty list. Callers use Add, Clear and similar methods because there is no
        /// setter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"slaveSkillList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public  List<sSlaveSkillInfo> slaveSkillList
        {
            get
            {
                XLua.__XLua_Gen_Delegate1938 __gen_delegate = __Hotfix0_get_slaveSkillList;
                if (__gen_delegate != null)
                {
                    // A hook may return a different list from _slaveSkillList. Serialization would
                    // then read from, and deserialization add into, that list instead.
                    return __gen_delegate(this);
                }
                
                return this._slaveSkillList;
            }
        }
        
        /// <summary>
        /// The three attribute lists share the element type sSlaveAttrInfo and differ only by tag:
        /// 4 here, then 5 and 6. Swapping tags would silently move data between the lists when
        /// decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"slaveAttrAllList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public  List<sSlaveAttrInfo> slaveAttrAllList
        {
            get
            {
                XLua.__XLua_Gen_Delegate1939 __gen_delegate = __Hotfix0_get_slaveAttrAllList;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._slaveAttrAllList;
            }
        }
        
        /// <summary>
        /// Tag 5, the second list of attribute pairs. It is filled independently of
        /// slaveAttrAllList, and this class does not compare or merge the two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"slaveNextLevelAttrAllList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public  List<sSlaveAttrInfo> slaveNextLevelAttrAllList
        {
            get
            {
                XLua.__XLua_Gen_Delegate1939 __gen_delegate = __Hotfix0_get_slaveNextLevelAttrAllList;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._slaveNextLevelAttrAllList;
            }
        }
        
        /// <summary>
        /// Tag 6, the third attribute list. It is empty unless filled by decoding or by callers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"slaveNextStarAttrAllList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public  List<sSlaveAttrInfo> slaveNextStarAttrAllList
        {
            get
            {
                XLua.__XLua_Gen_Delegate1939 __gen_delegate = __Hotfix0_get_slaveNextStarAttrAllList;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._slaveNextStarAttrAllList;
            }
        }
            
        /// <summary>
        /// Gives protobuf-net the place where this record keeps unrecognised tags, so they are
        /// written back out when the record is re-encoded.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// A message whose only content is a repeated sSlaveInfo under tag 1. With an empty list, it
    /// encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_SendActSlaveInfo")]
    public class S_C_SendActSlaveInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list exists before the hook runs, so a constructor hook can populate it.
        /// </summary>
        public S_C_SendActSlaveInfo()
        {
            this._slaveList = new List<sSlaveInfo>();
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }



        /// <summary>
        /// The reference never changes. Decoding appends each incoming sSlaveInfo to this same list
        /// in wire order.
        /// </summary>
        private readonly List<sSlaveInfo> _slaveList;
        private global::ProtoBuf.IExtension extensionObject;
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate1940 __Hotfix0_get_slaveList;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// Tag 1, repeated, with no setter. Each element is written as an embedded message that
        /// carries its own nested lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"slaveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public  List<sSlaveInfo> slaveList
        {
            get
            {
                XLua.__XLua_Gen_Delegate1940 __gen_delegate = __Hotfix0_get_slaveList;
                if (__gen_delegate != null)
                {
                    // When this hook is set, protobuf-net works on whatever list the hook returns,
                    // not on _slaveList.
                    return __gen_delegate(this);
                }
                
                return this._slaveList;
            }
        }
            
        /// <summary>
        /// Per-instance extension storage for unknown tags on this outer message, separate from
        /// that of each nested sSlaveInfo.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
    /// <summary>
    /// A request with three required ints under tags 1 to 3. It performs no validation: a zero or
    /// negative nUseNum, or an unknown ID, is accepted and encoded as given.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_ReqSlaveUpLevel")]
    public class C_S_ReqSlaveUpLevel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All three fields are zero when the hook runs, so an instance sent without assignments
        /// encodes three zeros.
        /// </summary>
        public C_S_ReqSlaveUpLevel()
        {
            XLua.__XLua_Gen_Delegate0 __gen_delegate = _c__Hotfix0_ctor;
            if (__gen_delegate != null)
            {
                __gen_delegate(this);
            }
        }

        /// <summary>
        /// Backing fields for the three request values. They are used only while the matching hooks
        /// are null.
        /// </summary>
        private int _nSlaveID;
        private int _nItemID;
        private int _nUseNum;
        private global::ProtoBuf.IExtension extensionObject;
        static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSlaveID;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSlaveID;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemID;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemID;
        static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nUseNum;
        static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nUseNum;
        static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        
        /// <summary>
        /// Tag 1, a required int, written even when it is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nSlaveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nSlaveID
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nSlaveID;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nSlaveID;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nSlaveID;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nSlaveID = value;
            }
        }
        
        /// <summary>
        /// Tag 2, a required int under the same encoding rules as tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nItemID
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nItemID;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nItemID;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nItemID;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nItemID = value;
            }
        }
        
        /// <summary>
        /// Tag 3, a required int. Its varint size grows with magnitude: 1 takes one byte and 300
        /// takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nUseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  int nUseNum
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 __gen_delegate = __Hotfix0_get_nUseNum;
                if (__gen_delegate != null)
                {
                    return __gen_delegate(this);
                }
                
                return this._nUseNum;
            }

            set
            {
                XLua.__XLua_Gen_Delegate4 __gen_delegate = __Hotfix0_set_nUseNum;
                if (__gen_delegate != null)
                {
                    __gen_delegate(this, value);
                    return;
                }
                
                this._nUseNum = value;
            }
        }
        
        /// <summary>
        /// Same extension lookup pattern. It lets an older reader keep tags from a newer sender
        /// instead of dropping them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __gen_delegate = __Hotfix0_GetExtensionObject;
            if (__gen_delegate != null)
            {
                return __gen_delegate(this, createIfMissing);
            }
            
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
    }
    
}
