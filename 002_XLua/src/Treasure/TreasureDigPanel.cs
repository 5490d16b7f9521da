/*
 * Protobuf-net message holding one repeated field of ConsumeInfo entries. Each member first checks
 * a static XLua hotfix delegate, and hands its whole behavior to that delegate when one is
 * assigned.
 */
namespace Treasure
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using XLua;

    [Serializable, ProtoContract(Name="TreasureDigPanel")]
    public class TreasureDigPanel : IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Created in the constructor and never replaced. With no setter on listButtonInfo,
        /// decoding can only add items to this one instance.
        /// </summary>
        private readonly List<ConsumeInfo> _listButtonInfo;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate1908 __Hotfix0_get_listButtonInfo;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public TreasureDigPanel()
        {
            // Runs before the hotfix check, so the list exists even when a hotfix constructor
            // takes over and returns early.
            this._listButtonInfo = new List<ConsumeInfo>();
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
            // Extensible creates storage for unknown fields lazily, only when createIfMissing is
            // true; an installed hotfix delegate bypasses this storage entirely.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="listButtonInfo", DataFormat=DataFormat.Default)]
        public List<ConsumeInfo> listButtonInfo
        {
            get
            {
                __XLua_Gen_Delegate1908 func = __Hotfix0_get_listButtonInfo;
                if (func != null)
                {
                    return func(this);
                }
                return this._listButtonInfo;
            }
        }
    }
}
