/*
 * Declares Msg_C2S_QuickInvite, a protobuf-net contract with no fields of its own, so its encoded
 * body holds only any unknown fields retained from input. Its constructor and GetExtensionObject
 * each forward to a static XLua delegate when one is set.
 */
namespace GrabFlagWar
{
    using System;
    using System.Xml.Serialization;

    [Serializable, ProtoBuf.ProtoContract(Name="Msg_C2S_QuickInvite")]
    public class Msg_C2S_QuickInvite : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_QuickInvite()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        /// <summary>
        /// extensionObject is the only state, and it is created only when createIfMissing is true.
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
