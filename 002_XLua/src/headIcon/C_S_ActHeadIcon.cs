/*
 * Protobuf message carrying a single required int32, headIconID, as tag 1, with an extension slot
 * for unknown fields.
 */
using System;
using ProtoBuf;

namespace headIcon
{
    [Serializable, ProtoContract(Name = @"C_S_ActHeadIcon")]
    public class C_S_ActHeadIcon : IExtensible
    {
        private int _headIconID;

        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement is plain varint encoding, so a negative ID takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"headIconID", DataFormat = DataFormat.TwosComplement)]
        public int headIconID
        {
            get { return _headIconID; }
            set { _headIconID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
