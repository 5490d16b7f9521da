/*
 * An empty protobuf-net contract with no members; GetExtensionObject lazily creates the store that
 * holds unrecognised fields read from the wire.
 */
using System;
using ProtoBuf;

namespace GrabFlagWar
{
    [Serializable]
    [ProtoContract(Name = "Msg_C2S_Enter")]
    public class Msg_C2S_Enter : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
