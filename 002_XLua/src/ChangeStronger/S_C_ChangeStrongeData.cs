using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ChangeStronger
{
    /// <summary>
    /// All "become stronger" entries, decoded by ChangeStrongerLogic.UpdateChangeStrongerAllData.
    /// No file of the program gives the list's tag number, so list carries no ProtoMember and is
    /// empty after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_ChangeStrongeData")]
    public class S_C_ChangeStrongeData : IExtensible
    {
        public S_C_ChangeStrongeData() {}

        private readonly List<ChangeStrongerInfo> _list = new List<ChangeStrongerInfo>();
        public List<ChangeStrongerInfo> list
        {
            get { return _list; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
