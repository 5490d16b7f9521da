/*
 * Defines a protobuf-net message with contract name c_s_country_get_role_name that holds one
 * required ulong roleId at tag 1, written as a varint. XLua may patch it through Hotfix, and
 * unread fields are kept in an extension object.
 */
namespace Country
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="c_s_country_get_role_name"), Hotfix]
    public class c_s_country_get_role_name : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="roleId")]
        public ulong roleId
        {
            get => 
                this._roleId;
            set => 
                this._roleId = value;
        }

        private ulong _roleId;
        private IExtension extensionObject;
    }
}
