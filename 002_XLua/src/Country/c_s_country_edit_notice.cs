/*
 * Defines a protobuf-net message with contract name c_s_country_edit_notice whose single required
 * field, tag 1, carries the notice text as a length-prefixed UTF-8 string. Unknown fields go to a
 * lazily created extension object.
 */
namespace Country
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="c_s_country_edit_notice"), Hotfix]
    public class c_s_country_edit_notice : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.Default, Name="notice")]
        public string notice
        {
            get => 
                this._notice;
            set => 
                this._notice = value;
        }

        private string _notice;
        private IExtension extensionObject;
    }
}
