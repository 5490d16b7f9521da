/*
 * Defines the protobuf-net message s_c_country_base_data, a snapshot of one country. It holds
 * numeric stats, donation and courage counters, notice and guild name strings, lists of office
 * holders, ApplyNode entries and SodierInfo entries, and a CommanderInfo. The scalar and string
 * fields are required and always written, while the three lists are optional repeated fields that
 * write nothing when empty. Tags 1 to 14 fix the wire layout, so renumbering any member breaks
 * compatibility with peers that use the same contract.
 */
namespace Country
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using XLua;

    [Serializable, ProtoContract(Name="s_c_country_base_data"), Hotfix]
    public class s_c_country_base_data : IExtensible
    {
        /// <summary>
        /// All three repeated members are get-only, so their lists are created here for
        /// protobuf-net to append decoded items into. The commander field is left null.
        /// </summary>
        public s_c_country_base_data()
        {
            this._officeList = new List<OfficeRoleData>();
            this._applyList = new List<ApplyNode>();
            this._soldierList = new List<SodierInfo>();
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);

        /// <summary>
        /// Ints with TwosComplement are written as varints: a value from 0 to 127 takes one byte,
        /// 300 takes two, and any negative value takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="countryId")]
        public int countryId
        {
            get => 
                this._countryId;
            set => 
                this._countryId = value;
        }

        [ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="techLevel")]
        public int techLevel
        {
            get => 
                this._techLevel;
            set => 
                this._techLevel = value;
        }

        [ProtoMember(3, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="power")]
        public int power
        {
            get => 
                this._power;
            set => 
                this._power = value;
        }

        [ProtoMember(4, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="funds")]
        public int funds
        {
            get => 
                this._funds;
            set => 
                this._funds = value;
        }

        /// <summary>
        /// The notice at tag 5 and guildName at tag 6 use the Default format, which for strings is
        /// length-prefixed UTF-8.
        /// </summary>
        [ProtoMember(5, IsRequired=true, DataFormat=DataFormat.Default, Name="notice")]
        public string notice
        {
            get => 
                this._notice;
            set => 
                this._notice = value;
        }

        [ProtoMember(6, IsRequired=true, DataFormat=DataFormat.Default, Name="guildName")]
        public string guildName
        {
            get => 
                this._guildName;
            set => 
                this._guildName = value;
        }

        /// <summary>
        /// Uses the same OfficeRoleData element type as s_c_country_appointment_office, where the
        /// list sits at tag 2 rather than tag 7.
        /// </summary>
        [ProtoMember(7, DataFormat=DataFormat.Default, Name="officeList")]
        public List<OfficeRoleData> officeList =>
            this._officeList;

        [ProtoMember(8, DataFormat=DataFormat.Default, Name="applyList")]
        public List<ApplyNode> applyList =>
            this._applyList;

        /// <summary>
        /// Matches the soldierList of s_c_country_appointment_office in element type but sits at
        /// tag 9 instead of tag 3.
        /// </summary>
        [ProtoMember(9, DataFormat=DataFormat.Default, Name="soldierList")]
        public List<SodierInfo> soldierList =>
            this._soldierList;

        [ProtoMember(10, IsRequired=true, DataFormat=DataFormat.Default, Name="commander")]
        public CommanderInfo commander
        {
            get => 
                this._commander;
            set => 
                this._commander = value;
        }

        /// <summary>
        /// remainDonate, dailyCourage, totalDonate and totalCourage at tags 11 to 14 are stored as
        /// received, and nothing in this class derives one from another.
        /// </summary>
        [ProtoMember(11, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="remainDonate")]
        public int remainDonate
        {
            get => 
                this._remainDonate;
            set => 
                this._remainDonate = value;
        }

        [ProtoMember(12, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="dailyCourage")]
        public int dailyCourage
        {
            get => 
                this._dailyCourage;
            set => 
                this._dailyCourage = value;
        }

        [ProtoMember(13, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="totalDonate")]
        public int totalDonate
        {
            get => 
                this._totalDonate;
            set => 
                this._totalDonate = value;
        }

        [ProtoMember(14, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="totalCourage")]
        public int totalCourage
        {
            get => 
                this._totalCourage;
            set => 
                this._totalCourage = value;
        }

        private int _countryId;
        private int _techLevel;
        private int _power;
        private int _funds;
        private string _notice;
        private string _guildName;
        /// <summary>
        /// readonly keeps each list reference fixed after construction, but the contents of the
        /// list can still be added to or cleared.
        /// </summary>
        private readonly List<OfficeRoleData> _officeList;
        private readonly List<ApplyNode> _applyList;
        private readonly List<SodierInfo> _soldierList;
        private CommanderInfo _commander;
        private int _remainDonate;
        private int _dailyCourage;
        private int _totalDonate;
        private int _totalCourage;
        private IExtension extensionObject;
    }
}
