/*
 * Two-field protobuf-net message pairing mondefId with tp, both required ints encoded as varints
 * under tags 1 and 2, plus storage for unknown fields.
 */
namespace Country
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="c_s_country_war_convey"), XLua.Hotfix]
    public class c_s_country_war_convey : ProtoBuf.IExtensible
    {
        private int _mondefId;
        private int _tp;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="mondefId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int mondefId
        {
            get => 
                this._mondefId;
            set => 
                this._mondefId = value;
        }

        /// <summary>
        /// IsRequired makes tp go on the wire even at 0, so the receiver sees an explicit zero
        /// rather than an absent field.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="tp", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int tp
        {
            get => 
                this._tp;
            set => 
                this._tp = value;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
