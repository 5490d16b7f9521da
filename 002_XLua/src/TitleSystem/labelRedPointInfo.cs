using System;
using ProtoBuf;

namespace TitleSystem
{
    /// <summary>
    /// The red point of one title tab (id 1 to 4) and how many titles in it can be claimed. No
    /// file of the program gives the tag numbers, so the fields carry no ProtoMember and stay at
    /// their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"labelRedPointInfo")]
    public class labelRedPointInfo : IExtensible
    {
        public labelRedPointInfo() {}

        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _num;
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
