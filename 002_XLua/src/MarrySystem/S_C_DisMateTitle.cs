/*
 * Protobuf-net message contract pairing a required integer id (tag 1, plain varint) with a
 * required name string (tag 2, length-prefixed UTF-8).
 */
using ProtoBuf;
using System;

namespace MarrySystem
{
    [Serializable, ProtoContract(Name="S_C_DisMateTitle")]
    public class S_C_DisMateTitle : IExtensible
    {
        private int _nID;
        /// <summary>
        /// Starts null on a new instance; deserialization assigns it through the setter when tag 2
        /// is read.
        /// </summary>
        private string _strMateName;
        private IExtension extensionObject;
        public S_C_DisMateTitle()
        {
        }

        /// <summary>
        /// Tag numbers, not property order or names, identify fields on the wire, so tags 1 and 2
        /// must not be swapped or reused.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nID", DataFormat=DataFormat.TwosComplement)]
        public int nID
        {
            get
            {
                return this._nID;
            }
            set
            {
                this._nID = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="strMateName", DataFormat=DataFormat.Default)]
        public string strMateName
        {
            get
            {
                return this._strMateName;
            }
            set
            {
                this._strMateName = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
