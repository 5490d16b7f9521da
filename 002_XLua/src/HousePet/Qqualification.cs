using System;
using ProtoBuf;

namespace HousePet
{
    /// <summary>
    /// One qualification of a house pet: the attribute id and its value (HousePetInfo.tab,
    /// s_c_housePet_refine.tab). No file of the program gives the tag numbers, so the fields carry
    /// no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Qqualification")]
    public class Qqualification : IExtensible
    {
        public Qqualification() {}

        private int _attrId;
        public int attrId
        {
            get { return _attrId; }
            set { _attrId = value; }
        }
        private int _value;
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
