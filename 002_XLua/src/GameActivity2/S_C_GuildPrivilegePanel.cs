/*
 * Holds only a repeated list of GuildPrivilegeNode entries under tag 1, plus the extension slot
 * that keeps unrecognized fields.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="S_C_GuildPrivilegePanel")]
    [Serializable]
    public class S_C_GuildPrivilegePanel : IExtensible
    {
        /// <summary>
        /// There is no setter, so code fills the list with Add. An empty list sends no tag 1 and
        /// comes back as an empty list, not null.
        /// </summary>
        private readonly List<GuildPrivilegeNode> _list = new List<GuildPrivilegeNode>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="list", DataFormat=DataFormat.Default)]
        public List<GuildPrivilegeNode> list
        {
            get
            {
                return this._list;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
