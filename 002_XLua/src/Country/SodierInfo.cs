using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// One guard of the nation in the soldierList of s_c_country_base_data and
    /// s_c_country_appointment_office: role id, name, office, guild, online flag (compared with
    /// SodierOnlineEnum) and join time. No file of the program gives the tag numbers, so the
    /// fields carry no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SodierInfo")]
    public class SodierInfo : IExtensible
    {
        public SodierInfo() {}

        private ulong _roleId;
        public ulong roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _office;
        public int office
        {
            get { return _office; }
            set { _office = value; }
        }
        private string _guildName;
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private int _online;
        public int online
        {
            get { return _online; }
            set { _online = value; }
        }
        private int _joinTime;
        public int joinTime
        {
            get { return _joinTime; }
            set { _joinTime = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
