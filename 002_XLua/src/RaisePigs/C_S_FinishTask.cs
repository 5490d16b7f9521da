/*
 * Wraps a single task id as a protobuf message, which the serializer always writes under tag 1,
 * even when it is zero.
 */
namespace RaisePigs
{
    using System;
    using ProtoBuf;

    [ProtoContract(Name="C_S_FinishTask")]
    [Serializable]
    public class C_S_FinishTask : IExtensible
    {
        private int _nTaskID;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nTaskID", DataFormat=DataFormat.TwosComplement)]
        public int nTaskID
        {
            get
            {
                return this._nTaskID;
            }
            set
            {
                this._nTaskID = value;
            }
        }

        /// <summary>
        /// Creates the extension store lazily when createIfMissing is true, so unknown fields
        /// survive a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
