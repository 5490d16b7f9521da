/*
 * Carries a column id and its level as two required int fields of a protobuf message. Unknown
 * fields from the wire are kept in the extension object so they survive re-serialization.
 */
namespace RaiseDragons
{
    using System;
    using ProtoBuf;

    [ProtoContract(Name="CultureColumnInfo")]
    [Serializable]
    public class CultureColumnInfo : IExtensible
    {
        private int _nColumnId;
        private int _nColumnLevel;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nColumnId", DataFormat=DataFormat.TwosComplement)]
        public int nColumnId
        {
            get
            {
                return this._nColumnId;
            }
            set
            {
                this._nColumnId = value;
            }
        }

        /// <summary>
        /// IsRequired makes the serializer write this field even when it is zero, so a level of 0
        /// still appears as the two bytes 10 00.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nColumnLevel", DataFormat=DataFormat.TwosComplement)]
        public int nColumnLevel
        {
            get
            {
                return this._nColumnLevel;
            }
            set
            {
                this._nColumnLevel = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
