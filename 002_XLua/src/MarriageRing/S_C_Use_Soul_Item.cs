/*
 * Protobuf-net message contract wrapping one sRingSoul, serialized as a nested length-delimited
 * message under tag 1 using sRingSoul's own contract.
 */
using ProtoBuf;
using System;

namespace MarriageRing
{
    [ProtoContract(Name="S_C_Use_Soul_Item"), Serializable]
    public class S_C_Use_Soul_Item : IExtensible
    {
        /// <summary>
        /// Reference field, so it stays null on a new instance until assigned or filled in by
        /// deserialization.
        /// </summary>
        private sRingSoul _SoulInfo;
        private IExtension extensionObject;
        public S_C_Use_Soul_Item()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="SoulInfo", DataFormat=DataFormat.Default)]
        public sRingSoul SoulInfo
        {
            get
            {
                return this._SoulInfo;
            }
            set
            {
                this._SoulInfo = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
