/*
 * Holds a role record as a protobuf-net message with three required fields, an unsigned 64-bit
 * roleId, a name string and an int killNum, plus storage for unknown fields.
 */
namespace Country
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="RoleInfo"), XLua.Hotfix]
    public class RoleInfo : ProtoBuf.IExtensible
    {
        private ulong _roleId;
        private string _name;
        private int _killNum;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="roleId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public ulong roleId
        {
            get => 
                this._roleId;
            set => 
                this._roleId = value;
        }

        /// <summary>
        /// The string is written length-prefixed in UTF-8. IsRequired makes the serializer write it
        /// even when empty, and name has no initializer, so a new RoleInfo starts with it null.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="name", DataFormat=ProtoBuf.DataFormat.Default)]
        public string name
        {
            get => 
                this._name;
            set => 
                this._name = value;
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="killNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int killNum
        {
            get => 
                this._killNum;
            set => 
                this._killNum = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
