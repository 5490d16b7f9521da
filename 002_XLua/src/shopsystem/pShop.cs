/*
 * Protobuf-net message contracts for a shop system: item and shop records with optional counters,
 * a request/reply pair for remaining purchase counts, an item node with a state, and a base-data
 * request keyed by shop type. Optional fields keep a nullable backing field behind a plain int
 * property, with a Specified property and ShouldSerialize/Reset methods, so an unset value is left
 * out of the encoded message. Required fields are auto-properties and are always written. Each
 * class also holds an extension object where protobuf-net keeps fields it does not recognise.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace shopsystem
{
    [Serializable, ProtoContract(Name = @"itemInfo")]
    public class itemInfo : IExtensible
    {
        /// <summary>
        /// Null means never assigned. The getter turns null into 0, so a stored 0 and an absent
        /// field read the same; check itemkeySpecified to tell them apart.
        /// </summary>
        private int? _itemkey;
        
        /// <summary>
        /// The tag number, not the property name, identifies the field in the encoded message, so
        /// changing 1 breaks compatibility with existing peers. TwosComplement is plain varint
        /// encoding, so a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = DataFormat.TwosComplement)]
        public int itemkey
        {
            get { return this._itemkey ?? default(int); }
            set { this._itemkey = value; }
        }
        /// <summary>
        /// Reads true once any value has been assigned, including 0. The setter acts only when the
        /// requested state differs from the current one. For example, with _itemkey null, setting
        /// true stores the getter's 0; with _itemkey 5, setting true leaves 5 unchanged; setting
        /// false clears it back to null.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool itemkeySpecified
        {
            get { return this._itemkey != null; }
            set
            {
                if (value == (this._itemkey == null))
                    this._itemkey = value ? this.itemkey : (int?) null;
            }
        }
        /// <summary>
        /// These two methods are found by name, which is why they can be private. ShouldSerialize*
        /// makes protobuf-net skip the field when it is unset, and Reset* clears it through the
        /// Specified setter. Renaming either method or the property stops this.
        /// </summary>
        private bool ShouldSerializeitemkey() => this.itemkeySpecified;
        private void Resetitemkey() => this.itemkeySpecified = false;

        private int? _countleft;
        
        /// <summary>
        /// Tag 2 of itemInfo, also optional, so a countleft of 0 is only sent if it was explicitly
        /// assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"countleft", DataFormat = DataFormat.TwosComplement)]
        public int countleft
        {
            get { return this._countleft ?? default(int); }
            set { this._countleft = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool countleftSpecified
        {
            get { return this._countleft != null; }
            set
            {
                if (value == (this._countleft == null))
                    this._countleft = value ? this.countleft : (int?) null;
            }
        }
        private bool ShouldSerializecountleft() => this.countleftSpecified;
        private void Resetcountleft() => this.countleftSpecified = false;

        private int? _countright;
        
        /// <summary>
        /// Tag 3 of itemInfo. It follows the same null-backed pattern as countleft and is reset
        /// independently of it.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"countright", DataFormat = DataFormat.TwosComplement)]
        public int countright
        {
            get { return this._countright ?? default(int); }
            set { this._countright = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool countrightSpecified
        {
            get { return this._countright != null; }
            set
            {
                if (value == (this._countright == null))
                    this._countright = value ? this.countright : (int?) null;
            }
        }
        private bool ShouldSerializecountright() => this.countrightSpecified;
        private void Resetcountright() => this.countrightSpecified = false;

        /// <summary>
        /// Starts as null. The library passes this field by ref and creates it only when
        /// createIfMissing is true, then keeps unknown fields read from the wire here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same three-field layout and optional pattern as itemInfo, except tag 1 carries shopid
    /// instead of itemkey.
    /// </summary>
    [Serializable, ProtoContract(Name = @"shopInfo")]
    public class shopInfo : IExtensible
    {
        private int? _shopid;
        
        [ProtoMember(1, IsRequired = false, Name = @"shopid", DataFormat = DataFormat.TwosComplement)]
        public int shopid
        {
            get { return this._shopid ?? default(int); }
            set { this._shopid = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool shopidSpecified
        {
            // True after any assignment to shopid, including 0; the ShouldSerializeshopid method
            // below relies on this to decide whether tag 1 is written.
            get { return this._shopid != null; }
            set
            {
                if (value == (this._shopid == null))
                    this._shopid = value ? this.shopid : (int?) null;
            }
        }
        private bool ShouldSerializeshopid() => this.shopidSpecified;
        private void Resetshopid() => this.shopidSpecified = false;

        private int? _countleft;
        
        [ProtoMember(2, IsRequired = false, Name = @"countleft", DataFormat = DataFormat.TwosComplement)]
        public int countleft
        {
            get { return this._countleft ?? default(int); }
            set { this._countleft = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool countleftSpecified
        {
            get { return this._countleft != null; }
            set
            {
                if (value == (this._countleft == null))
                    this._countleft = value ? this.countleft : (int?) null;
            }
        }
        private bool ShouldSerializecountleft() => this.countleftSpecified;
        private void Resetcountleft() => this.countleftSpecified = false;

        private int? _countright;
        
        [ProtoMember(3, IsRequired = false, Name = @"countright", DataFormat = DataFormat.TwosComplement)]
        public int countright
        {
            get { return this._countright ?? default(int); }
            set { this._countright = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool countrightSpecified
        {
            get { return this._countright != null; }
            set
            {
                if (value == (this._countright == null))
                    this._countright = value ? this.countright : (int?) null;
            }
        }
        private bool ShouldSerializecountright() => this.countrightSpecified;
        private void Resetcountright() => this.countrightSpecified = false;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Both fields are required auto-properties with no Specified flag, so they are always
    /// serialized, and an unset value goes out as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C_S_GoodsRemainBuyTimes")]
    public class C_S_GoodsRemainBuyTimes : IExtensible
    {
        
        [ProtoMember(1, IsRequired = true, Name = @"shopid", DataFormat = DataFormat.TwosComplement)]
        public int shopid { get; set; }
        
        [ProtoMember(2, IsRequired = true, Name = @"itemid", DataFormat = DataFormat.TwosComplement)]
        public int itemid { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tag order differs from the request: itemid is tag 1 and shopid is tag 3 here, while the
    /// request uses shopid as tag 1. Match fields by tag, not by position.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_GoodsRemainBuyTimes")]
    public class S_C_GoodsRemainBuyTimes : IExtensible
    {
        
        [ProtoMember(1, IsRequired = true, Name = @"itemid", DataFormat = DataFormat.TwosComplement)]
        public int itemid { get; set; }
        
        /// <summary>
        /// Required, so a reply always carries this count, even when it is 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"nRemainBuyTimes", DataFormat = DataFormat.TwosComplement)]
        public int nRemainBuyTimes { get; set; }
        
        [ProtoMember(3, IsRequired = true, Name = @"shopid", DataFormat = DataFormat.TwosComplement)]
        public int shopid { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mixes two required fields with one optional field, so only extState can be absent from an
    /// encoded node.
    /// </summary>
    [Serializable, ProtoContract(Name = @"pShopItemNode")]
    public class pShopItemNode : IExtensible
    {
        /// <summary>
        /// Backing store for the optional extState only; itemIndex and state are auto-properties
        /// and are always written.
        /// </summary>
        private int? _extState;
        
        [ProtoMember(1, IsRequired = true, Name = @"itemIndex", DataFormat = DataFormat.TwosComplement)]
        public int itemIndex { get; set; }
        
        [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state { get; set; }

        /// <summary>
        /// Tag 3 is omitted when extState was never assigned. Reading it then yields 0, the same as
        /// an explicit 0 that would be sent.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"extState", DataFormat = DataFormat.TwosComplement)]
        public int extState
        {
            get { return this._extState ?? default(int); }
            set { this._extState = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool extStateSpecified
        {
            // Uses the same rule as the other Specified properties: setting true on an unset field
            // stores 0, and setting false drops the value.
            get { return this._extState != null; }
            set
            {
                if (value == (this._extState == null))
                    this._extState = value ? this.extState : (int?) null;
            }
        }
        private bool ShouldSerializeextState() => this.extStateSpecified;
        private void ResetextState() => this.extStateSpecified = false;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// The single required shopType field is always sent, so a request built without setting it
    /// carries 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"c_s_pShop_get_base_data")]
    public class c_s_pShop_get_base_data : IExtensible
    {
        
        [ProtoMember(1, IsRequired = true, Name = @"shopType", DataFormat = DataFormat.TwosComplement)]
        public int shopType { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
