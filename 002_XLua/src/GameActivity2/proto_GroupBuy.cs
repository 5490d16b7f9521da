/*
 * Declares protobuf-net message contracts that are serialized to and from the protobuf wire
 * format, keyed by the numeric tags in each ProtoMember attribute rather than by property names.
 * s_c_groupBuy_base_data nests a list of SingleGiftData, and each SingleGiftData nests lists of
 * GroupBuyNode and CommonAwardStu, so one deserialize call fills the whole tree. The
 * c_s_groupBuy_get_award, s_c_groupBuy_get_award and c_s_groupBuy_buy messages are flat and carry
 * only ints, reusing the field names id and nNeedNum. GuildPrivilegeNode nests up to two optional
 * GuildPrivilegeAwardStu messages. Each class keeps an extension object, so fields with unknown
 * tags survive a read and write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace GameActivity2
{
    /// <summary>
    /// Holds one required count, one required state and a repeated award list; the two ints are
    /// always written, even when they are zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroupBuyNode")]
    public class GroupBuyNode : global::ProtoBuf.IExtensible
    {
        private int _nNeedNum;
        /// <summary>
        /// TwosComplement is the plain varint encoding, so nNeedNum = 5 goes on the wire as tag
        /// byte 0x08 ((1 &lt;&lt; 3) | 0) followed by 0x05, while a negative value takes the full
        /// ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nNeedNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNeedNum
        {
            get { return _nNeedNum; }
            set { _nNeedNum = value; }
        }
        private int _awardState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"awardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awardState
        {
            get { return _awardState; }
            set { _awardState = value; }
        }
        /// <summary>
        /// The list is created once and exposed without a setter, so protobuf-net fills it by
        /// adding items; deserializing into an object that already holds entries appends to them
        /// instead of replacing them.
        /// </summary>
        private readonly System.Collections.Generic.List<CommonAwardStu> _groupAward = new System.Collections.Generic.List<CommonAwardStu>();
        /// <summary>
        /// Each CommonAwardStu is written as its own length-delimited field 3 (tag byte 0x1A), and
        /// an empty list writes nothing, so the receiver sees an empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"groupAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<CommonAwardStu> groupAward
        {
            get { return _groupAward; }
        }

        /// <summary>
        /// Unknown fields are parked here during deserialization; GetExtensionObject creates the
        /// store lazily and only when createIfMissing is true, so messages without unknown fields
        /// never allocate it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The declaration order is not the wire order: protobuf-net writes members by ascending tag,
    /// so buyAwardState (2) and buyMemberNum (3), declared last, are emitted right after id (1).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleGiftData")]
    public class SingleGiftData : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private readonly System.Collections.Generic.List<CommonAwardStu> _giftAwards = new System.Collections.Generic.List<CommonAwardStu>();
        /// <summary>
        /// Tags 4 and 5 both hold nested messages, each element becoming its own length-delimited
        /// record with its own tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"giftAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<CommonAwardStu> giftAwards
        {
            get { return _giftAwards; }
        }

        private readonly System.Collections.Generic.List<GroupBuyNode> _groupBuyList = new System.Collections.Generic.List<GroupBuyNode>();
        [global::ProtoBuf.ProtoMember(5, Name=@"groupBuyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GroupBuyNode> groupBuyList
        {
            get { return _groupBuyList; }
        }

        /// <summary>
        /// Starts as null; because it is marked required, protobuf-net treats it as a field that
        /// must be present on the wire when reading.
        /// </summary>
        private string _sDesc = default(string);
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDesc
        {
            get { return _sDesc; }
            set { _sDesc = value; }
        }
        private int _nOriPrice;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nOriPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nOriPrice
        {
            get { return _nOriPrice; }
            set { _nOriPrice = value; }
        }
        private int _nCurPrice;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"nCurPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurPrice
        {
            get { return _nCurPrice; }
            set { _nCurPrice = value; }
        }
        private int _nCostItemID;
        /// <summary>
        /// Tag 9 with varint wire type encodes as the single byte 0x48 ((9 &lt;&lt; 3) | 0); tags
        /// up to 15 fit in one tag byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"nCostItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCostItemID
        {
            get { return _nCostItemID; }
            set { _nCostItemID = value; }
        }
        private int _buyAwardState;
        /// <summary>
        /// Declared after tag 9 but numbered 2, so renumbering or reusing this tag would shift how
        /// older peers read the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buyAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyAwardState
        {
            get { return _buyAwardState; }
            set { _buyAwardState = value; }
        }
        private int _buyMemberNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"buyMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyMemberNum
        {
            get { return _buyMemberNum; }
            set { _buyMemberNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Top-level container: one required int plus the repeated SingleGiftData list, which may be
    /// empty and then is absent from the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_groupBuy_base_data")]
    public class s_c_groupBuy_base_data : global::ProtoBuf.IExtensible
    {
        private int _remainTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }
        /// <summary>
        /// Read-only list filled by appending during deserialization; order on the wire is
        /// preserved in the list.
        /// </summary>
        private readonly System.Collections.Generic.List<SingleGiftData> _giftList = new System.Collections.Generic.List<SingleGiftData>();
        [global::ProtoBuf.ProtoMember(2, Name=@"giftList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<SingleGiftData> giftList
        {
            get { return _giftList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two required ints with the same names and tags as the first two members of
    /// s_c_groupBuy_get_award, so the same id and nNeedNum values encode to identical bytes in both
    /// messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_groupBuy_get_award")]
    public class c_s_groupBuy_get_award : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _nNeedNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nNeedNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNeedNum
        {
            get { return _nNeedNum; }
            set { _nNeedNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Adds awardState at tag 3 to the two fields of c_s_groupBuy_get_award; all three are
    /// required, so a payload missing any of them fails to deserialize.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_groupBuy_get_award")]
    public class s_c_groupBuy_get_award : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _nNeedNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nNeedNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNeedNum
        {
            get { return _nNeedNum; }
            set { _nNeedNum = value; }
        }
        private int _awardState;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"awardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int awardState
        {
            get { return _awardState; }
            set { _awardState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Smallest message here: a single required id, so with id = 3 the whole payload is the two
    /// bytes 0x08 0x03.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_groupBuy_buy")]
    public class c_s_groupBuy_buy : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a repeated award list with a required state int; it is embedded twice in
    /// GuildPrivilegeNode under different tags.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildPrivilegeAwardStu")]
    public class GuildPrivilegeAwardStu : global::ProtoBuf.IExtensible
    {
        private readonly System.Collections.Generic.List<CommonAwardStu> _awardList = new System.Collections.Generic.List<CommonAwardStu>();
        [global::ProtoBuf.ProtoMember(1, Name=@"awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<CommonAwardStu> awardList
        {
            get { return _awardList; }
        }
        private int _nState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mixes required ints and strings with a repeated int list and two optional nested messages;
    /// tags run from 1 to 9 in declaration order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildPrivilegeNode")]
    public class GuildPrivilegeNode : global::ProtoBuf.IExtensible
    {
        private int _nTaskId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTaskId
        {
            get { return _nTaskId; }
            set { _nTaskId = value; }
        }
        private string _sLabelDesc = default(string);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sLabelDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sLabelDesc
        {
            get { return _sLabelDesc; }
            set { _sLabelDesc = value; }
        }
        private string _sTitlePic = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sTitlePic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sTitlePic
        {
            get { return _sTitlePic; }
            set { _sTitlePic = value; }
        }
        /// <summary>
        /// nSchedule and nNeedSchedule are independent required ints; nothing in this class keeps
        /// one below or equal to the other.
        /// </summary>
        private int _nSchedule;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nSchedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSchedule
        {
            get { return _nSchedule; }
            set { _nSchedule = value; }
        }
        private int _nNeedSchedule;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nNeedSchedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNeedSchedule
        {
            get { return _nNeedSchedule; }
            set { _nNeedSchedule = value; }
        }
        /// <summary>
        /// No IsPacked is set, so each element is written as its own field 6 varint: the list [3,
        /// 7] becomes 0x30 0x03 0x30 0x07.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _nParam = new System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"nParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> nParam
        {
            get { return _nParam; }
        }

        /// <summary>
        /// Optional with a null default: when null nothing is written for tag 7, and when tag 7 is
        /// absent on read the property stays null, so callers must null-check before reading
        /// awardList.
        /// </summary>
        private GuildPrivilegeAwardStu _guildAward = default(GuildPrivilegeAwardStu);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"guildAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GuildPrivilegeAwardStu guildAward
        {
            get { return _guildAward; }
            set { _guildAward = value; }
        }
        /// <summary>
        /// Same handling as guildAward under tag 8; the two awards are stored and sent
        /// independently, and either may be null.
        /// </summary>
        private GuildPrivilegeAwardStu _personAward = default(GuildPrivilegeAwardStu);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"personAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GuildPrivilegeAwardStu personAward
        {
            get { return _personAward; }
            set { _personAward = value; }
        }
        /// <summary>
        /// Declared after the optional messages, yet still required, so the message cannot be read
        /// without tag 9 even when both awards are absent.
        /// </summary>
        private int _nTaskType;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"nTaskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTaskType
        {
            get { return _nTaskType; }
            set { _nTaskType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
