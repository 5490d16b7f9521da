/*
 * Wraps a repeated list of GuildPrivilegeTaskStruct entries as tag 1 of a protobuf-net message,
 * plus the extension slot for unknown fields.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="Cross_GetAllGuildPrivilegeTaskSchedule")]
    [Serializable]
    public class Cross_GetAllGuildPrivilegeTaskSchedule : IExtensible
    {
        /// <summary>
        /// The list is readonly with no setter, so callers fill it with Add and deserialization
        /// fills this same instance. An empty list writes nothing and reads back empty, not null.
        /// </summary>
        private readonly List<GuildPrivilegeTaskStruct> _list = new List<GuildPrivilegeTaskStruct>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="list", DataFormat=DataFormat.Default)]
        public List<GuildPrivilegeTaskStruct> list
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
