/*
 * Carries three independent ints as a protobuf message under tags 1, 2 and 3. The serializer
 * writes each one even when it is zero, and keeps unrecognised fields in the extension object.
 */
namespace RaisePigs
{
    using System;
    using ProtoBuf;

    [ProtoContract(Name="S_C_SendCopyLeftData")]
    [Serializable]
    public class S_C_SendCopyLeftData : IExtensible
    {
        private int _nRefreshTimes;
        private int _nTotalNum;
        private int _nKillNum;
        private IExtension extensionObject;

        /// <summary>
        /// All three fields use plain varints, so keys 08, 10 and 18 come before the values. With
        /// values 2, 10 and 3 the message is 08 02 10 0A 18 03.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nRefreshTimes", DataFormat=DataFormat.TwosComplement)]
        public int nRefreshTimes
        {
            get
            {
                return this._nRefreshTimes;
            }
            set
            {
                this._nRefreshTimes = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="nTotalNum", DataFormat=DataFormat.TwosComplement)]
        public int nTotalNum
        {
            get
            {
                return this._nTotalNum;
            }
            set
            {
                this._nTotalNum = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="nKillNum", DataFormat=DataFormat.TwosComplement)]
        public int nKillNum
        {
            get
            {
                return this._nKillNum;
            }
            set
            {
                this._nKillNum = value;
            }
        }

        /// <summary>
        /// Creates the extension store lazily, only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
