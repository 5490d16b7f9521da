/*
 * Defines a protobuf-net message with contract name c_s_country_appointment_office that holds a
 * ulong roleId and two ints, office and tp. All three are marked required, so each is written even
 * when it is zero, and XLua's Hotfix attribute allows its members to be patched from Lua.
 */
namespace Country
{
    using ProtoBuf;
    using System;
    using XLua;

    [Serializable, ProtoContract(Name="c_s_country_appointment_office"), Hotfix]
    public class c_s_country_appointment_office : IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// With TwosComplement a ulong is written as a plain varint, so small ids take few bytes
        /// and the full 64-bit range still fits.
        /// </summary>
        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="roleId")]
        public ulong roleId
        {
            get => 
                this._roleId;
            set => 
                this._roleId = value;
        }

        [ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="office")]
        public int office
        {
            get => 
                this._office;
            set => 
                this._office = value;
        }

        [ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="tp")]
        public int tp
        {
            get => 
                this._tp;
            set => 
                this._tp = value;
        }

        private ulong _roleId;
        private int _office;
        private int _tp;
        private IExtension extensionObject;
    }
}
