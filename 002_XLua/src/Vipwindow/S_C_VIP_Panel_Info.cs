/*
 * Protobuf-net message holding one required string at field 1; both accessors defer to static XLua
 * hotfix delegates when they are assigned.
 */
namespace Vipwindow
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="S_C_VIP_Panel_Info")]
    public class S_C_VIP_Panel_Info : IExtensible
    {
        /// <summary>
        /// Starts as null and is given no default in this class, so a fresh instance reports
        /// strContent as null.
        /// </summary>
        private string _strContent;
        private ProtoBuf.IExtension extensionObject;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate25 __Hotfix0_get_strContent;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_strContent;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public S_C_VIP_Panel_Info()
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
        /// DataFormat.Default encodes the string as length-prefixed UTF-8, and IsRequired asks
        /// protobuf-net to include it on every write.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="strContent", DataFormat=DataFormat.Default)]
        public string strContent
        {
            get
            {
                __XLua_Gen_Delegate25 func = __Hotfix0_get_strContent;
                if (func != null)
                {
                    return func(this);
                }
                return this._strContent;
            }
            set
            {
                __XLua_Gen_Delegate5 action = __Hotfix0_set_strContent;
                if (action != null)
                {
                    // The hotfix replaces the store entirely, so _strContent only changes if the
                    // hotfix sets it.
                    action(this, value);
                }
                else
                {
                    this._strContent = value;
                }
            }
        }
    }
}
