/*
 * Protobuf-net message contract carrying one required item id under tag 1; the explicit contract
 * Name keeps the wire name fixed even if the class is renamed.
 */
using ProtoBuf;
using System;

namespace MarriageRing
{
    [Serializable, ProtoContract(Name="C_S_Use_Soul_Item")]
    public class C_S_Use_Soul_Item : IExtensible
    {
        private int _nItemId;
        private IExtension extensionObject;
        public C_S_Use_Soul_Item()
        {
        }

        /// <summary>
        /// Written as a plain varint, so negative ids cost ten bytes; IsRequired makes zero still
        /// be written.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nItemId", DataFormat=DataFormat.TwosComplement)]
        public int nItemId
        {
            get
            {
                return this._nItemId;
            }
            set
            {
                this._nItemId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
