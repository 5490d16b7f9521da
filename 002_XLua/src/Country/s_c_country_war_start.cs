/*
 * Protobuf-net message with three required ints, atkCid, defCid and remainTime, under tags 1 to 3,
 * plus storage for unknown fields. The same three names appear in s_c_country_war_data_extra under
 * tags 2, 4 and 1.
 */
namespace Country
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="s_c_country_war_start"), XLua.Hotfix]
    public class s_c_country_war_start : ProtoBuf.IExtensible
    {
        private int _atkCid;
        private int _defCid;
        private int _remainTime;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="atkCid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int atkCid
        {
            get => 
                this._atkCid;
            set => 
                this._atkCid = value;
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="defCid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int defCid
        {
            get => 
                this._defCid;
            set => 
                this._defCid = value;
        }

        /// <summary>
        /// remainTime is a signed varint: 60 encodes in one byte and 600 in two, while a negative
        /// value takes ten.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="remainTime", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int remainTime
        {
            get => 
                this._remainTime;
            set => 
                this._remainTime = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
