/*
 * Declares protobuf-net message contracts for arena ranking, battle, history, entry-count, award
 * and red-point data, each a plain class of fields that a protobuf-net serializer reads and writes
 * by tag number. The classes share no state and call nothing of their own; their setters are plain
 * field stores. Every scalar member is marked required, and every list is a get-only repeated
 * member. Each class also implements IExtensible, so fields with tags it does not declare are kept
 * in a per-instance extension object instead of being dropped.
 */
namespace Arena
{
    /// <summary>
    /// The wire identity is the ProtoMember tag numbers, not the property names, so renumbering or
    /// reusing a tag breaks compatibility with peers using the current layout, while renaming a
    /// property does not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C_S_Arena_Notify_Fight")]
    public class Msg_C_S_Arena_Notify_Fight : global::ProtoBuf.IExtensible
    {
        public Msg_C_S_Arena_Notify_Fight() {}
        
        /// <summary>
        /// IsRequired makes protobuf-net write this string even when it holds a default value, and
        /// reading a message that lacks tag 1 fails instead of leaving the field unset; the Default
        /// format writes it as a length-prefixed UTF-8 string.
        /// </summary>
        private string _strTargetRoleID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTargetRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTargetRoleID
        {
            get { return _strTargetRoleID; }
            set { _strTargetRoleID = value; }
        }
        private int _nTargetRank;
        /// <summary>
        /// TwosComplement writes the int as a plain varint: tag 2 with varint wire type gives key
        /// byte 0x10, a rank of 5 takes one more byte, 300 takes two (0xAC 0x02), and any negative
        /// value takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nTargetRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTargetRank
        {
            get { return _nTargetRank; }
            set { _nTargetRank = value; }
        }
        private int _nFightTimes;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nFightTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFightTimes
        {
            get { return _nFightTimes; }
            set { _nFightTimes = value; }
        }
        /// <summary>
        /// Holds fields read with tags this class does not declare; it stays null until
        /// protobuf-net asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the backing store on first use only when
        /// createIfMissing is true, so a message with no unknown fields never allocates one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S_C_Arena_Answer_Rank")]
    public class Msg_S_C_Arena_Answer_Rank : global::ProtoBuf.IExtensible
    {
        public Msg_S_C_Arena_Answer_Rank() {}
        
