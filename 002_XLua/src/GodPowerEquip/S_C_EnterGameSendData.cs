/*
 * Defines the message the server sends on entering the game, with god power, energy, strengthen
 * levels and open systems. Seven int scalars use required tags, so each is always on the wire, and
 * two lists are filled in place by protobuf-net. Tag numbers, not field order or names, match
 * these members to the sender's data, so any change must keep them.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GodPowerEquip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_EnterGameSendData")]
    public class S_C_EnterGameSendData : global::ProtoBuf.IExtensible
    {
        private int _nGodPowerValue = default(int);
        /// <summary>
        /// A value of 0 is written rather than omitted, because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nGodPowerValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGodPowerValue
        {
            get { return _nGodPowerValue; }
            set { _nGodPowerValue = value; }
        }

        private int _nEnergy = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nEnergy
        {
            get { return _nEnergy; }
            set { _nEnergy = value; }
        }

        private int _nPartInAwardsCnt = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nPartInAwardsCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPartInAwardsCnt
        {
            get { return _nPartInAwardsCnt; }
            set { _nPartInAwardsCnt = value; }
        }

        /// <summary>
        /// The list is readonly and has only a getter, so protobuf-net adds decoded StrengthenNode
        /// items to this instance. Reading a second message into the same object appends to it
        /// rather than replacing it.
        /// </summary>
        private readonly List<StrengthenNode> _Strengthenlist = new List<StrengthenNode>();
        /// <summary>
        /// With DataFormat.Default each StrengthenNode goes out as a nested message with a length
        /// prefix, under tag 4.
        /// </summary>
        [ProtoMember(4, Name = @"Strengthenlist", DataFormat = DataFormat.Default)]
        public List<StrengthenNode> Strengthenlist
        {
            get { return _Strengthenlist; }
        }

        /// <summary>
        /// With no IsPacked set, each int in this repeated field is written under its own tag 5
        /// key.
        /// </summary>
        private readonly List<int> _nOpenSystem = new List<int>();
        [ProtoMember(5, Name = @"nOpenSystem", DataFormat = DataFormat.TwosComplement)]
        public List<int> nOpenSystem
        {
            get { return _nOpenSystem; }
        }

        private int _nRemainBuyEnergyCnt = default(int);

        /// <summary>
        /// Tag 6 sits after the two list tags, so numbering does not follow the field groups.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"nRemainBuyEnergyCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainBuyEnergyCnt
        {
            get { return _nRemainBuyEnergyCnt; }
            set { _nRemainBuyEnergyCnt = value; }
        }

        private int _nBuyEnergyPrice = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"nBuyEnergyPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBuyEnergyPrice
        {
            get { return _nBuyEnergyPrice; }
            set { _nBuyEnergyPrice = value; }
        }

        private int _nGodPowerLevel = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"nGodPowerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGodPowerLevel
        {
            get { return _nGodPowerLevel; }
            set { _nGodPowerLevel = value; }
        }

        private int _nEnergyMax = default(int);
        /// <summary>
        /// Tag 9 is the highest in this message, and any new field needs a number not used here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"nEnergyMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nEnergyMax
        {
            get { return _nEnergyMax; }
            set { _nEnergyMax = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Fields with tags this class does not declare end up in extensionObject and are not
        /// dropped.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
