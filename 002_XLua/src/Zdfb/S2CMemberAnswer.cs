/*
 * Protobuf-net contract carrying one required string role ID as field 1, with an extension holder
 * that keeps any unmapped fields.
 */
namespace Zdfb
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="S2CMemberAnswer")]
    public class S2CMemberAnswer : global::ProtoBuf.IExtensible
    {
        private string _strMemberRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="strMemberRoleID", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string strMemberRoleID
        {
            // The getter has no fallback, so an unset ID reads as null.
            get { return this._strMemberRoleID; }
            set { this._strMemberRoleID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
