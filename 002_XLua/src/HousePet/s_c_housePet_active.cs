using System;
using ProtoBuf;

namespace HousePet
{
    /// <summary>
    /// The pet just unlocked, decoded by PetSystemViewData and sent as "Pet_ActiveInfo". Its one
    /// field and number follow its siblings s_c_housePet_levelup, s_c_housePet_upgrade_star and
    /// s_c_housePet_refine_save, which all carry the changed pet as newInfo, field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"s_c_housePet_active")]
    public class s_c_housePet_active : IExtensible
    {
        public s_c_housePet_active() {}

        private HousePetInfo _newInfo;
        [ProtoMember(1, IsRequired = true, Name = @"newInfo", DataFormat = DataFormat.Default)]
        public HousePetInfo newInfo
        {
            get { return _newInfo; }
            set { _newInfo = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
