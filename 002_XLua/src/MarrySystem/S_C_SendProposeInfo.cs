/*
 * Protobuf-net message contract wrapping one ProposeInfo, encoded as a nested length-delimited
 * message under tag 1 using ProposeInfo's own contract.
 */
using ProtoBuf;
using System;

namespace MarrySystem
{
    [Serializable, ProtoContract(Name="S_C_SendProposeInfo")]
    public class S_C_SendProposeInfo : IExtensible
    {
        private ProposeInfo _RecInfo;
        private IExtension extensionObject;
        public S_C_SendProposeInfo()
        {
        }

        /// <summary>
        /// Only the tag number and the ProposeInfo contract determine the bytes; renaming the
        /// property does not change the encoding, since the member Name is set explicitly.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="RecInfo", DataFormat=DataFormat.Default)]
        public ProposeInfo RecInfo
        {
            get
            {
                return this._RecInfo;
            }
            set
            {
                this._RecInfo = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
