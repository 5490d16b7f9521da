using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// One office holder in the officeList of s_c_country_base_data and
    /// s_c_country_appointment_office: role id, name, office id, online flag, join time and the
    /// gender, job, clothes and weapon its model is shown with. No file of the program gives the
    /// tag numbers, so the fields carry no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OfficeRoleData")]
    public class OfficeRoleData : IExtensible
    {
        public OfficeRoleData() {}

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
        private int _online;
        public int online
        {
            get { return _online; }
            set { _online = value; }
        }
        private int _gender;
        public int gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        private int _job;
        public int job
        {
            get { return _job; }
            set { _job = value; }
        }
        private int _cloth;
        public int cloth
        {
            get { return _cloth; }
            set { _cloth = value; }
        }
        private int _weapon;
        public int weapon
        {
            get { return _weapon; }
            set { _weapon = value; }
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
