/*
 * Defines two protobuf-net messages: GoodsPutawayNumInfo pairs a required iType with a required
 * iNume, and SCMsg_Goods_Putaway_Num carries any number of these pairs as a repeated field at tag
 * 1. Both keep an extension store, so unrecognised fields are preserved when the message is
 * written back out.
 */
namespace ConsignmentAuction
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="GoodsPutawayNumInfo"), Serializable]
    public class GoodsPutawayNumInfo : IExtensible
    {
        private int _iType;
        private int _iNume;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="iType", DataFormat=DataFormat.TwosComplement)]
        public int iType
        {
            get
            {
                return this._iType;
            }
            set
            {
                this._iType = value;
            }
        }

        /// <summary>
        /// TwosComplement encodes the value as a plain varint, so a negative value takes ten bytes
        /// on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="iNume", DataFormat=DataFormat.TwosComplement)]
        public int iNume
        {
            get
            {
                return this._iNume;
            }
            set
            {
                this._iNume = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="SCMsg_Goods_Putaway_Num")]
    public class SCMsg_Goods_Putaway_Num : IExtensible
    {
        private readonly List<GoodsPutawayNumInfo> _putawayInfo;
        private IExtension extensionObject;

        /// <summary>
        /// The constructor creates the list because the property is get-only; entries from the wire
        /// are appended, and an empty list writes no tag 1 data.
        /// </summary>
        public SCMsg_Goods_Putaway_Num()
        {
            this._putawayInfo = new List<GoodsPutawayNumInfo>();
        }

        [ProtoMember(1, Name="putawayInfo", DataFormat=DataFormat.Default)]
        public List<GoodsPutawayNumInfo> putawayInfo
        {
            get
            {
                return this._putawayInfo;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
