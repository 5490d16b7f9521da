/*
 * Protobuf-net message contract with one required boolean under tag 1, shaped the same as
 * S_C_MarrySeekingResult.
 */
using ProtoBuf;
using System;

namespace MarrySystem
{
    [ProtoContract(Name="S_C_SendPropose"), Serializable]
    public class S_C_SendPropose : IExtensible
    {
        private bool _bResult;
        private IExtension extensionObject;
        public S_C_SendPropose()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="bResult", DataFormat=DataFormat.Default)]
        public bool bResult
        {
            get
            {
                return this._bResult;
            }
            set
            {
                this._bResult = value;
            }
        }

        /// <summary>
        /// Returns protobuf-net's lazily created store for unknown fields; with createIfMissing
        /// false it returns null when none has been created.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
