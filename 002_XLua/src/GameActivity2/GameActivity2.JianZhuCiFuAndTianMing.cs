/*
 * Declares protobuf-net message contracts for GameActivity2. Each class maps its properties to
 * wire fields through the ProtoMember tag numbers, so the tags, not the property names or
 * declaration order, decide how a message is encoded and decoded. Some messages nest others:
 * S_C_JianZhuCiFuPanel holds JianZhuCiFuItemNode entries, and TianMingTurnTablePanel holds
 * TianMingTurnTableNode entries plus CommonSpace.ItemNode entries. C_S_GetJianZhuCiFuAward and
 * S_C_GetJianZhuCiFuAwardSucc each carry an nIndex on tag 1, as JianZhuCiFuItemNode does. Every
 * class implements IExtensible, so fields with undeclared tags are kept on the instance rather
 * than dropped.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;


namespace GameActivity2
{
    /// <summary>
    /// Message with a single field: nState on tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_GetRareGiftAwardsSucc")]
    public class S_C_GetRareGiftAwardsSucc : global::ProtoBuf.IExtensible
    {
        private int _nState;
        /// <summary>
        /// Holds wire fields whose tags this class does not declare. It stays null until the
        /// extensible helper is asked with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0. TwosComplement is
        /// plain varint encoding, so a negative value takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        /// <summary>
        /// The explicit interface implementation hides this from ordinary callers. The static
        /// helper creates the extension store on demand through the ref field, so instances that
        /// never see unknown fields allocate nothing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The properties are declared out of tag order (4, 5, 6 come before 1, 2, 3). The wire layout
    /// still follows tags 1 through 6, so reordering the code changes nothing, but changing a tag
    /// number breaks compatibility with the peer.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"JianZhuCiFuItemNode")]
    public class JianZhuCiFuItemNode : global::ProtoBuf.IExtensible
    {
        private int _nIndex;

        private int _nRechargeType;

        private int _nPrice;

        private int _nState;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        /// <summary>
        /// Tag 5 is a required string carried with the default encoding, which is length-prefixed
        /// UTF-8 text.
        /// </summary>
        private string _sAwardDesc;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"sAwardDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sAwardDesc
        {
            get { return _sAwardDesc; }
            set { _sAwardDesc = value; }
        }

        /// <summary>
        /// The list is created with the object and has no setter, so it is never null. protobuf-net
        /// fills it by adding elements. Deserializing into an instance that already has entries (a
        /// merge) appends to them instead of replacing them.
        /// </summary>
        private readonly List<CommonSpace.ItemNode> _itemList = new List<CommonSpace.ItemNode>();
        /// <summary>
        /// This repeated field has no IsRequired flag. An empty list writes nothing for tag 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonSpace.ItemNode> itemList
        {
            get { return _itemList; }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nRechargeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRechargeType
        {
            get { return _nRechargeType; }
            set { _nRechargeType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPrice
        {
            get { return _nPrice; }
            set { _nPrice = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Message whose tag 1 is a required countdown integer and whose tag 2 is a repeated list of
    /// JianZhuCiFuItemNode, each serialized as a nested length-prefixed message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_JianZhuCiFuPanel")]
    public class S_C_JianZhuCiFuPanel : global::ProtoBuf.IExtensible
    {
        private int _nCountDown;
        /// <summary>
        /// Each element is encoded as its own sub-message under tag 2. The order of the elements in
        /// the list is the order they are written and read.
        /// </summary>
        private readonly List<GameActivity2.JianZhuCiFuItemNode> _list = new List<GameActivity2.JianZhuCiFuItemNode>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountDown
        {
            get { return _nCountDown; }
            set { _nCountDown = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameActivity2.JianZhuCiFuItemNode> list
        {
            get { return _list; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries only nIndex on tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"C_S_GetJianZhuCiFuAward")]
    public class C_S_GetJianZhuCiFuAward : global::ProtoBuf.IExtensible
    {
        private int _nIndex;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries nIndex on tag 1 and nState on tag 2, both required varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_GetJianZhuCiFuAwardSucc")]
    public class S_C_GetJianZhuCiFuAwardSucc : global::ProtoBuf.IExtensible
    {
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

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Seven fields on tags 1 to 7, all marked required. Tag 5, sName, is the only string; the
    /// others are varint integers. Because they are required, protobuf-net writes every one of them
    /// even when its value is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TianMingTurnTableNode")]
    public class TianMingTurnTableNode : global::ProtoBuf.IExtensible
    {
        private int _nType;

        private int _nState;

        private int _nHaveValue;

        private int _nMaxValue;

        /// <summary>
        /// Backs sName on tag 5, which uses the default string encoding.
        /// </summary>
        private string _sName;

        private int _nAccumulative;

        private int _nRecommend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nHaveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHaveValue
        {
            get { return _nHaveValue; }
            set { _nHaveValue = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nMaxValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMaxValue
        {
            get { return _nMaxValue; }
            set { _nMaxValue = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"nAccumulative", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAccumulative
        {
            get { return _nAccumulative; }
            set { _nAccumulative = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"nRecommend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRecommend
        {
            get { return _nRecommend; }
            set { _nRecommend = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Four required scalars on tags 1 to 4, followed by two repeated lists: itemList on tag 5 and
    /// getTianMingList on tag 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TianMingTurnTablePanel")]
    public class TianMingTurnTablePanel : global::ProtoBuf.IExtensible
    {
        private int _nCountDown;

        private string _sActDesc;

        private int _nSingleCost;

        private int _nHaveValue;

        /// <summary>
        /// The list fields are declared in the opposite order to their tags. getTianMingList is tag
        /// 6 and itemList is tag 5, and the tags decide wire placement.
        /// </summary>
        private readonly System.Collections.Generic.List<GameActivity2.TianMingTurnTableNode> _getTianMingList = new System.Collections.Generic.List<GameActivity2.TianMingTurnTableNode>();


        /// <summary>
        /// Like every list here, this is created once and only added to during deserialization.
        /// </summary>
        private readonly System.Collections.Generic.List<CommonSpace.ItemNode> _itemList = new System.Collections.Generic.List<CommonSpace.ItemNode>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountDown
        {
            get { return _nCountDown; }
            set { _nCountDown = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sActDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sActDesc
        {
            get { return _sActDesc; }
            set { _sActDesc = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nSingleCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSingleCost
        {
            get { return _nSingleCost; }
            set { _nSingleCost = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"nHaveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHaveValue
        {
            get { return _nHaveValue; }
            set { _nHaveValue = value; }
        }

        [global::ProtoBuf.ProtoMember(5, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<CommonSpace.ItemNode> itemList
        {
            get { return _itemList; }
        }

        /// <summary>
        /// Each TianMingTurnTableNode is written as a nested message under tag 6. An empty list
        /// writes no bytes for this tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"getTianMingList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<GameActivity2.TianMingTurnTableNode> getTianMingList
        {
            get { return _getTianMingList; }
        }


        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Declares only tags 1 and 5. A peer that sends tags 2 to 4 will have those fields kept in
    /// extensionObject rather than mapped to a property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_ClickTreasure")]
    public class S_C_ClickTreasure : global::ProtoBuf.IExtensible
    {
        private int _nHaveValue;

        private readonly System.Collections.Generic.List<CommonSpace.ItemNode> _itemList = new System.Collections.Generic.List<CommonSpace.ItemNode>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nHaveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHaveValue
        {
            get { return _nHaveValue; }
            set { _nHaveValue = value; }
        }

        /// <summary>
        /// Uses tag 5, not 2, so a peer schema must give itemList field number 5 to match.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<CommonSpace.ItemNode> itemList
        {
            get { return _itemList; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
namespace GameActivity2
{

    /// <summary>
    /// Pairs an item id on tag 1 with a count on tag 2, both required varints. It sits in a second
    /// GameActivity2 namespace block in the same file but belongs to the same namespace as the
    /// classes above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ConsumeNode")]
    public class ConsumeNode : global::ProtoBuf.IExtensible
    {
        private int _nItemId;

        private int _nNum;

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return _nItemId; }
            set { _nItemId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNum
        {
            get { return _nNum; }
            set { _nNum = value; }
        }

        /// <summary>
        /// Same lazy extension-store pattern as the other contracts. Any fields other than tags 1
        /// and 2 are kept here so they survive a read followed by a write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
