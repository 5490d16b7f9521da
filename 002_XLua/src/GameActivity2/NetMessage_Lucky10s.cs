/*
 * Defines the protobuf-net message contracts for a purchase activity, with no logic beyond
 * property access. LuckyCloudBuyPanel carries the full panel state: countdowns, description texts,
 * an item list, several ConsumeNode costs, purchase-record lists and an optional WinRewardData.
 * C_S_ClickBuyType sends a single int type, and S_C_ClickBuy returns that type with optional text,
 * refreshed record lists and an optional remaining count. BuyRecord is nested in the list fields
 * of both the panel and the reply. Every class implements IExtensible, so fields it does not
 * declare are kept in a per-instance extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameActivity2
{
    /// <summary>
    /// One purchase entry, a name string paired with an int count, reused in every record list
    /// below; both members are required, so protobuf-net treats them as always present.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"BuyRecord")]
    public class BuyRecord : global::ProtoBuf.IExtensible
    {
      private string _strName;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string strName
      {
        get { return _strName; }
        set { _strName = value; }
      }
      private int _nGetNum;
      /// <summary>
      /// TwosComplement writes a plain varint, so non-negative counts stay compact, but a negative
      /// value costs ten bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nGetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nGetNum
      {
        get { return _nGetNum; }
        set { _nGetNum = value; }
      }
      /// <summary>
      /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; it stores
      /// fields that arrive but match no ProtoMember here, so they can be written back out.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Result data with required round and count ints and an optional name; the panel only sends it
    /// when field 13 is set.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"WinRewardData")]
    public class WinRewardData : global::ProtoBuf.IExtensible
    {
      private int _nRound;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nRound
      {
        get { return _nRound; }
        set { _nRound = value; }
      }
      private int _nWinNum;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nWinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nWinNum
      {
        get { return _nWinNum; }
        set { _nWinNum = value; }
      }
      private string _sName;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sName
      {
        // Returns "" when the field is absent, so an unset name and an empty name read the same;
        // use sNameSpecified to tell them apart.
        get { return _sName ?? ""; }
        set { _sName = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool sNameSpecified
      {
        get { return _sName != null; }
        // Changes state only when value disagrees with the current state. With _sName null,
        // setting true stores this.sName, which is "", so an empty name is serialized. With a name
        // present, setting false clears it to null so field 3 is omitted.
        set { if (value == (_sName == null)) _sName = value ? this.sName : null; }
      }
      /// <summary>
      /// protobuf-net looks for the ShouldSerializeX and ResetX method pattern, so these private
      /// methods still decide whether field 3 is written and how it is cleared.
      /// </summary>
      private bool ShouldSerializesName() { return sNameSpecified; }
      private void ResetsName() { sNameSpecified = false; }

      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Full panel snapshot; ints and strings tagged 1 to 16 are required apart from the three lists
    /// and field 13.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"LuckyCloudBuyPanel")]
    public class LuckyCloudBuyPanel : global::ProtoBuf.IExtensible
    {
      private int _nCountDown;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nCountDown
      {
        get { return _nCountDown; }
        set { _nCountDown = value; }
      }
      private string _sActDesc1;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sActDesc1", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sActDesc1
      {
        get { return _sActDesc1; }
        set { _sActDesc1 = value; }
      }
      private string _sActDesc2;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sActDesc2", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sActDesc2
      {
        get { return _sActDesc2; }
        set { _sActDesc2 = value; }
      }
      private string _sActDesc3;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sActDesc3", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sActDesc3
      {
        get { return _sActDesc3; }
        set { _sActDesc3 = value; }
      }
      /// <summary>
      /// Getter-only and readonly, so the list can never be replaced; protobuf-net adds decoded
      /// items into this existing instance, and an empty list writes nothing for tag 5.
      /// </summary>
      private readonly List<global::CommonSpace.ItemNode> _itemList = new List<global::CommonSpace.ItemNode>();
      [global::ProtoBuf.ProtoMember(5, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<global::CommonSpace.ItemNode> itemList
      {
        get { return _itemList; }
      }
  
      /// <summary>
      /// Each ConsumeNode cost is a required nested message, serialized as a length-prefixed
      /// submessage under its own tag.
      /// </summary>
      private ConsumeNode _bigRewardCost;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"bigRewardCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ConsumeNode bigRewardCost
      {
        get { return _bigRewardCost; }
        set { _bigRewardCost = value; }
      }
      private ConsumeNode _singleCost;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"singleCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ConsumeNode singleCost
      {
        get { return _singleCost; }
        set { _singleCost = value; }
      }
      private ConsumeNode _tenCost;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"tenCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ConsumeNode tenCost
      {
        get { return _tenCost; }
        set { _tenCost = value; }
      }
      /// <summary>
      /// Same shape as allBuyList but on tag 9; the two lists are separate instances, so filling
      /// one never affects the other.
      /// </summary>
      private readonly List<BuyRecord> _myBuyList = new List<BuyRecord>();
      [global::ProtoBuf.ProtoMember(9, Name=@"myBuyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<BuyRecord> myBuyList
      {
        get { return _myBuyList; }
      }
  
      private readonly List<BuyRecord> _allBuyList = new List<BuyRecord>();
      [global::ProtoBuf.ProtoMember(10, Name=@"allBuyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<BuyRecord> allBuyList
      {
        get { return _allBuyList; }
      }
  
      private int _nCountDown2;
      [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"nCountDown2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nCountDown2
      {
        get { return _nCountDown2; }
        set { _nCountDown2 = value; }
      }
      private int _nActState;
      [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"nActState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nActState
      {
        get { return _nActState; }
        set { _nActState = value; }
      }
      /// <summary>
      /// Optional nested message; DefaultValue(null) marks null as the unset state, and a null
      /// value leaves tag 13 out.
      /// </summary>
      private WinRewardData _WinRewardNode;
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"WinRewardNode", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public WinRewardData WinRewardNode
      {
        get { return _WinRewardNode; }
        set { _WinRewardNode = value; }
      }
      /// <summary>
      /// Fourth required cost, tag 14, alongside bigRewardCost, singleCost and tenCost.
      /// </summary>
      private ConsumeNode _directBuyCost;
      [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"directBuyCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ConsumeNode directBuyCost
      {
        get { return _directBuyCost; }
        set { _directBuyCost = value; }
      }
      private int _nSurplusBuyNum;
      [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"nSurplusBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nSurplusBuyNum
      {
        get { return _nSurplusBuyNum; }
        set { _nSurplusBuyNum = value; }
      }
      private int _nGetBaoDiNum;
      [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"nGetBaoDiNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nGetBaoDiNum
      {
        get { return _nGetBaoDiNum; }
        set { _nGetBaoDiNum = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request holding only the required nType int, the same field S_C_ClickBuy echoes on tag 1.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"C_S_ClickBuyType")]
    public class C_S_ClickBuyType : global::ProtoBuf.IExtensible
    {
      private int _nType;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nType
      {
        get { return _nType; }
        set { _nType = value; }
      }
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply after a buy click: required nType, then optional text, two record lists and an
    /// optional remaining count.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"S_C_ClickBuy")]
    public class S_C_ClickBuy : global::ProtoBuf.IExtensible
    {
      private int _nType;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nType
      {
        get { return _nType; }
        set { _nType = value; }
      }
      private string _sActDesc;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sActDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sActDesc
      {
        // Like sName above, an absent field reads back as "", so sActDescSpecified is the only way
        // to see whether the reply included text.
        get { return _sActDesc ?? ""; }
        set { _sActDesc = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool sActDescSpecified
      {
        get { return _sActDesc != null; }
        // Setting true on an unset field stores "" and makes tag 2 serialize. Setting false on a
        // set field nulls it. A value already matching the state does nothing.
        set { if (value == (_sActDesc == null)) _sActDesc = value ? this.sActDesc : null; }
      }
      private bool ShouldSerializesActDesc() { return sActDescSpecified; }
      private void ResetsActDesc() { sActDescSpecified = false; }

      /// <summary>
      /// Tags 3 and 4 hold the same BuyRecord lists as panel tags 9 and 10, but under different
      /// numbers in this message.
      /// </summary>
      private readonly List<BuyRecord> _myBuyList = new List<BuyRecord>();
      [global::ProtoBuf.ProtoMember(3, Name=@"myBuyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<BuyRecord> myBuyList
      {
        get { return _myBuyList; }
      }
  
      private readonly List<BuyRecord> _allBuyList = new List<BuyRecord>();
      [global::ProtoBuf.ProtoMember(4, Name=@"allBuyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<BuyRecord> allBuyList
      {
        get { return _allBuyList; }
      }
  
      /// <summary>
      /// Nullable backing field, so "not sent" (null) stays distinct from a sent zero.
      /// </summary>
      private int? _nSurplusNum;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nSurplusNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nSurplusNum
      {
        // Absent reads as default(int), 0. For example, a reply without tag 5 and one with
        // nSurplusNum = 0 both give 0 here, and only nSurplusNumSpecified differs.
        get { return _nSurplusNum ?? default(int); }
        set { _nSurplusNum = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nSurplusNumSpecified
      {
        get { return _nSurplusNum != null; }
        // Setting true while null stores this.nSurplusNum, which is 0, so the next serialization
        // writes 0 on tag 5. Setting false while a value exists casts back to null and the field
        // is omitted.
        set { if (value == (_nSurplusNum == null)) _nSurplusNum = value ? this.nSurplusNum : (int?)null; }
      }
      /// <summary>
      /// Found by protobuf-net through the ShouldSerializeX naming pattern, so tag 5 is emitted
      /// only when the nullable field holds a value.
      /// </summary>
      private bool ShouldSerializenSurplusNum() { return nSurplusNumSpecified; }
      private void ResetnSurplusNum() { nSurplusNumSpecified = false; }

      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
