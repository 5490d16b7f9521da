/*
 * Defines a protobuf-net message with two required ints: nTaskId under tag 1 and nType under tag
 * 2. Fields the contract does not know are kept in a lazily created extension object, so they
 * survive a read and write.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="C_S_GetGuildPrivilegeAward")]
    [Serializable]
    public class C_S_GetGuildPrivilegeAward : IExtensible
    {
        private int _nTaskId;
        private int _nType;
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired makes protobuf-net write the value even when it is zero. TwosComplement is a
        /// plain varint, so a negative id takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nTaskId", DataFormat=DataFormat.TwosComplement)]
        public int nTaskId
        {
            get
            {
                return this._nTaskId;
            }
            set
            {
                this._nTaskId = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="nType", DataFormat=DataFormat.TwosComplement)]
        public int nType
        {
            get
            {
                return this._nType;
            }
            set
            {
                this._nType = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
