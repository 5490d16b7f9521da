/*
 * Defines three protobuf-net message contracts for the mystery shop. S_C_MysteryShopPanel carries
 * scalar counters plus three lists built from the item, refresh-award and goods types in
 * MysteryShopServerStu.cs. C_S_MysteryShopBuyItem carries an id, a buy count and a type, and
 * S_C_MysteryShopBuyItemSucc carries an id, a count, a type and a rareItems list. Each class only
 * stores values: the serializer fills and reads the backing fields through properties tagged with
 * fixed wire numbers, and an extension object keeps fields the class does not declare.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using XLua;

namespace GameActivity2
{
    [Serializable]
    [ProtoContract(Name = @"S_C_MysteryShopPanel")]
    public class S_C_MysteryShopPanel : IExtensible
    {
        private int _nNextFreeRefreshCountdown;

        /// <summary>
        /// Tag 1 with IsRequired means protobuf-net writes the field even when it is 0.
        /// TwosComplement is plain varint encoding, so a negative value costs ten bytes on the
        /// wire. Every scalar member in this file uses the same settings.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nNextFreeRefreshCountdown", DataFormat = DataFormat.TwosComplement)]
        public int nNextFreeRefreshCountdown
        {
            get { return _nNextFreeRefreshCountdown; }
            set { _nNextFreeRefreshCountdown = value; }
        }

        private int _nRefreshItemID;

        [ProtoMember(2, IsRequired = true, Name = @"nRefreshItemID", DataFormat = DataFormat.TwosComplement)]
        public int nRefreshItemID
        {
            get { return _nRefreshItemID; }
            set { _nRefreshItemID = value; }
        }

        private int _nRefreshCount;

        [ProtoMember(3, IsRequired = true, Name = @"nRefreshCount", DataFormat = DataFormat.TwosComplement)]
        public int nRefreshCount
        {
            get { return _nRefreshCount; }
            set { _nRefreshCount = value; }
        }

        private int _nServerRefreshCnt;

        [ProtoMember(4, IsRequired = true, Name = @"nServerRefreshCnt", DataFormat = DataFormat.TwosComplement)]
        public int nServerRefreshCnt
        {
            get { return _nServerRefreshCnt; }
            set { _nServerRefreshCnt = value; }
        }

        /// <summary>
        /// The list is created once, is readonly and has only a getter. protobuf-net adds decoded
        /// elements to this existing instance, so callers add to it or clear it rather than replace
        /// it, and a new object starts with an empty list, never null.
        /// </summary>
        private readonly List<MysteryShopServerRefreshAwardStu> _serverAwards = new List<MysteryShopServerRefreshAwardStu>();
        /// <summary>
        /// There is no IsRequired here: an empty list writes nothing for tag 5, and input without
        /// tag 5 leaves the list empty.
        /// </summary>
        [ProtoMember(5, Name = @"serverAwards", DataFormat = DataFormat.Default)]
        public List<MysteryShopServerRefreshAwardStu> serverAwards
        {
            get { return _serverAwards; }
        }

        private readonly List<MysteryShopServerItemStu> _rareItems = new List<MysteryShopServerItemStu>();
        [ProtoMember(6, Name = @"rareItems", DataFormat = DataFormat.Default)]
        public List<MysteryShopServerItemStu> rareItems
        {
            get { return _rareItems; }
        }

        private readonly List<MysteryShopServerGoodsStu> _goods = new List<MysteryShopServerGoodsStu>();
        [ProtoMember(7, Name = @"goods", DataFormat = DataFormat.Default)]
        public List<MysteryShopServerGoodsStu> goods
        {
            get { return _goods; }
        }

        private int _nCountdown;

        /// <summary>
        /// Tag 8 comes after the three list tags. Tag numbers, not declaration order, identify a
        /// field on the wire, so renumbering breaks compatibility with whichever side reads the
        /// message.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"nCountdown", DataFormat = DataFormat.TwosComplement)]
        public int nCountdown
        {
            get { return _nCountdown; }
            set { _nCountdown = value; }
        }

        /// <summary>
        /// Holds unknown fields captured during deserialization so they can be written back out. It
        /// stays null until protobuf-net asks for it with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        public S_C_MysteryShopPanel()
        {
        }

        
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject creates the store through the ref
        /// when createIfMissing is true; otherwise it returns the current value, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds three required int fields on tags 1 to 3. Because each is written even when zero, a
    /// default-constructed instance encodes all three as 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"C_S_MysteryShopBuyItem")]
    public class C_S_MysteryShopBuyItem : IExtensible
    {
        private int _nId;

        [ProtoMember(1, IsRequired = true, Name = @"nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            get { return _nId; }
            set { _nId = value; }
        }

        private int _nBuyCnt;

        [ProtoMember(2, IsRequired = true, Name = @"nBuyCnt", DataFormat = DataFormat.TwosComplement)]
        public int nBuyCnt
        {
            get { return _nBuyCnt; }
            set { _nBuyCnt = value; }
        }

        private int _nType;

        [ProtoMember(3, IsRequired = true, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }

        private IExtension extensionObject;
        public C_S_MysteryShopBuyItem()
        {
        }

        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags 1 and 3 match C_S_MysteryShopBuyItem, but tag 2 here is nCanBuyCnt rather than nBuyCnt.
    /// Tag 4 is a repeated MysteryShopServerItemStu list that works like the panel's rareItems
    /// list.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"S_C_MysteryShopBuyItemSucc")]
    public class S_C_MysteryShopBuyItemSucc : IExtensible
    {
        private int _nId;

        [ProtoMember(1, IsRequired = true, Name = @"nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            get { return _nId; }
            set { _nId = value; }
        }

        private int _nCanBuyCnt;

        [ProtoMember(2, IsRequired = true, Name = @"nCanBuyCnt", DataFormat = DataFormat.TwosComplement)]
        public int nCanBuyCnt
        {
            get { return _nCanBuyCnt; }
            set { _nCanBuyCnt = value; }
        }

        private int _nType;

        [ProtoMember(3, IsRequired = true, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }

        private readonly List<MysteryShopServerItemStu> _rareItems = new List<MysteryShopServerItemStu>();
        [ProtoMember(4, Name = @"rareItems", DataFormat = DataFormat.Default)]
        public List<MysteryShopServerItemStu> rareItems
        {
            get { return _rareItems; }
        }

        private IExtension extensionObject;
        public S_C_MysteryShopBuyItemSucc()
        {
        }

        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
