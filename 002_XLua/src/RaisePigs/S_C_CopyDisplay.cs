/*
 * Carries two required ints as a protobuf message. The serializer writes both under tags 1 and 2
 * even when they are zero, and keeps unknown fields in the extension object.
 */
namespace RaisePigs
{
    using System;
    using ProtoBuf;

    [ProtoContract(Name="S_C_CopyDisplay")]
    [Serializable]
    public class S_C_CopyDisplay : IExtensible
    {
        private int _nWinFlag;
        private int _nPassTime;
        private IExtension extensionObject;

        /// <summary>
        /// Stored as a plain varint rather than zigzag, so 1 encodes as 08 01 but -1 takes ten
        /// bytes after the key.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nWinFlag", DataFormat=DataFormat.TwosComplement)]
        public int nWinFlag
        {
            get
            {
                return this._nWinFlag;
            }
            set
            {
                this._nWinFlag = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="nPassTime", DataFormat=DataFormat.TwosComplement)]
        public int nPassTime
        {
            get
            {
                return this._nPassTime;
            }
            set
            {
                this._nPassTime = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
