/*
 * Protobuf-net message contract with a single required integer result under tag 1, laid out the
 * same way as S_C_Upgrade_Result.
 */
using ProtoBuf;
using System;

namespace MarrySystem
{
    [ProtoContract(Name="S_C_CheckCanPropose"), Serializable]
    public class S_C_CheckCanPropose : IExtensible
    {
        private int _nResult;
        private IExtension extensionObject;
        public S_C_CheckCanPropose()
        {
        }

        /// <summary>
        /// TwosComplement encodes as a plain varint, so a negative result costs ten bytes;
        /// IsRequired keeps zero on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nResult", DataFormat=DataFormat.TwosComplement)]
        public int nResult
        {
            get
            {
                return this._nResult;
            }
            set
            {
                this._nResult = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
