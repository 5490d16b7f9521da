/*
 * One entry of ResHousePetData.list: id at tag 1, level at tag 2 and star at tag 3, all required
 * ints. All three are written on every serialization, even when 0. Tags rather than declaration
 * order decide the wire layout, so reordering the properties changes nothing.
 */
namespace HousePet
{
    using ProtoBuf;
    using System;

    [Serializable, ProtoContract(Name="housePetNode")]
    public class housePetNode : IExtensible
    {
        private int _nId;
        private int _nLevel;
        private int _nStar;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nId", DataFormat=DataFormat.TwosComplement)]
        public int nId
        {
            get
            {
                return this._nId;
            }
            set
            {
                this._nId = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="nStar", DataFormat=DataFormat.TwosComplement)]
        public int nStar
        {
            get
            {
                return this._nStar;
            }
            set
            {
                this._nStar = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="nLevel", DataFormat=DataFormat.TwosComplement)]
        public int nLevel
        {
            get
            {
                return this._nLevel;
            }
            set
            {
                this._nLevel = value;
            }
        }

        /// <summary>
        /// Gives protobuf-net a place for fields with unknown tags, created only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
