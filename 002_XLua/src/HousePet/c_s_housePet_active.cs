using System;
using ProtoBuf;

namespace HousePet
{
    /// <summary>
    /// Client request to unlock a pet, sent by PetSystemViewData.Send_Active under proto
    /// "HousePet" with command 101; the reply is s_c_housePet_active. Its one field, the pet id,
    /// takes number 1 as id does in every sibling request (c_s_housePet_levelup,
    /// c_s_housePet_battle, ...).
    /// </summary>
    [Serializable, ProtoContract(Name = @"c_s_housePet_active")]
    public class c_s_housePet_active : IExtensible
    {
        public c_s_housePet_active() {}

        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
