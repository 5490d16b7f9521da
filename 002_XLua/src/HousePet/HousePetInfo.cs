using System;
using System.Collections.Generic;
using ProtoBuf;

namespace HousePet
{
    /// <summary>
    /// One owned house pet: id (0 or less when not owned), level, experience, stars, battle (1 when
    /// deployed) and its qualifications. The callers create it empty and add to tab, so the list is
    /// never null. No file of the program gives the tag numbers, so the fields carry no ProtoMember
    /// and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"HousePetInfo")]
    public class HousePetInfo : IExtensible
    {
        public HousePetInfo() {}

        private int _id;
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _star;
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }
        private int _battle;
        public int battle
        {
            get { return _battle; }
            set { _battle = value; }
        }
        private readonly List<Qqualification> _tab = new List<Qqualification>();
        public List<Qqualification> tab
        {
            get { return _tab; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
