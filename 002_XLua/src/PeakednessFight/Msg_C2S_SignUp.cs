/*
 * Declares another empty protobuf-net message, which encodes to zero bytes when it holds no
 * extension data. Its constructor and GetExtensionObject defer to static XLua hotfix delegates
 * whenever those are assigned.
 */
using PeakednessFight;
using ProtoBuf;
using System;
using UnityEngine;
using XLua;

namespace PeakednessFight
{
    [Serializable, ProtoContract(Name="Msg_C2S_SignUp")]
    public class Msg_C2S_SignUp : IExtensible
    {
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public Msg_C2S_SignUp()
        {
            XLua.__XLua_Gen_Delegate0 delegate2 = _c__Hotfix0_ctor;
            if (delegate2 != null)
            {
                delegate2(this);
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 delegate2 = __Hotfix0_GetExtensionObject;
            if (delegate2 != null)
            {
                return delegate2(this, createIfMissing);
            }
            // Passing the field by ref lets the helper store a newly created extension in this
            // instance.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
