/*
 * Carries a single int as the only required field of a protobuf message, with unknown fields kept
 * in the extension object.
 */
namespace RaisePigs
{
    using System;
    using ProtoBuf;

    [ProtoContract(Name="S_C_FeedPanel")]
    [Serializable]
    public class S_C_FeedPanel : IExtensible
    {
        private int _nFeedCD;
        private IExtension extensionObject;

        /// <summary>
        /// With TwosComplement a value of 150 is written as 08 96 01, and negative values would
        /// take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nFeedCD", DataFormat=DataFormat.TwosComplement)]
        public int nFeedCD
        {
            get
            {
                return this._nFeedCD;
            }
            set
            {
                this._nFeedCD = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
