/*
 * Protobuf-net message contract holding a single required integer result code under tag 1.
 */
using ProtoBuf;
using System;

namespace MarriageRing
{
    [ProtoContract(Name="S_C_Upgrade_Result"), Serializable]
    public class S_C_Upgrade_Result : IExtensible
    {
        private int _nResult;
        private IExtension extensionObject;
        public S_C_Upgrade_Result()
        {
        }

        /// <summary>
        /// Encoded as a plain varint; IsRequired makes a zero result still be written rather than
        /// omitted as a default.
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

        /// <summary>
        /// Returns protobuf-net's lazily created store for fields it does not recognise.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
