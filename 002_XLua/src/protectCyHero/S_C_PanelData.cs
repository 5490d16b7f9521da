/*
 * Defines one protobuf-net message with two required integers, playerRank as field 1 and state as
 * field 2. An extension object keeps unrecognised fields so they are written back on
 * re-serialization.
 */
using System;
using ProtoBuf;

namespace protectCyHero
{
    [ProtoContract(Name = @"S_C_PanelData")]
    [Serializable]
    public class S_C_PanelData : IExtensible
    {
        private int _playerRank;

        [ProtoMember(1, IsRequired = true, Name = @"playerRank", DataFormat = DataFormat.TwosComplement)]
        public int playerRank
        {
            get { return _playerRank; }
            set { _playerRank = value; }
        }

        private int _state;

        /// <summary>
        /// TwosComplement encodes the int as a plain varint. A negative state takes ten bytes on
        /// the wire, while small non-negative values take one.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
