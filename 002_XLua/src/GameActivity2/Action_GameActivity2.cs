/*
 * Defines protobuf-net message contracts: pairs of ints, lists of reward and item entries, and
 * panels holding a countdown, a description string, counters and item lists. protobuf-net builds
 * the wire format by reflecting on the ProtoMember attributes, so the field numbers, types and
 * required flags here are the format both peers must agree on. Every message keeps an extension
 * object, so fields it does not know survive a decode and re-encode. The one optional field uses a
 * nullable backing field to tell an absent value from zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using CommonSpace;

namespace GameActivity2
{
    /// <summary>
    /// Two required varint fields. Field numbers 1 and 2 identify them on the wire, not the
    /// property names, so renumbering breaks existing peers while renaming does not.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ItemRate")]
    public class ItemRate : IExtensible
    {
        private int _nItemId;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds 0. TwosComplement
        /// encodes it as a plain varint, so a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return _nItemId; }
            set { _nItemId = value; }
        }

        private int _nRate;
        [ProtoMember(2, IsRequired = true, Name = @"nRate", DataFormat = DataFormat.TwosComplement)]
        public int nRate
        {
            get { return _nRate; }
            set { _nRate = value; }
        }

        /// <summary>
        /// Holds fields with unrecognised numbers found while decoding.
        /// Extensible.GetExtensionObject creates it only when createIfMissing is true, so it stays
        /// null for messages that carried nothing extra.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"S_C_ClickLookRate")]
    public class S_C_ClickLookRate : IExtensible
    {
        /// <summary>
        /// Getter-only and readonly, so protobuf-net adds decoded entries to this existing instance
        /// instead of assigning a new list. An empty list writes nothing, and the receiver sees
        /// zero entries rather than null.
        /// </summary>
        private readonly List<GameActivity2.ItemRate> _ItemList = new List<GameActivity2.ItemRate>();
        [ProtoMember(1, Name = @"ItemList", DataFormat = DataFormat.Default)]
        public List<GameActivity2.ItemRate> ItemList
        {
            get { return _ItemList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"S_C_ClickLookWinList")]
    public class S_C_ClickLookWinList : IExtensible
    {
        /// <summary>
        /// Each element is written as its own length-prefixed sub-message under field 1, in list
        /// order, and decoded back in the same order.
        /// </summary>
        private readonly List<WinRewardData> _WinRewardList = new List<WinRewardData>();
        [ProtoMember(1, Name = @"WinRewardList", DataFormat = DataFormat.Default)]
        public List<WinRewardData> WinRewardList
        {
            get { return _WinRewardList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mixes required scalars, two repeated lists and one optional int, so field 7 is the only
    /// scalar that may be missing from the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OpenServerWarOrderPanel")]
    public class OpenServerWarOrderPanel : IExtensible
    {
        private int _nCountDown;
        [ProtoMember(1, IsRequired = true, Name = @"nCountDown", DataFormat = DataFormat.TwosComplement)]
        public int nCountDown
        {
            get { return _nCountDown; }
            set { _nCountDown = value; }
        }

        /// <summary>
        /// Strings are written as length-prefixed UTF-8 bytes.
        /// </summary>
        private string _sActDesc;
        [ProtoMember(2, IsRequired = true, Name = @"sActDesc", DataFormat = DataFormat.Default)]
        public string sActDesc
        {
            get { return _sActDesc; }
            set { _sActDesc = value; }
        }

        /// <summary>
        /// A bool goes out as varint 0 or 1, and because it is required, false is still sent.
        /// </summary>
        private bool _bBuyRiseReward;
        [ProtoMember(3, IsRequired = true, Name = @"bBuyRiseReward", DataFormat = DataFormat.Default)]
        public bool bBuyRiseReward
        {
            get { return _bBuyRiseReward; }
            set { _bBuyRiseReward = value; }
        }

        private int _nCurActValue;
        [ProtoMember(4, IsRequired = true, Name = @"nCurActValue", DataFormat = DataFormat.TwosComplement)]
        public int nCurActValue
        {
            get { return _nCurActValue; }
            set { _nCurActValue = value; }
        }

        /// <summary>
        /// Both lists hold ItemNode and are told apart only by field numbers 5 and 6; swapping the
        /// numbers would swap their contents on decode.
        /// </summary>
        private readonly List<ItemNode> _itemList1 = new List<ItemNode>();
        [ProtoMember(5, Name = @"itemList1", DataFormat = DataFormat.Default)]
        public List<ItemNode> itemList1
        {
            get { return _itemList1; }
        }

        private readonly List<ItemNode> _itemList2 = new List<ItemNode>();
        [ProtoMember(6, Name = @"itemList2", DataFormat = DataFormat.Default)]
        public List<ItemNode> itemList2
        {
            get { return _itemList2; }
        }

        /// <summary>
        /// Nullable so that absent (null) differs from an explicit 0; the public int property hides
        /// that difference.
        /// </summary>
        private int? _nFirstOpenRiseReward;
        [ProtoMember(7, IsRequired = false, Name = @"nFirstOpenRiseReward", DataFormat = DataFormat.TwosComplement)]
        public int nFirstOpenRiseReward
        {
            // Reads as 0 when the field never arrived, so check nFirstOpenRiseRewardSpecified to
            // tell absent from a real 0.
            get { return _nFirstOpenRiseReward ?? default(int); }
            // Any assignment, even of 0, marks the field present.
            set { _nFirstOpenRiseReward = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this flag from being written as its own element, and Browsable(false)
        /// hides it from designer property grids.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool nFirstOpenRiseRewardSpecified
        {
            get { return _nFirstOpenRiseReward != null; }
            set
            {
                // Acts only when the requested state differs from the current one. For example, if
                // the field is null, setting true stores the getter's 0. If the field holds 5,
                // setting false makes it null, and setting true leaves it at 5.
                if (value == (_nFirstOpenRiseReward == null)) _nFirstOpenRiseReward = value ? nFirstOpenRiseReward : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by naming convention. Field 7 is
        /// written only when a value is present, and Reset returns it to absent.
        /// </summary>
        private bool ShouldSerializenFirstOpenRiseReward() => nFirstOpenRiseRewardSpecified;
        private void ResetnFirstOpenRiseReward() => nFirstOpenRiseRewardSpecified = false;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Unlike the required price, the item list may be empty and then takes no bytes on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_ClickRiseReward")]
    public class S_C_ClickRiseReward : IExtensible
    {
        private readonly List<CommonSpace.ItemNode> _itemList = new List<CommonSpace.ItemNode>();
        [ProtoMember(1, Name = @"itemList", DataFormat = DataFormat.Default)]
        public List<CommonSpace.ItemNode> itemList
        {
            get { return _itemList; }
        }

        private int _nPrice;
        [ProtoMember(2, IsRequired = true, Name = @"nPrice", DataFormat = DataFormat.TwosComplement)]
        public int nPrice
        {
            get { return _nPrice; }
            set { _nPrice = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// LoopRecharge2Panel and LoopCost2Panel use identical field numbers and types, so the bytes of
    /// one decode without error as the other; nothing on the wire says which was sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LoopRecharge2Panel")]
    public class LoopRecharge2Panel : IExtensible
    {
        private int _nCountDown;
        [ProtoMember(1, IsRequired = true, Name = @"nCountDown", DataFormat = DataFormat.TwosComplement)]
        public int nCountDown
        {
            get { return _nCountDown; }
            set { _nCountDown = value; }
        }

        private string _sActDesc;
        [ProtoMember(2, IsRequired = true, Name = @"sActDesc", DataFormat = DataFormat.Default)]
        public string sActDesc
        {
            get { return _sActDesc; }
            set { _sActDesc = value; }
        }

        /// <summary>
        /// The three counters are kept exactly as sent; these classes do no range checks between
        /// them or against nMaxReceiveNum.
        /// </summary>
        private int _nRemainNum;
        [ProtoMember(3, IsRequired = true, Name = @"nRemainNum", DataFormat = DataFormat.TwosComplement)]
        public int nRemainNum
        {
            get { return _nRemainNum; }
            set { _nRemainNum = value; }
        }

        private int _nMaxReceiveNum;
        [ProtoMember(4, IsRequired = true, Name = @"nMaxReceiveNum", DataFormat = DataFormat.TwosComplement)]
        public int nMaxReceiveNum
        {
            get { return _nMaxReceiveNum; }
            set { _nMaxReceiveNum = value; }
        }

        private int _nCanReceiveNum;
        [ProtoMember(5, IsRequired = true, Name = @"nCanReceiveNum", DataFormat = DataFormat.TwosComplement)]
        public int nCanReceiveNum
        {
            get { return _nCanReceiveNum; }
            set { _nCanReceiveNum = value; }
        }

        private readonly List<CommonSpace.ItemNode> _itemList = new List<CommonSpace.ItemNode>();
        [ProtoMember(6, Name = @"itemList", DataFormat = DataFormat.Default)]
        public List<CommonSpace.ItemNode> itemList
        {
            get { return _itemList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses numbers 1 and 2 for the counters that LoopRecharge2Panel sends as 3 and 5. Copy values
    /// between the two by property, not by field number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_ReceiveLoopRecharge2Reward")]
    public class S_C_ReceiveLoopRecharge2Reward : IExtensible
    {
        private int _nRemainNum;
        [ProtoMember(1, IsRequired = true, Name = @"nRemainNum", DataFormat = DataFormat.TwosComplement)]
        public int nRemainNum
        {
            get { return _nRemainNum; }
            set { _nRemainNum = value; }
        }

        private int _nCanReceiveNum;
        [ProtoMember(2, IsRequired = true, Name = @"nCanReceiveNum", DataFormat = DataFormat.TwosComplement)]
        public int nCanReceiveNum
        {
            get { return _nCanReceiveNum; }
            set { _nCanReceiveNum = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same layout as LoopRecharge2Panel, numbers 1 to 6, with the item list again the only
    /// repeated member.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LoopCost2Panel")]
    public class LoopCost2Panel : IExtensible
    {
        private int _nCountDown;
        [ProtoMember(1, IsRequired = true, Name = @"nCountDown", DataFormat = DataFormat.TwosComplement)]
        public int nCountDown
        {
            get { return _nCountDown; }
            set { _nCountDown = value; }
        }

        private string _sActDesc;
        [ProtoMember(2, IsRequired = true, Name = @"sActDesc", DataFormat = DataFormat.Default)]
        public string sActDesc
        {
            get { return _sActDesc; }
            set { _sActDesc = value; }
        }

        private int _nRemainNum;
        [ProtoMember(3, IsRequired = true, Name = @"nRemainNum", DataFormat = DataFormat.TwosComplement)]
        public int nRemainNum
        {
            get { return _nRemainNum; }
            set { _nRemainNum = value; }
        }

        private int _nMaxReceiveNum;
        [ProtoMember(4, IsRequired = true, Name = @"nMaxReceiveNum", DataFormat = DataFormat.TwosComplement)]
        public int nMaxReceiveNum
        {
            get { return _nMaxReceiveNum; }
            set { _nMaxReceiveNum = value; }
        }

        private int _nCanReceiveNum;
        [ProtoMember(5, IsRequired = true, Name = @"nCanReceiveNum", DataFormat = DataFormat.TwosComplement)]
        public int nCanReceiveNum
        {
            get { return _nCanReceiveNum; }
            set { _nCanReceiveNum = value; }
        }

        private readonly List<CommonSpace.ItemNode> _itemList = new List<CommonSpace.ItemNode>();
        [ProtoMember(6, Name = @"itemList", DataFormat = DataFormat.Default)]
        public List<CommonSpace.ItemNode> itemList
        {
            get { return _itemList; }
        }

        /// <summary>
        /// As in the other messages, unknown fields land here, so a peer built against this layout
        /// still passes newer fields through when it re-encodes.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
