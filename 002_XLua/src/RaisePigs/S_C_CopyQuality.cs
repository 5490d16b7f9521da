/*
 * Holds one required int as a protobuf message, written under tag 1 as a plain varint even when it
 * is zero.
 */
namespace RaisePigs
{
    using System;
    using ProtoBuf;

    [ProtoContract(Name="S_C_CopyQuality")]
    [Serializable]
    public class S_C_CopyQuality : IExtensible
    {
        private int _nQuality;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nQuality", DataFormat=DataFormat.TwosComplement)]
        public int nQuality
        {
            get
            {
                return this._nQuality;
            }
            set
            {
                this._nQuality = value;
            }
        }

        /// <summary>
        /// Returns the shared extension store, creating it only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
