/*
 * Defines S2C_SendVersion, a protobuf-net message with one required nVersion int in field 1, so it
 * is written even when 0. An extension object keeps unrecognized fields so they can be written
 * back out.
 */
namespace SendVersion
{
    using ProtoBuf;
    using System;
    using System.Xml.Serialization;
    using XLua;

    [Hotfix, Serializable, ProtoContract(Name="S2C_SendVersion")]
    public class S2C_SendVersion : IExtensible
    {
        private int _nVersion;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nVersion", DataFormat=DataFormat.TwosComplement)]
        public int nVersion
        {
            get
            {
                return this._nVersion;
            }
            set
            {
                this._nVersion = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
