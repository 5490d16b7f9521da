/*
 * A single key/value pair as a protobuf-net message. It has an int key at tag 1 and a long value
 * at tag 2, both required and so always written, even when 0.
 */
namespace HiddenWeapon
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="sAttribute"), Serializable]
    public class sAttribute : IExtensible
    {
        private int _key;
        private long _value;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="key", DataFormat=DataFormat.TwosComplement)]
        public int key
        {
            get
            {
                return this._key;
            }
            set
            {
                this._key = value;
            }
        }

        /// <summary>
        /// TwosComplement varint encoding, so a negative value takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="value", DataFormat=DataFormat.TwosComplement)]
        public long value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
