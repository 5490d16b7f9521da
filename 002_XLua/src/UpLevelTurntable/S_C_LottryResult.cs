/*
 * Protobuf-net message carrying three required ints at fields 1 to 3 and a repeated list of
 * LottryRecord entries at field 4. The list is created once in the constructor and exposed through
 * a getter only, so callers and the deserializer add to the same instance. Every member copies its
 * static XLua hotfix delegate into a local first, so a delegate assigned or cleared mid-call does
 * not change which branch runs.
 */
namespace UpLevelTurntable
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using XLua;

    [Serializable, ProtoContract(Name="S_C_LottryResult")]
    public class S_C_LottryResult : IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        private int _nBalance;
        private int _nRemainCnt;
        private int _nIndex;
        /// <summary>
        /// Readonly and created in the constructor. Its contents can change, but the list itself
        /// can never be replaced.
        /// </summary>
        private readonly List<LottryRecord> _recordList;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nBalance;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nBalance;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nRemainCnt;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nRemainCnt;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nIndex;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nIndex;
        private static __XLua_Gen_Delegate1907 __Hotfix0_get_recordList;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public S_C_LottryResult()
        {
            // Set up before the hotfix check, so a hotfix constructor receives an object whose
            // list already exists.
            this._recordList = new List<LottryRecord>();
            __XLua_Gen_Delegate0 action = _c__Hotfix0_ctor;
            if (action != null)
            {
                action(this);
                return;
            }
        }

        /// <summary>
        /// Returns the storage for fields not in this contract. If createIfMissing is false and
        /// nothing has been stored yet, Extensible returns null instead of allocating.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			__XLua_Gen_Delegate1815 bridge = __Hotfix0_GetExtensionObject;
            if (bridge != null)
            {
                return bridge(this, createIfMissing);
            }
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

        /// <summary>
        /// IsRequired makes protobuf-net emit field 1 on every write, so a balance of 0 still
        /// appears on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nBalance", DataFormat=DataFormat.TwosComplement)]
        public int nBalance
        {
            get
            {
                __XLua_Gen_Delegate55 func = __Hotfix0_get_nBalance;
                if (func != null)
                {
                    return func(this);
                }
                return this._nBalance;
            }
            set
            {
                __XLua_Gen_Delegate4 action = __Hotfix0_set_nBalance;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    this._nBalance = value;
                }
            }
        }

        /// <summary>
        /// Field 2 follows the same required varint rule as nBalance; a value of 0 is written, not
        /// dropped.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nRemainCnt", DataFormat=DataFormat.TwosComplement)]
        public int nRemainCnt
        {
            get
            {
                __XLua_Gen_Delegate55 func = __Hotfix0_get_nRemainCnt;
                if (func != null)
                {
                    return func(this);
                }
                return this._nRemainCnt;
            }
            set
            {
                __XLua_Gen_Delegate4 action = __Hotfix0_set_nRemainCnt;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    this._nRemainCnt = value;
                }
            }
        }

        /// <summary>
        /// Same required varint encoding as the two fields above; a value of -1 would cost ten
        /// bytes on the wire.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="nIndex", DataFormat=DataFormat.TwosComplement)]
        public int nIndex
        {
            get
            {
                __XLua_Gen_Delegate55 func = __Hotfix0_get_nIndex;
                if (func != null)
                {
                    return func(this);
                }
                return this._nIndex;
            }
            set
            {
                __XLua_Gen_Delegate4 action = __Hotfix0_set_nIndex;
                if (action != null)
                {
                    action(this, value);
                }
                else
                {
                    this._nIndex = value;
                }
            }
        }

        /// <summary>
        /// Not required, so an empty list writes nothing. Decoding appends each received
        /// LottryRecord to the existing list instead of swapping the list out.
        /// </summary>
        [ProtoMember(4, Name="recordList", DataFormat=DataFormat.Default)]
        public List<LottryRecord> recordList
        {
            get
            {
                __XLua_Gen_Delegate1907 func = __Hotfix0_get_recordList;
                if (func != null)
                {
                    return func(this);
                }
                return this._recordList;
            }
        }
    }
}
