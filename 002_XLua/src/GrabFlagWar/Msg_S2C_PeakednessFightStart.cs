/*
 * A server-to-client protobuf-net message carrying one required int, nLeftTime, encoded as a plain
 * varint; unknown wire fields are kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace GrabFlagWar
{
    [Serializable]
    [ProtoContract(Name = "Msg_S2C_PeakednessFightStart")]
    public class Msg_S2C_PeakednessFightStart : IExtensible
    {
        private int _nLeftTime;
        private IExtension extensionObject;

        /// <summary>
        /// With TwosComplement, a negative value is written as a ten-byte varint rather than
        /// zigzag-encoded.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nLeftTime", DataFormat = DataFormat.TwosComplement)]
        public int nLeftTime
        {
            get => this._nLeftTime;
            set => this._nLeftTime = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
