/*
 * Holds one cell's record as a protobuf-net message: eight required scalar fields under tags 1 to
 * 8, each stored in a private backing field behind a plain get/set property, plus a slot for
 * unknown fields. The serializer reads and writes through the properties and matches wire fields
 * by the tag numbers in the attributes, not by name, so those numbers must stay equal to the
 * peer's schema. s_c_country_war_data_extra carries a list of these.
 */
namespace Country
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="CellInfo"), XLua.Hotfix]
    public class CellInfo : ProtoBuf.IExtensible
    {
        private int _cellId;
        private int _line;
        private int _mondefId;
        private bool _relive;
        private int _ownerType;
        private int _state;
        private long _curHp;
        private long _maxHp;
        /// <summary>
        /// Stays null until protobuf-net meets a field number this class does not declare, or a
        /// caller asks with createIfMissing true. It then holds those unknown fields so that
        /// serializing again writes them back.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="cellId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int cellId
        {
            get => 
                this._cellId;
            set => 
                this._cellId = value;
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="line", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int line
        {
            get => 
                this._line;
            set => 
                this._line = value;
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="mondefId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int mondefId
        {
            get => 
                this._mondefId;
            set => 
                this._mondefId = value;
        }

        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="relive", DataFormat=ProtoBuf.DataFormat.Default)]
        public bool relive
        {
            get => 
                this._relive;
            set => 
                this._relive = value;
        }

        [ProtoBuf.ProtoMember(5, IsRequired=true, Name="ownerType", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int ownerType
        {
            get => 
                this._ownerType;
            set => 
                this._ownerType = value;
        }

        [ProtoBuf.ProtoMember(6, IsRequired=true, Name="state", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get => 
                this._state;
            set => 
                this._state = value;
        }

        /// <summary>
        /// curHp and maxHp are 64-bit varints. With TwosComplement, 300 costs two bytes (0xAC
        /// 0x02), while any negative value costs ten.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired=true, Name="curHp", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public long curHp
        {
            get => 
                this._curHp;
            set => 
                this._curHp = value;
        }

        [ProtoBuf.ProtoMember(8, IsRequired=true, Name="maxHp", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public long maxHp
        {
            get => 
                this._maxHp;
            set => 
                this._maxHp = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
