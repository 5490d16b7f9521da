using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// One nation on the change-nation panel: its id (cid, from 1), its state, the leading guild's
    /// name and how many players joined it today. No file of the program gives the tag numbers, so
    /// the fields carry no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ChangeCountryNode")]
    public class ChangeCountryNode : IExtensible
    {
        public ChangeCountryNode() {}

        private int _cid;
        public int cid
        {
            get { return _cid; }
            set { _cid = value; }
        }
        private CountryState _state;
        public CountryState state
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _guildName;
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private int _dailyInNum;
        public int dailyInNum
        {
            get { return _dailyInNum; }
            set { _dailyInNum = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
