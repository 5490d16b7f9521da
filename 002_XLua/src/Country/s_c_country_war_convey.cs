/*
 * Protobuf-net message with two required int counts, remainFreeFlyNum and usePayFlyNum.
 * s_c_country_war_data_extra carries the same pair under tags 6 and 7, while here they take tags 1
 * and 2.
 */
namespace Country
{
    using System;

    [Serializable, ProtoBuf.ProtoContract(Name="s_c_country_war_convey"), XLua.Hotfix]
    public class s_c_country_war_convey : ProtoBuf.IExtensible
    {
        private int _remainFreeFlyNum;
        private int _usePayFlyNum;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="remainFreeFlyNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int remainFreeFlyNum
        {
            get => 
                this._remainFreeFlyNum;
            set => 
                this._remainFreeFlyNum = value;
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="usePayFlyNum", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int usePayFlyNum
        {
            get => 
                this._usePayFlyNum;
            set => 
                this._usePayFlyNum = value;
        }

        /// <summary>
        /// Lets protobuf-net keep fields with tag numbers other than 1 and 2 in extensionObject,
        /// creating the holder only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
