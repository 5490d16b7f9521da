/*
 * Protobuf-net message carrying a remainAddHpNum count together with cellId, line and curHp. These
 * three also appear in CellInfo under tags 1, 2 and 7, but here they sit under tags 2, 3 and 4.
 * Tags belong to each message, so bytes written for one of the two types cannot be read as the
 * other.
 */
namespace Country
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="s_c_country_war_addHp"), XLua.Hotfix]
    public class s_c_country_war_addHp : ProtoBuf.IExtensible
    {
        private int _remainAddHpNum;
        private int _cellId;
        private int _line;
        private long _curHp;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="remainAddHpNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int remainAddHpNum
        {
            get => 
                this._remainAddHpNum;
            set => 
                this._remainAddHpNum = value;
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="cellId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int cellId
        {
            get => 
                this._cellId;
            set => 
                this._cellId = value;
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="line", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int line
        {
            get => 
                this._line;
            set => 
                this._line = value;
        }

        /// <summary>
        /// curHp is a long here, as in CellInfo, so a value past int.MaxValue, such as 3000000000,
        /// survives without truncation.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="curHp", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public long curHp
        {
            get => 
                this._curHp;
            set => 
                this._curHp = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
