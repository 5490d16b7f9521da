using System;
using System.Collections.Generic;
using ProtoBuf;

namespace HousePet
{
    /// <summary>
    /// The player's house pets, decoded by PetSystemViewData and sent as "Pet_OpenInfo". No file
    /// of the program gives the list's tag number, so list carries no ProtoMember and is empty
    /// after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"s_c_housePet_base_data")]
    public class s_c_housePet_base_data : IExtensible
    {
        public s_c_housePet_base_data() {}

        private readonly List<HousePetInfo> _list = new List<HousePetInfo>();
        public List<HousePetInfo> list
        {
            get { return _list; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
