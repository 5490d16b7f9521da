/*
 * Key/value pair message for HousePet, with the same tags and types as HiddenWeapon.sAttribute but
 * a separate class in its own namespace.
 */
namespace HousePet
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="sAttribute"), Serializable]
    public class sAttribute : IExtensible
    {
        private int _key;
        private long _value;
        private IExtension extensionObject;

        /// <summary>
        /// Required int at tag 1, always written. The value below is a long, so it can exceed the
        /// int range that the key is limited to.
        /// </summary>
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
