/*
 * Defines protobuf-net contracts for red-packet messages: a per-player record, and three
 * containers (main info, sub info, rank info) that each embed a list of those player records. The
 * numbers in the ProtoMember attributes are the wire tags, so changing or reusing one breaks
 * compatibility with peers that already use this layout. Required scalar fields are written even
 * when they hold their default value. The two optional head fields in the player record use
 * nullable backing fields, so an absent value can be told apart from zero. Each type keeps an
 * extension object, so unknown fields read from the wire survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;

namespace RedPacket
{
    /// <summary>
    /// Used as the element type of the playerInfo lists in all three message classes below, so a
    /// tag change here alters the layout of each of them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sRedPacketPlayerInfo")]
    public class sRedPacketPlayerInfo : IExtensible
    {
        public sRedPacketPlayerInfo()
        {

        }
        private string _strPlayerName;

        [ProtoMember(1, IsRequired = true, Name = @"strPlayerName", DataFormat = DataFormat.Default)]
        public string strPlayerName
        {
            get { return _strPlayerName; }
            set { _strPlayerName = value; }
        }

        private int _nJob;

        [ProtoMember(2, IsRequired = true, Name = @"nJob", DataFormat = DataFormat.TwosComplement)]
        public int nJob
        {
            get { return _nJob; }
            set { _nJob = value; }
        }

        private int _nGender;

        [ProtoMember(3, IsRequired = true, Name = @"nGender", DataFormat = DataFormat.TwosComplement)]
        public int nGender
        {
            get { return _nGender; }
            set { _nGender = value; }
        }

        /// <summary>
        /// Nullable so that "not sent" stays distinct from 0. The public property hides the
        /// difference by returning 0 while this is null.
        /// </summary>
        private int? _nHeadBackgroundID;

        [ProtoMember(4, IsRequired = false, Name = @"nHeadBackgroundID", DataFormat = DataFormat.TwosComplement)]
        public int nHeadBackgroundID
        {
            get { return _nHeadBackgroundID ?? default(int); }
            set { _nHeadBackgroundID = value; }
        }
        /// <summary>
        /// Reports whether a value was received or set. Setting true on an unset field stores 0,
        /// the getter's fallback, and setting false clears the field back to null. Setting the
        /// state it already has changes nothing, so true on a stored 7 keeps 7.
        /// </summary>
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nHeadBackgroundIDSpecified
        {
            get { return _nHeadBackgroundID != null; }
            set { if (value == (_nHeadBackgroundID == null)) _nHeadBackgroundID = value ? (int?)nHeadBackgroundID : null; }
        }

        /// <summary>
        /// The serializer finds this method by its name, so tag 4 is only written while a value is
        /// set. Renaming the property breaks that pairing.
        /// </summary>
        bool ShouldSerializenHeadBackgroundID()
        {
            return nHeadBackgroundIDSpecified;
        }

        /// <summary>
        /// Clearing through the Specified property makes the field absent again rather than 0, so
        /// it is omitted on the next write.
        /// </summary>
        void ResetnHeadBackgroundID()
        {
            nHeadBackgroundIDSpecified = false;
        }

        /// <summary>
        /// Follows the same optional pattern as nHeadBackgroundID: tag 5 is left out of the output
        /// while unset and reads as 0.
        /// </summary>
        private int? _nHeadIcon;

        [ProtoMember(5, IsRequired = false, Name = @"nHeadIcon", DataFormat = DataFormat.TwosComplement)]
        public int nHeadIcon
        {
            get { return _nHeadIcon ?? default(int); }
            set { _nHeadIcon = value; }
        }
        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nHeadIconSpecified
        {
            get { return _nHeadIcon != null; }
            set { if (value == (_nHeadIcon == null)) _nHeadIcon = value ? (int?)nHeadIcon : null; }
        }

        bool ShouldSerializenHeadIcon()
        {
            return nHeadIconSpecified;
        }

        void ResetnHeadIcon()
        {
            nHeadIconSpecified = false;
        }

        /// <summary>
        /// Holds fields from the wire whose tags this class does not declare. It is created on
        /// demand by GetExtensionObject, so re-serializing keeps those fields.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Every scalar here is required and always emitted, so a default such as nRemainCount = 0 is
    /// still sent under tag 5.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sRedPacketMainInfo")]
    public class sRedPacketMainInfo : IExtensible
    {
        public sRedPacketMainInfo()
        {

        }
        private int _nPacketID;

        [ProtoMember(1, IsRequired = true, Name = @"nPacketID", DataFormat = DataFormat.TwosComplement)]
        public int nPacketID
        {
            get { return _nPacketID; }
            set { _nPacketID = value; }
        }

        private int _nPacketType;

        [ProtoMember(2, IsRequired = true, Name = @"nPacketType", DataFormat = DataFormat.TwosComplement)]
        public int nPacketType
        {
            get { return _nPacketType; }
            set { _nPacketType = value; }
        }

        private int _nTime;

        [ProtoMember(3, IsRequired = true, Name = @"nTime", DataFormat = DataFormat.TwosComplement)]
        public int nTime
        {
            get { return _nTime; }
            set { _nTime = value; }
        }

        private string _strContent;

        [ProtoMember(4, IsRequired = true, Name = @"strContent", DataFormat = DataFormat.Default)]
        public string strContent
        {
            get { return _strContent; }
            set { _strContent = value; }
        }

        private int _nRemainCount;

        [ProtoMember(5, IsRequired = true, Name = @"nRemainCount", DataFormat = DataFormat.TwosComplement)]
        public int nRemainCount
        {
            get { return _nRemainCount; }
            set { _nRemainCount = value; }
        }

        private bool _bGet;

        [ProtoMember(6, IsRequired = true, Name = @"bGet", DataFormat = DataFormat.Default)]
        public bool bGet
        {
            get { return _bGet; }
            set { _bGet = value; }
        }

        /// <summary>
        /// This repeated field has no setter. The list exists from construction, so it is never
        /// null, and deserialization and callers fill it in place. An empty list writes no tag 7
        /// entries.
        /// </summary>
        private readonly List<sRedPacketPlayerInfo> _playerInfo = new List<sRedPacketPlayerInfo>();

        [ProtoMember(7, Name = @"playerInfo", DataFormat = DataFormat.Default)]
        public List<sRedPacketPlayerInfo> playerInfo
        {
            get { return _playerInfo; }
        }

        /// <summary>
        /// nCfgId and nTotalMoney take tags 8 and 9 after the list at 7. The tag numbers, not the
        /// declaration order, decide the wire layout.
        /// </summary>
        private int _nCfgId;

        [ProtoMember(8, IsRequired = true, Name = @"nCfgId", DataFormat = DataFormat.TwosComplement)]
        public int nCfgId
        {
            get { return _nCfgId; }
            set { _nCfgId = value; }
        }

        private int _nTotalMoney;

        [ProtoMember(9, IsRequired = true, Name = @"nTotalMoney", DataFormat = DataFormat.TwosComplement)]
        public int nTotalMoney
        {
            get { return _nTotalMoney; }
            set { _nTotalMoney = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Pairs one amount with a player list and reuses the same player record type as the main info.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sRedPacketSubInfo")]
    public class sRedPacketSubInfo : IExtensible
    {
        public sRedPacketSubInfo()
        {

        }
        private int _nMoney;

        [ProtoMember(1, IsRequired = true, Name = @"nMoney", DataFormat = DataFormat.TwosComplement)]
        public int nMoney
        {
            get { return _nMoney; }
            set { _nMoney = value; }
        }

        /// <summary>
        /// Like the other lists, this one is created once and is only filled, never replaced, so
        /// readers never see null.
        /// </summary>
        private readonly List<sRedPacketPlayerInfo> _playerInfo = new List<sRedPacketPlayerInfo>();

        [ProtoMember(2, Name = @"playerInfo", DataFormat = DataFormat.Default)]
        public List<sRedPacketPlayerInfo> playerInfo
        {
            get { return _playerInfo; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// nType and nValue are required ints in TwosComplement format. A negative value is therefore
    /// encoded as a ten-byte varint.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sRedPacketRankInfo")]
    public class sRedPacketRankInfo : IExtensible
    {
        public sRedPacketRankInfo()
        {

        }
        private int _nType;

        [ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }

        private int _nValue;

        [ProtoMember(2, IsRequired = true, Name = @"nValue", DataFormat = DataFormat.TwosComplement)]
        public int nValue
        {
            get { return _nValue; }
            set { _nValue = value; }
        }

        private readonly List<sRedPacketPlayerInfo> _playerInfo = new List<sRedPacketPlayerInfo>();

        [ProtoMember(3, Name = @"playerInfo", DataFormat = DataFormat.Default)]
        public List<sRedPacketPlayerInfo> playerInfo
        {
            get { return _playerInfo; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
