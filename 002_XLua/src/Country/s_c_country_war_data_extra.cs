/*
 * Protobuf-net message bundling a remaining time, four cid values, the fly and add-hp counters, an
 * office value and a list of CellInfo entries. Nine scalars are required and are written even when
 * zero, while the list under tag 9 is optional and repeated. Scalars go through get/set
 * properties, but the list is exposed read-only and the serializer fills it in place. Tag numbers
 * run 1 to 10, with office after the list, so the tags and not the declaration order fix each
 * field's identity on the wire.
 */
namespace Country
{
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoBuf.ProtoContract(Name="s_c_country_war_data_extra"), XLua.Hotfix]
    public class s_c_country_war_data_extra : ProtoBuf.IExtensible
    {
        private int _remainTime;
        private int _atkCid;
        private int _atkAllyCid;
        private int _defCid;
        private int _defAllyCid;
        private int _remainFreeFlyNum;
        private int _usePayFlyNum;
        private int _remainAddHpNum;
        /// <summary>
        /// Created once with the object and never replaced, so cellList is never null.
        /// Deserializing adds to this same list, so reading into a reused instance appends after
        /// the entries already there.
        /// </summary>
        private readonly List<CellInfo> _cellList = new List<CellInfo>();
        private int _office;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="remainTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int remainTime
        {
            get => 
                this._remainTime;
            set => 
                this._remainTime = value;
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="atkCid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int atkCid
        {
            get => 
                this._atkCid;
            set => 
                this._atkCid = value;
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="atkAllyCid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int atkAllyCid
        {
            get => 
                this._atkAllyCid;
            set => 
                this._atkAllyCid = value;
        }

        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="defCid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int defCid
        {
            get => 
                this._defCid;
            set => 
                this._defCid = value;
        }

        [ProtoBuf.ProtoMember(5, IsRequired=true, Name="defAllyCid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int defAllyCid
        {
            get => 
                this._defAllyCid;
            set => 
                this._defAllyCid = value;
        }

        [ProtoBuf.ProtoMember(6, IsRequired=true, Name="remainFreeFlyNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int remainFreeFlyNum
        {
            get => 
                this._remainFreeFlyNum;
            set => 
                this._remainFreeFlyNum = value;
        }

        [ProtoBuf.ProtoMember(7, IsRequired=true, Name="usePayFlyNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int usePayFlyNum
        {
            get => 
                this._usePayFlyNum;
            set => 
                this._usePayFlyNum = value;
        }

        [ProtoBuf.ProtoMember(8, IsRequired=true, Name="remainAddHpNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int remainAddHpNum
        {
            get => 
                this._remainAddHpNum;
            set => 
                this._remainAddHpNum = value;
        }

        /// <summary>
        /// Each CellInfo is written as its own length-delimited tag-9 entry. An empty list writes
        /// nothing, and a receiver then gets an empty list rather than null.
        /// </summary>
        [ProtoBuf.ProtoMember(9, Name="cellList", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<CellInfo> cellList =>
            this._cellList;

        /// <summary>
        /// office keeps tag 10 even though it follows the list, so a new field needs the next
        /// unused number, 11.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired=true, Name="office", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int office
        {
            get => 
                this._office;
            set => 
                this._office = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
