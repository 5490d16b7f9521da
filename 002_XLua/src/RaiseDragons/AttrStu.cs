/*
 * Pairs an int key with a 64-bit value in a protobuf message. Both fields are required and always
 * written, and unknown fields are kept in the extension object.
 */
namespace RaiseDragons
{
    using System;
    using ProtoBuf;

    [ProtoContract(Name="AttrStu")]
    [Serializable]
    public class AttrStu : IExtensible
    {
        private int _nKey;
        private long _nValue;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nKey", DataFormat=DataFormat.TwosComplement)]
        public int nKey
        {
            get
            {
                return this._nKey;
            }
            set
            {
                this._nKey = value;
            }
        }

        /// <summary>
        /// Encoded as a plain varint, so 300 becomes AC 02 after key byte 10, while any negative
        /// value takes ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nValue", DataFormat=DataFormat.TwosComplement)]
        public long nValue
        {
            get
            {
                return this._nValue;
            }
            set
            {
                this._nValue = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
