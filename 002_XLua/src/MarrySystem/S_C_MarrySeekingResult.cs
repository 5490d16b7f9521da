/*
 * Protobuf-net message contract holding a single required boolean under tag 1.
 */
using ProtoBuf;
using System;

namespace MarrySystem
{
    [ProtoContract(Name="S_C_MarrySeekingResult"), Serializable]
    public class S_C_MarrySeekingResult : IExtensible
    {
        private bool _bResult;
        private IExtension extensionObject;
        public S_C_MarrySeekingResult()
        {
        }

        /// <summary>
        /// With DataFormat.Default a bool is a one-byte varint, 0 or 1; IsRequired makes false
        /// still be written instead of skipped as the default.
        /// </summary>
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
