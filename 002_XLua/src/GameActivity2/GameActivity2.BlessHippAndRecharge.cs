/*
 * Declares protobuf-net message contracts: plain data holders with no logic, which the ProtoBuf
 * serializer converts to and from the protobuf wire format. Each property's tag number in
 * ProtoMember decides where its value sits on the wire; its name and declaration order do not, so
 * any peer decoding these messages must use the same tag for each field. Integer fields are
 * written as varints, and lists and nested item types are written as embedded messages. Every
 * class keeps an extension object, so fields it does not declare survive a decode and re-encode.
 * The classes share no state and need no call order.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace GameActivity2
{
    /// <summary>
    /// The contract Name is the message name that appears in schema output, but binary encoding
    /// carries only tag numbers. Renaming the class or this Name leaves the bytes unchanged, while
    /// renumbering any tag breaks decoding of data written before the change.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"S_C_BlessHipp_Base_Data")]
    [Serializable]
    public class S_C_BlessHipp_Base_Data : global::ProtoBuf.IExtensible
    {
        private int _nPond;
        /// <summary>
        /// IsRequired makes the serializer write this field even when it holds 0, which a
        /// default-valued optional field would skip. TwosComplement encodes it as a plain varint,
        /// so 5 takes one byte, 300 takes two, and any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nPond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPond
        {
            get { return _nPond; }
            set { _nPond = value; }
        }

        private int _nOneCost;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nOneCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nOneCost
        {
            get { return _nOneCost; }
            set { _nOneCost = value; }
        }

        private int _nTenCost;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nTenCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTenCost
        {
            get { return _nTenCost; }
            set { _nTenCost = value; }
        }

        private int _nRemainTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get { return _nRemainTime; }
            set { _nRemainTime = value; }
        }

        /// <summary>
        /// The list is created once and exposed without a setter, so it is never null. On decode
        /// the serializer adds entries into this existing instance, so merging into an already
        /// filled object appends rather than replaces. An empty list writes nothing for tag 5.
        /// </summary>
        private readonly List<CommonSpace.ItemNode> _disAwards = new List<CommonSpace.ItemNode>();
        [global::ProtoBuf.ProtoMember(5, Name = @"disAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonSpace.ItemNode> disAwards
        {
            get { return _disAwards; }
        }

        /// <summary>
        /// Repeated tag 6 holds SrvAward entries, each written as its own length-delimited embedded
        /// message, one per element in list order.
        /// </summary>
        private readonly List<SrvAward> _srvAwards = new List<SrvAward>();
        [global::ProtoBuf.ProtoMember(6, Name = @"srvAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SrvAward> srvAwards
        {
            get { return _srvAwards; }
        }

        private int _nSrvActionSum;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"nSrvActionSum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSrvActionSum
        {
            get { return _nSrvActionSum; }
            set { _nSrvActionSum = value; }
        }

        /// <summary>
        /// A contract type with DataFormat.Default is encoded as an embedded message under tag 8.
        /// The reference stays null until it is assigned or decoded.
        /// </summary>
        private CommonSpace.ItemNode _freeCostItem;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"freeCostItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CommonSpace.ItemNode freeCostItem
        {
            get { return _freeCostItem; }
            set { _freeCostItem = value; }
        }

        /// <summary>
        /// Strings are written as length-prefixed UTF-8 bytes under tag 9, so the prefix counts
        /// bytes, not characters.
        /// </summary>
        private string _strDesc;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"strDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strDesc
        {
            get { return _strDesc; }
            set { _strDesc = value; }
        }

        /// <summary>
        /// Holds wire fields whose tags this class does not declare. Data from a peer with a wider
        /// schema is therefore kept and written back out on re-encode instead of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates and stores a new extension in the field only when
        /// createIfMissing is true and none exists yet. With false and nothing stored, it returns
        /// null.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"C_S_BlessHipp_Action")]
    [Serializable]
    public class C_S_BlessHipp_Action : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is the message's only field. Because it is required, a value of 0 still encodes as
        /// two bytes: key 0x08 (tag 1 shifted left three bits, wire type 0) followed by 0x00.
        /// </summary>
        private int _nType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"S_C_BlessHipp_Action_Res")]
    [Serializable]
    public class S_C_BlessHipp_Action_Res : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing fields sit together ahead of the properties, but their order has no effect
        /// on encoding; the serializer writes members in ascending tag order.
        /// </summary>
        private int _nPond;
        private int _nSrvActionSum;
        private readonly List<SrvAward> _srvAwards = new List<SrvAward>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nPond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPond
        {
            get { return _nPond; }
            set { _nPond = value; }
        }

        /// <summary>
        /// This is tag 2 here, although the field of the same name in S_C_BlessHipp_Base_Data uses
        /// tag 7. Tags are scoped per message, so bytes for one type cannot be decoded as the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSrvActionSum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSrvActionSum
        {
            get { return _nSrvActionSum; }
            set { _nSrvActionSum = value; }
        }

        /// <summary>
        /// The element type matches srvAwards in the base-data message, but the tag is 3. A missing
        /// tag on decode simply leaves this list empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"srvAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SrvAward> srvAwards
        {
            get { return _srvAwards; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"C_S_BlessHipp_Get_Common_Award")]
    [Serializable]
    public class C_S_BlessHipp_Get_Common_Award : global::ProtoBuf.IExtensible
    {
        private int _nIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            // The index is carried as a bare int. The contract itself sets no range, so any int
            // value, including a negative one, encodes and decodes.
            get { return _nIndex; }
            set { _nIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"S_C_BlessHipp_Get_Common_Award_Res")]
    [Serializable]
    public class S_C_BlessHipp_Get_Common_Award_Res : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing fields are grouped before the properties, as in S_C_BlessHipp_Action_Res,
        /// and encoding still follows tags 1 then 2.
        /// </summary>
        private int _nIndex;
        private int _nState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Every one of its six int fields is required. A freshly constructed message still encodes all
    /// of them: each one-byte key plus a one-byte zero, 12 bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"S_C_limitBackRecharge_Info")]
    [Serializable]
    public class S_C_limitBackRecharge_Info : global::ProtoBuf.IExtensible
    {
        private int _nLeftTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLeftTime
        {
            get { return _nLeftTime; }
            set { _nLeftTime = value; }
        }

        private int _nAccuRecharge;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nAccuRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAccuRecharge
        {
            get { return _nAccuRecharge; }
            set { _nAccuRecharge = value; }
        }

        private int _nAlreadyGet;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nAlreadyGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAlreadyGet
        {
            get { return _nAlreadyGet; }
            set { _nAlreadyGet = value; }
        }

        private int _nMaxGet;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nMaxGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMaxGet
        {
            get { return _nMaxGet; }
            set { _nMaxGet = value; }
        }

        private int _nCanGet;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"nCanGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCanGet
        {
            get { return _nCanGet; }
            set { _nCanGet = value; }
        }

        /// <summary>
        /// Tag 6 is the highest here. A new field must take an unused number, 7 or above, so older
        /// decoders treat it as unknown and keep it in the extension object instead of misreading
        /// it.
        /// </summary>
        private int _nActType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActType
        {
            get { return _nActType; }
            set { _nActType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"RecordInfo")]
    [Serializable]
    public class RecordInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is a required string under tag 1, encoded as length-prefixed UTF-8. It is null
        /// until assigned or decoded.
        /// </summary>
        private string _strName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        private int _nReward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nReward
        {
            get { return _nReward; }
            set { _nReward = value; }
        }

        /// <summary>
        /// nCount sits at tag 3 here but at tag 2 in CrossRecordInfo, so the two record types are
        /// not wire-compatible even where their fields overlap.
        /// </summary>
        private int _nCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCount
        {
            get { return _nCount; }
            set { _nCount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"CrossRecordInfo")]
    [Serializable]
    public class CrossRecordInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The item identifier and count are both plain varint ints, so the whole message is at
        /// most two keys plus two varints.
        /// </summary>
        private int _nItemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemID
        {
            get { return _nItemID; }
            set { _nItemID = value; }
        }

        private int _nCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCount
        {
            get { return _nCount; }
            set { _nCount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"StepStepUpButtonInfo")]
    [Serializable]
    public class StepStepUpButtonInfo : global::ProtoBuf.IExtensible
    {
        private int _nTimes;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTimes
        {
            get { return _nTimes; }
            set { _nTimes = value; }
        }

        /// <summary>
        /// For example, with nTimes 10 and nNeedMoney 300 the message encodes as 0x08 0x0A 0x10
        /// 0xAC 0x02. The value 300 splits into its low seven bits, 0x2C, with the continuation bit
        /// set to give 0xAC, followed by the remaining 0x02, for five bytes in all.
        /// </summary>
        private int _nNeedMoney;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nNeedMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNeedMoney
        {
            get { return _nNeedMoney; }
            set { _nNeedMoney = value; }
        }

        /// <summary>
        /// As in every class here, this field is touched only through the explicit IExtensible
        /// implementation below, not through the public properties.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
