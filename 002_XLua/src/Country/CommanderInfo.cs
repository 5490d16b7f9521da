using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// The nation's commander in s_c_country_base_data and s_c_country_appointment_office; a
    /// roleId of 0 means the post is empty. No file of the program gives the tag numbers, so the
    /// fields carry no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CommanderInfo")]
    public class CommanderInfo : IExtensible
    {
        public CommanderInfo() {}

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

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
