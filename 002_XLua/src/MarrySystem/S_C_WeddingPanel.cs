/*
 * Protobuf-net message contract holding one required integer under tag 1.
 */
using ProtoBuf;
using System;

namespace MarrySystem
{
    [ProtoContract(Name="S_C_WeddingPanel"), Serializable]
    public class S_C_WeddingPanel : IExtensible
    {
        private int _bookCostReturnRemainTm;
        private IExtension extensionObject;
        public S_C_WeddingPanel()
        {
        }

        /// <summary>
        /// Encoded as a plain varint with no zigzag step, so a value of 300 takes two bytes while
        /// any negative value takes ten; IsRequired keeps zero on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="bookCostReturnRemainTm", DataFormat=DataFormat.TwosComplement)]
        public int bookCostReturnRemainTm
        {
            get
            {
                return this._bookCostReturnRemainTm;
            }
            set
            {
                this._bookCostReturnRemainTm = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