        private int _nCurRank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCurRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurRank
        {
            get { return _nCurRank; }
            set { _nCurRank = value; }
        }
        /// <summary>
        /// The list is readonly and created with the object, so it is never null; protobuf-net
        /// fills it by adding to this instance rather than assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sArenaPlayerInfo> _rankList = new global::System.Collections.Generic.List<sArenaPlayerInfo>();
        /// <summary>
        /// Being repeated and not required, an empty list writes nothing under tag 2, and each
        /// element is written as its own nested message under that tag, so a three-entry list emits
        /// tag 2 three times.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sArenaPlayerInfo> rankList
        {
            get { return _rankList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S_C_Arena_Answer_History")]
    public class Msg_S_C_Arena_Answer_History : global::ProtoBuf.IExtensible
    {
        public Msg_S_C_Arena_Answer_History() {}
        
        /// <summary>
        /// Deserializing into an existing instance appends to whatever entries the list already
        /// holds, so reusing a message object without clearing the list keeps the old entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sArenaHisInfo> _hisList = new global::System.Collections.Generic.List<sArenaHisInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"hisList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sArenaHisInfo> hisList
        {
            get { return _hisList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C_S_Arena_Answer_Enter_Count")]
    public class Msg_C_S_Arena_Answer_Enter_Count : global::ProtoBuf.IExtensible
    {
        public Msg_C_S_Arena_Answer_Enter_Count() {}
        
        /// <summary>
        /// The only member here is a required int at tag 1, so even a value of 0 is written, giving
        /// the two bytes 0x08 0x00.
        /// </summary>
        private int _nFlag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFlag
        {
            get { return _nFlag; }
            set { _nFlag = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S_C_Arena_Answer_Enter_Count")]
    public class Msg_S_C_Arena_Answer_Enter_Count : global::ProtoBuf.IExtensible
    {
        public Msg_S_C_Arena_Answer_Enter_Count() {}
        
        /// <summary>
        /// Tags 1 to 5 are all required, so a reader rejects a payload that omits any of them, even
        /// one equal to zero.
        /// </summary>
        private int _nCurCount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCurCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCurCount
        {
            get { return _nCurCount; }
            set { _nCurCount = value; }
        }
        private int _nBuyCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBuyCount
        {
            get { return _nBuyCount; }
            set { _nBuyCount = value; }
        }
        private int _nMaxCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nMaxCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMaxCount
        {
            get { return _nMaxCount; }
            set { _nMaxCount = value; }
        }
        /// <summary>
        /// Despite the b prefix this is an int on the wire, encoded as a varint like the counts
        /// around it; sending it as a bool would still decode, since a bool is also a varint of 0
        /// or 1.
        /// </summary>
        private int _bCanGetAward;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"bCanGetAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bCanGetAward
        {
            get { return _bCanGetAward; }
            set { _bCanGetAward = value; }
        }
        /// <summary>
        /// This nFlag sits at tag 5, while the same-named member of the other Enter_Count class
        /// sits at tag 1; the tags belong to each contract separately.
        /// </summary>
        private int _nFlag;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFlag
        {
            get { return _nFlag; }
            set { _nFlag = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S_C_Arena_Update_Award_Info")]
    public class Msg_S_C_Arena_Update_Award_Info : global::ProtoBuf.IExtensible
    {
        public Msg_S_C_Arena_Update_Award_Info() {}
        
        private int _nAwardState;
        /// <summary>
        /// A required varint written ahead of the repeated awardList, so it is present even when
        /// the list is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAwardState
        {
            get { return _nAwardState; }
            set { _nAwardState = value; }
        }
        /// <summary>
        /// Readonly and never null, with entries appended on deserialize, as with the other
        /// repeated members in this file.
        /// </summary>
        private readonly global::System.Collections.Generic.List<sArenaAwardInfo> _awardList = new global::System.Collections.Generic.List<sArenaAwardInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<sArenaAwardInfo> awardList
        {
            get { return _awardList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S_C_Arena_Update_RedPoint_Info")]
    public class Msg_S_C_Arena_Update_RedPoint_Info : global::ProtoBuf.IExtensible
    {
        public Msg_S_C_Arena_Update_RedPoint_Info() {}
        
        /// <summary>
        /// Default format writes a bool as a varint of 0 or 1; both flags are required, so false is
        /// still written rather than omitted.
        /// </summary>
        private bool _bHisPoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bHisPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bHisPoint
        {
            get { return _bHisPoint; }
            set { _bHisPoint = value; }
        }
        private bool _bAwardPoint;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bAwardPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bAwardPoint
        {
            get { return _bAwardPoint; }
            set { _bAwardPoint = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S_C_Arena_Answer_Battle_Info")]
    public class Msg_S_C_Arena_Answer_Battle_Info : global::ProtoBuf.IExtensible
    {
        public Msg_S_C_Arena_Answer_Battle_Info() {}
        
        private string _strTargetName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strTargetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTargetName
        {
            get { return _strTargetName; }
            set { _strTargetName = value; }
        }
        private int _nJob;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nJob
        {
            get { return _nJob; }
            set { _nJob = value; }
        }
        private int _nGender;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGender
        {
            get { return _nGender; }
            set { _nGender = value; }
        }
        /// <summary>
        /// Uses long, so TwosComplement writes a 64-bit varint; values up to 127 fit in one byte,
        /// and larger ones grow by one byte for every seven bits.
        /// </summary>
        private long _nMaxHp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nMaxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nMaxHp
        {
            get { return _nMaxHp; }
            set { _nMaxHp = value; }
        }
        private long _nMaxMp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nMaxMp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nMaxMp
        {
            get { return _nMaxMp; }
            set { _nMaxMp = value; }
        }
        private int _nID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nID
        {
            get { return _nID; }
            set { _nID = value; }
        }
        /// <summary>
        /// Plain int varint like the other counters; a negative value here would cost ten bytes on
        /// the wire.
        /// </summary>
        private int _nRemainTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get { return _nRemainTime; }
            set { _nRemainTime = value; }
        }
        /// <summary>
        /// Another 64-bit varint under tag 8; its name stands as declared and its meaning is not
        /// given by this code.
        /// </summary>
        private long _nAllce;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"nAllce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nAllce
        {
            get { return _nAllce; }
            set { _nAllce = value; }
        }
        private int _nHeadBackground;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"nHeadBackground", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHeadBackground
        {
            get { return _nHeadBackground; }
            set { _nHeadBackground = value; }
        }
        private int _nHeadIcon;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"nHeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHeadIcon
        {
            get { return _nHeadIcon; }
            set { _nHeadIcon = value; }
        }
        /// <summary>
        /// Tag 11 is the highest in this contract, and any higher tag a reader meets is kept in the
        /// extension object below instead of causing an error.
        /// </summary>
        private int _nCountry;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"nCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountry
        {
            get { return _nCountry; }
            set { _nCountry = value; }
        }
        /// <summary>
        /// Unknown fields stored here are written back out when this instance is serialized again,
        /// so relaying a message keeps tags this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
