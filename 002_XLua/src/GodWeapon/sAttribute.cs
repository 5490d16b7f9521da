/*
 * Protobuf-net contract pairing a required 32-bit key with a required 64-bit value.
 * S_C_RefineSpiritAllAttr embeds it as the element type of its list.
 */
using System;
using ProtoBuf;

namespace GodWeapon
{
    [Serializable]
    [ProtoContract(Name = "sAttribute")]
    public class sAttribute : IExtensible
    {
        private int _key;

        /// <summary>
        /// This field is 64-bit, unlike key, so numbers beyond the int range survive. It is still
        /// encoded as a plain varint, not zigzag.
        /// </summary>
        private long _value;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = "key", DataFormat = DataFormat.TwosComplement)]
        public int key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "value", DataFormat = DataFormat.TwosComplement)]
        public long value
        {
            get
            {
                return _value;
            }
            set
            {
                // Inside this setter, value is the implicit setter parameter, not the property, so
                // this line stores the incoming number.
                _value = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
