/*
 * Wraps a single int result as a protobuf message, always written under tag 1 as a plain varint,
 * so 0 becomes 08 00.
 */
namespace RaisePigs
{
    using System;
    using ProtoBuf;

    [ProtoContract(Name="S_C_UseCallPigItemResult")]
    [Serializable]
    public class S_C_UseCallPigItemResult : IExtensible
    {
        private int _nResult;
        private IExtension extensionObject;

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
        /// Unknown fields read from the wire are kept here and written back when the message is
        /// serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
