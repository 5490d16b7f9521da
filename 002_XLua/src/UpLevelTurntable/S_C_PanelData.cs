/*
 * Protobuf-net message with the same two required ints and repeated LottryRecord list as the
 * lottery result message, minus the index field. Because of that, the list sits at field 3 here
 * instead of field 4. Accessors follow the same hotfix pattern: a static XLua delegate, when set,
 * replaces the body; otherwise the backing field is used.
 */
namespace UpLevelTurntable
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using XLua;

    [Serializable, ProtoContract(Name="S_C_PanelData")]
    public class S_C_PanelData : IExtensible
    {
        private int _nBalance;
        private int _nRemainCnt;
        /// <summary>
        /// Created by the constructor before any hotfix runs. With no setter, decoding fills this
        /// same list.
        /// </summary>
        private readonly List<LottryRecord> _recordList;
        private ProtoBuf.IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nBalance;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nBalance;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nRemainCnt;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nRemainCnt;
        private static __XLua_Gen_Delegate1907 __Hotfix0_get_recordList;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// If a hotfix constructor is set, it runs after the list is allocated and the rest of the
        /// constructor is skipped.
        /// </summary>
        public S_C_PanelData()
        {
            this._recordList = new List<LottryRecord>();
            __XLua_Gen_Delegate0 action = _c__Hotfix0_ctor;
            if (action != null)
            {
                action(this);
                return;
            }
        }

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
        /// Required varint fields 1 and 2 are written on every serialize, even when their value is
        /// 0.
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
                    // With a hotfix setter installed, _nBalance keeps its old value unless the
                    // hotfix writes it.
                    action(this, value);
                }
                else
                {
                    this._nBalance = value;
                }
            }
        }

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
        /// Repeated and not required, so an empty list adds nothing to the encoded message. Note
        /// the tag is 3 here, not 4 as in the result message.
        /// </summary>
        [ProtoMember(3, Name="recordList", DataFormat=DataFormat.Default)]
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
