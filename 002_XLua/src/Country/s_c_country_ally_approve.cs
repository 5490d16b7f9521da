/*
 * Defines a protobuf-net message with contract name s_c_country_ally_approve that repeats
 * applyCountryId at tag 1 and tp at tag 2 of c_s_country_ally_approve and adds a required optType
 * at tag 3. All three ints are varint-encoded and written even when zero.
 */
namespace Country
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="s_c_country_ally_approve"), Hotfix]
    public class s_c_country_ally_approve : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="applyCountryId")]
        public int applyCountryId
        {
            get => 
                this._applyCountryId;
            set => 
                this._applyCountryId = value;
        }

        [ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="tp")]
        public int tp
        {
            get => 
                this._tp;
            set => 
                this._tp = value;
        }

        /// <summary>
        /// The value of optType is not checked here: any int is accepted and written as a varint,
        /// and a negative value such as -1 takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="optType")]
        public int optType
        {
            get => 
                this._optType;
            set => 
                this._optType = value;
        }

        private int _applyCountryId;
        private int _tp;
        private int _optType;
        private IExtension extensionObject;
    }
}
