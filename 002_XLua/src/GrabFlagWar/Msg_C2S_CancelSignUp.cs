/*
 * An empty protobuf-net message with no members; its type alone is the content, and any
 * unrecognised wire fields go into extensionObject.
 */
using System;
using ProtoBuf;

namespace GrabFlagWar
{
    [Serializable]
    [ProtoContract(Name = "Msg_C2S_CancelSignUp")]
    public class Msg_C2S_CancelSignUp : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
