/*
 * Protobuf-net message with a single required int at field 1, wrapped in the XLua hotfix pattern
 * where each member defers to its static delegate when one is assigned.
 */
namespace Vipwindow
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="C_S_get_login_giving_vip")]
    public class C_S_get_login_giving_vip : IExtensible
    {
        private int _nIndex;
        private ProtoBuf.IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nIndex;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nIndex;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        /// <summary>
        /// No fields need setup, so without a hotfix the constructor leaves _nIndex at 0.
        /// </summary>
        public C_S_get_login_giving_vip()
        {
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
        /// Required, so an index of 0 is still written. As a TwosComplement varint, 0 takes one
        /// byte and any negative value takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nIndex", DataFormat=DataFormat.TwosComplement)]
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
                    // A hotfix setter takes the place of the field write, leaving _nIndex as it
                    // was.
                    action(this, value);
                }
                else
                {
                    this._nIndex = value;
                }
            }
        }
    }
}
