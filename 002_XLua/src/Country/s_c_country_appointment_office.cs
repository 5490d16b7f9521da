/*
 * Defines a protobuf-net message with contract name s_c_country_appointment_office that holds an
 * office number, repeated OfficeRoleData and SodierInfo entries, a required CommanderInfo and a tp
 * value. The two lists are created once in the constructor and exposed through get-only
 * properties, so deserialization adds items into those existing instances.
 */
namespace Country
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using XLua;

    [Serializable, ProtoContract(Name="s_c_country_appointment_office"), Hotfix]
    public class s_c_country_appointment_office : IExtensible
    {
        /// <summary>
        /// protobuf-net adds decoded repeated items into the list a get-only property returns, and
        /// with no setter it cannot store a new one, so both lists must exist before any read.
        /// </summary>
        public s_c_country_appointment_office()
        {
            this._officeList = new List<OfficeRoleData>();
            this._soldierList = new List<SodierInfo>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="office")]
        public int office
        {
            get => 
                this._office;
            set => 
                this._office = value;
        }

        /// <summary>
        /// This field is not required, so an empty list writes nothing, and each element is written
        /// as its own nested message under tag 2.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.Default, Name="officeList")]
        public List<OfficeRoleData> officeList =>
            this._officeList;

        [ProtoMember(3, DataFormat=DataFormat.Default, Name="soldierList")]
        public List<SodierInfo> soldierList =>
            this._soldierList;

        /// <summary>
        /// Unlike the lists, commander is not created in the constructor, so it stays null until it
        /// is assigned or read from the wire.
        /// </summary>
        [ProtoMember(4, IsRequired=true, DataFormat=DataFormat.Default, Name="commander")]
        public CommanderInfo commander
        {
            get => 
                this._commander;
            set => 
                this._commander = value;
        }

        [ProtoMember(5, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="tp")]
        public int tp
        {
            get => 
                this._tp;
            set => 
                this._tp = value;
        }

        private int _office;
        private readonly List<OfficeRoleData> _officeList;
        private readonly List<SodierInfo> _soldierList;
        private CommanderInfo _commander;
        private int _tp;
        private IExtension extensionObject;
    }
}
