/*
 * A protobuf-net message without members, so only its type is sent; any unknown fields that arrive
 * are kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace GrabFlagWar
{
    [Serializable]
    [ProtoContract(Name = "Msg_C2S_SignUp")]
    public class Msg_C2S_SignUp : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
