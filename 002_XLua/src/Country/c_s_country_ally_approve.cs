/*
 * Defines a protobuf-net message with contract name c_s_country_ally_approve that carries two
 * required integers, applyCountryId and tp. The Hotfix attribute lets XLua replace its members
 * from Lua at run time.
 */
namespace Country
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="c_s_country_ally_approve"), Hotfix]
    public class c_s_country_ally_approve : IExtensible
    {
        /// <summary>
        /// Fields the contract does not declare are stored in extensionObject, which is created on
        /// first use only when createIfMissing is true.
        /// </summary>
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

        private int _applyCountryId;
        private int _tp;
        private IExtension extensionObject;
    }
}
