/*
 * Defines protobuf-net message contracts for two request and reply exchanges, one built around
 * timed reward entries and one around priced gift bundles. Each class is a plain data holder whose
 * wire layout is fixed by the numeric tag in its ProtoMember attribute, so renaming a property
 * leaves the encoding unchanged but changing a tag breaks compatibility with the other side. The
 * panel replies nest lists of LimitTimeAwardStruct and PreferentialGift entries, which in turn
 * hold CommonSpace.ItemNode lists. Every class keeps an extension object so that fields it does
 * not know about survive a read and rewrite.
 */
using System;
using CommonSpace;
using ProtoBuf;
using System.Collections.Generic;

namespace GameActivity2
{
    /// <summary>
    /// Request carrying a single required integer at tag 1; its layout matches
    /// C_S_GetPreferentialGiftPanel, so the two can only be told apart by how the receiver routes
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"C_S_GetLimitTimeLoginPanel")]
    [global::System.Serializable]
    public class C_S_GetLimitTimeLoginPanel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor to create an instance before filling
        /// its fields during deserialization.
        /// </summary>
        public C_S_GetLimitTimeLoginPanel()
        {
        }

        private int _nIconId;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds 0, the default.
        /// TwosComplement means a plain varint, so a negative value such as -1 takes ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIconId
        {
            get { return _nIconId; }
            set { _nIconId = value; }
        }

        /// <summary>
        /// Filled lazily by protobuf-net with any unrecognised fields read from the stream, so they
        /// are written back out when the message is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Explicit IExtensible implementation. With createIfMissing false it can return null if no
        /// unknown data was seen; with true it allocates the store on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Entry type nested inside S_C_LimitTimeLoginPanel.itemList. Its nIndex and nState sit at tags
    /// 1 and 2, unlike S_C_GetLimitTimeLoginAwardResult, where they sit at tags 2 and 3, so the two
    /// layouts are not interchangeable.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"LimitTimeAwardStruct")]
    [global::System.Serializable]
    public class LimitTimeAwardStruct : global::ProtoBuf.IExtensible
    {
        public LimitTimeAwardStruct()
        {
        }

        private int _nIndex;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        private int _nState;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private string _sDes;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"sDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDes
        {
            get { return _sDes; }
            set { _sDes = value; }
        }

        /// <summary>
        /// The list is created once and never replaced. When deserializing, protobuf-net appends
        /// decoded ItemNode entries into it, so the property is never null, and an empty list puts
        /// no bytes on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonSpace.ItemNode> _items = new global::System.Collections.Generic.List<CommonSpace.ItemNode>();

        /// <summary>
        /// Repeated field with no IsRequired, so zero items is a valid encoding. Callers fill it
        /// with Add, since there is no setter.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonSpace.ItemNode> items { get { return _items; } }
      
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply that describes a panel: a required type code, two required strings and a repeated list
    /// of LimitTimeAwardStruct entries at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_LimitTimeLoginPanel")]
    [global::System.Serializable]
    public class S_C_LimitTimeLoginPanel : global::ProtoBuf.IExtensible
    {
        public S_C_LimitTimeLoginPanel()
        {
        }

        private int _nActType;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nActType", DataFormat = DataFormat.TwosComplement)]
        public int nActType
        {
            get { return _nActType; }
            set { _nActType = value; }
        }

        private string _bgPicId;

        /// <summary>
        /// Required strings are always written, so they should be set before serializing. A null
        /// value is not given a substitute by this class.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"bgPicId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bgPicId
        {
            get { return _bgPicId; }
            set { _bgPicId = value; }
        }

        private string _sActTimeDes;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"sActTimeDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sActTimeDes
        {
            get { return _sActTimeDes; }
            set { _sActTimeDes = value; }
        }

        /// <summary>
        /// Same append-only list pattern as LimitTimeAwardStruct.items. Reusing an instance for a
        /// second deserialization would append to the existing entries rather than replace them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LimitTimeAwardStruct> _itemList = new global::System.Collections.Generic.List<LimitTimeAwardStruct>();

        [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LimitTimeAwardStruct> itemList { get { return _itemList; } }
     
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with two required integers at tags 1 and 2. S_C_GetLimitTimeLoginAwardResult uses
    /// the same tags for the same names and adds nState at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"C_S_GetLimitTimeLoginAward")]
    [global::System.Serializable]
    public class C_S_GetLimitTimeLoginAward : global::ProtoBuf.IExtensible
    {
        public C_S_GetLimitTimeLoginAward()
        {
        }

        private int _nActType;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActType
        {
            get { return _nActType; }
            set { _nActType = value; }
        }

        private int _nIndex;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply whose first two tags line up with C_S_GetLimitTimeLoginAward, so the request's values
    /// can be copied across field for field.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_GetLimitTimeLoginAwardResult")]
    [global::System.Serializable]
    public class S_C_GetLimitTimeLoginAwardResult : global::ProtoBuf.IExtensible
    {
        public S_C_GetLimitTimeLoginAwardResult()
        {
        }

        private int _nActType;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActType
        {
            get { return _nActType; }
            set { _nActType = value; }
        }

        private int _nIndex;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        private int _nState;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Gift entry nested in S_C_SendPreferentialGiftPanel.giftList and the only type here with an
    /// optional field, tracked through a nullable backing field.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"PreferentialGift")]
    [global::System.Serializable]
    public class PreferentialGift : global::ProtoBuf.IExtensible
    {
        public PreferentialGift()
        {
        }

        private int _nPrice;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPrice
        {
            get { return _nPrice; }
            set { _nPrice = value; }
        }

        private int _nState;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private string _sGiftName;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"sGiftName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGiftName
        {
            get { return _sGiftName; }
            set { _sGiftName = value; }
        }

        /// <summary>
        /// Append-only item list, handled the same way as the other repeated ItemNode fields.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonSpace.ItemNode> _items = new global::System.Collections.Generic.List<CommonSpace.ItemNode>();

        [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommonSpace.ItemNode> items { get { return _items; } }

        /// <summary>
        /// Nullable so that "not present on the wire" can be kept apart from "present with value
        /// 0".
        /// </summary>
        private int? _nRechargeType;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"nRechargeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRechargeType
        {
            // Reads as 0 when the field is absent, so a 0 here is ambiguous; check
            // nRechargeTypeSpecified to learn whether tag 5 was actually sent.
            get { return _nRechargeType ?? default(int); }
            set { _nRechargeType = value; }
        }

        /// <summary>
        /// Hidden from XmlSerializer and property grids because it only reports presence and holds
        /// no data of its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRechargeTypeSpecified
        {
            get { return _nRechargeType != null; }
            set
            {
                // Acts only when the requested presence differs from the current one. Setting true
                // while null stores this.nRechargeType, which is 0 at that point, so the field
                // becomes present with 0. Setting false while it holds 5 makes it null. Setting
                // true while it holds 5 changes nothing.
                if (value == (_nRechargeType == null))
                    _nRechargeType = value ? this.nRechargeType : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the member name by convention and writes tag 5
        /// only when this returns true, so an unset value is left out entirely.
        /// </summary>
        private bool ShouldSerializenRechargeType() { return nRechargeTypeSpecified; }
        /// <summary>
        /// Found by the same naming convention; it clears presence so the getter falls back to 0.
        /// </summary>
        private void ResetnRechargeType() { nRechargeTypeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same single required integer at tag 1 as C_S_GetLimitTimeLoginPanel, giving an identical
    /// wire encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"C_S_GetPreferentialGiftPanel")]
    [global::System.Serializable]
    public class C_S_GetPreferentialGiftPanel : global::ProtoBuf.IExtensible
    {
        public C_S_GetPreferentialGiftPanel()
        {
        }

        private int _nIconId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIconId
        {
            get { return _nIconId; }
            set { _nIconId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply with the repeated gift list at tag 1 and a required integer at tag 2. The field order
    /// in the class does not matter; only the tags do.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_SendPreferentialGiftPanel")]
    [global::System.Serializable]
    public class S_C_SendPreferentialGiftPanel : global::ProtoBuf.IExtensible
    {
        public S_C_SendPreferentialGiftPanel()
        {
        }

        /// <summary>
        /// Append-only list of PreferentialGift. Each entry is written as a length-delimited nested
        /// message, so an entry's unset optional field does not affect its neighbours.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PreferentialGift> _giftList = new global::System.Collections.Generic.List<PreferentialGift>();

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"giftList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PreferentialGift> giftList { get { return _giftList; } }

        private int _nCountDown;

        /// <summary>
        /// Required, so it is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountDown
        {
            get { return _nCountDown; }
            set { _nCountDown = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with two required integers. nPrice shares tag 2 with nothing else in this type; its
    /// tag 1 holds nActType.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"C_S_GetPreferentialGift")]
    [global::System.Serializable]
    public class C_S_GetPreferentialGift : global::ProtoBuf.IExtensible
    {
        public C_S_GetPreferentialGift()
        {
        }

        private int _nActType;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActType
        {
            get { return _nActType; }
            set { _nActType = value; }
        }

        private int _nPrice;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPrice
        {
            get { return _nPrice; }
            set { _nPrice = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply whose nPrice and nState use tags 1 and 2, the same tags and names as the first two
    /// fields of PreferentialGift. A PreferentialGift with empty items and no nRechargeType
    /// therefore encodes the same bytes as this message, apart from unknown extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_GetPreferentialGiftResult")]
    [global::System.Serializable]
    public class S_C_GetPreferentialGiftResult : global::ProtoBuf.IExtensible
    {
        public S_C_GetPreferentialGiftResult()
        {
        }

        private int _nPrice;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPrice
        {
            get { return _nPrice; }
            set { _nPrice = value; }
        }

        private int _nState;

        /// <summary>
        /// Required, so it is written even when 0. The meaning of particular nState values is not
        /// defined in these classes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
