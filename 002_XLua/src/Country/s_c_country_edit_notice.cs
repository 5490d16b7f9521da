/*
 * Defines a protobuf-net message with contract name s_c_country_edit_notice whose one required
 * string field, newNotice at tag 1, is written as length-prefixed UTF-8. XLua's Hotfix allows
 * patching, and unknown fields are kept in an extension object.
 */
namespace Country
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="s_c_country_edit_notice"), Hotfix]
    public class s_c_country_edit_notice : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.Default, Name="newNotice")]
        public string newNotice
        {
            get => 
                this._newNotice;
            set => 
                this._newNotice = value;
        }

        private string _newNotice;
        private IExtension extensionObject;
    }
}
