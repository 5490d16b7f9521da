/*
 * Defines a protobuf-net message with contract name s_c_country_get_role_name that carries only a
 * required roleName string at tag 1, written as length-prefixed UTF-8. XLua's Hotfix permits Lua
 * patching, and unread fields are kept in a lazily created extension object.
 */
namespace Country
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="s_c_country_get_role_name"), Hotfix]
    public class s_c_country_get_role_name : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.Default, Name="roleName")]
        public string roleName
        {
            get => 
                this._roleName;
            set => 
                this._roleName = value;
        }

        private string _roleName;
        private IExtension extensionObject;
    }
}
