/*
 * Declares protobuf-net message contracts for guild donations. One carries guild level, money and
 * donation counts, one carries a donation type and count, and one pairs a guild name with an
 * optional donation type. Required members are plain ints written under fixed field numbers. Each
 * optional member is backed by an int? whose null means absent, and its Specified property,
 * ShouldSerialize method and Reset method all work on that same field. Each class also keeps an
 * extension object that holds fields it does not declare.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
namespace GuildDonate
{
  /// <summary>
  /// The field numbers in the ProtoMember attributes identify members on the wire, not the property
  /// names, so renumbering breaks compatibility with data already encoded.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="Msg_S2C_GuildDonateInfo")]
  public class Msg_S2C_GuildDonateInfo : IExtensible
  {
    private int _nType;
    private int _nGuildLevel;
    private int _nGuildMoney;
    /// <summary>
    /// Null means field 4 was not received or has been cleared, and the public getter then reports
    /// 0.
    /// </summary>
    private int? _nGuildStruction;
    private int _nGoldDonationTimes;
    private int? _nDiamondDonationTimes;
    private int? _nItemDonationTimes;
    private int _nGoldDonationTotalTimes;
    /// <summary>
    /// Holds unrecognised fields read during deserialization so they can be written back out.
    /// </summary>
    private IExtension extensionObject;
    
    /// <summary>
    /// TwosComplement encodes the value as a plain varint, so a negative value takes ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="nType", DataFormat=DataFormat.TwosComplement)]
    public int nType
    {
      get { return this._nType;}
      set { this._nType = value;}
    }
    
    [ProtoMember(2, IsRequired = true, Name="nGuildLevel", DataFormat=DataFormat.TwosComplement)]
    public int nGuildLevel
    {
      get { return this._nGuildLevel;}
      set { this._nGuildLevel = value;}
    }
    
    [ProtoMember(3, IsRequired = true, Name="nGuildMoney", DataFormat=DataFormat.TwosComplement)]
    public int nGuildMoney
    {
      get { return this._nGuildMoney;}
      set { this._nGuildMoney = value;}
    }
    
    [ProtoMember(4, IsRequired = false, Name="nGuildStruction", DataFormat=DataFormat.TwosComplement)]
    public int nGuildStruction
    {
      // An absent value reads as 0, so callers must check nGuildStructionSpecified to tell it from
      // a received 0. Any assignment, including 0, marks the field present.
      get { return this._nGuildStruction ?? 0;}
      set { this._nGuildStruction = value;}
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool nGuildStructionSpecified
    {
      get { return this._nGuildStruction != null;}
      set
      {
        // The flag is true only when the request changes state: true while the field is null, or
        // false while it holds a value. Setting true on an unset field stores 0, the getter's
        // fallback.
        bool flag = value == (this._nGuildStruction == null);
        if (!flag)
          return;
        this._nGuildStruction = value ? new int?(this.nGuildStruction) : null;
      }
    }

    /// <summary>
    /// protobuf-net consults this to decide whether to write field 4, so only a present value goes
    /// on the wire.
    /// </summary>
    private bool ShouldSerializenGuildStruction()
    {
      return this.nGuildStructionSpecified;
    }

    /// <summary>
    /// Clears the field back to absent by going through the Specified setter.
    /// </summary>
    private void ResetnGuildStruction()
    {
      this.nGuildStructionSpecified = false;
    }
    
    [ProtoMember(5, IsRequired = true, Name="nGoldDonationTimes", DataFormat=DataFormat.TwosComplement)]
    public int nGoldDonationTimes
    {
      get { return this._nGoldDonationTimes;}
      set { this._nGoldDonationTimes = value;}
    }
    
    [ProtoMember(6, IsRequired = false, Name="nDiamondDonationTimes", DataFormat=DataFormat.TwosComplement)]
    public int nDiamondDonationTimes
    {
      get { return this._nDiamondDonationTimes ?? 0;}
      set { this._nDiamondDonationTimes = value;}
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nDiamondDonationTimesSpecified
    {
      get { return this._nDiamondDonationTimes != null;}
      set
      {
        bool flag = value == (this._nDiamondDonationTimes == null);
        if (!flag)
          return;
        this._nDiamondDonationTimes = value ? new int?(this.nDiamondDonationTimes) : null;
      }
    }

    private bool ShouldSerializenDiamondDonationTimes()
    {
      return this.nDiamondDonationTimesSpecified;
    }

    private void ResetnDiamondDonationTimes()
    {
      this.nDiamondDonationTimesSpecified = false;
    }
    
    [ProtoMember(7, IsRequired = false, Name="nItemDonationTimes", DataFormat=DataFormat.TwosComplement)]
    public int nItemDonationTimes
    {
      get { return this._nItemDonationTimes ?? 0;}
      set { this._nItemDonationTimes = value;}
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool nItemDonationTimesSpecified
    {
      get { return this._nItemDonationTimes != null;}
      set
      {
        bool flag = value == (this._nItemDonationTimes == null);
        if (!flag)
          return;
        this._nItemDonationTimes = value ? new int?(this.nItemDonationTimes) : null;
      }
    }

    private bool ShouldSerializenItemDonationTimes()
    {
      return this.nItemDonationTimesSpecified;
    }

    private void ResetnItemDonationTimes()
    {
      this.nItemDonationTimesSpecified = false;
    }
    
    /// <summary>
    /// Required members are written on every serialization, even when they hold 0.
    /// </summary>
    [ProtoMember(8, IsRequired = true, Name="nGoldDonationTotalTimes", DataFormat=DataFormat.TwosComplement)]
    public int nGoldDonationTotalTimes
    {
      get { return this._nGoldDonationTotalTimes;}
      set { this._nGoldDonationTotalTimes = value;}
    }
    
    /// <summary>
    /// With createIfMissing false this returns the current store, which stays null until an
    /// extension is created.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }  
  
  /// <summary>
  /// Has two required ints only, so it needs no Specified handling.
  /// </summary>
  [Serializable]
  [ProtoContract(Name="Msg_C2S_GuildDonate")]
  public class Msg_C2S_GuildDonate : IExtensible
  {
    private int _nType;
    private int _nCount;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = true, Name="nType", DataFormat=DataFormat.TwosComplement)]
    public int nType
    {
      get { return this._nType;}
      set { this._nType = value;}
    }
    
    [ProtoMember(2, IsRequired = true, Name="nCount", DataFormat=DataFormat.TwosComplement)]
    public int nCount
    {
      get { return this._nCount;}
      set { this._nCount = value;}
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  [Serializable]
  [ProtoContract(Name="Msg_cr2g_Guild_Info")]
  public class Msg_cr2g_Guild_Info : IExtensible
  {
    private int _nType;
    private string _strGuildName;
    private int? _nDonateType;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = true, Name="nType", DataFormat=DataFormat.TwosComplement)]
    public int nType
    {
      get { return this._nType;}
      set { this._nType = value;}
    }
    
    /// <summary>
    /// The Default format writes the string length-prefixed in UTF-8.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name="strGuildName", DataFormat=DataFormat.Default)]
    public string strGuildName
    {
      get { return this._strGuildName;}
      set { this._strGuildName = value;}
    }
    
    [ProtoMember(3, IsRequired = false, Name="nDonateType", DataFormat=DataFormat.TwosComplement)]
    public int nDonateType
    {
      get { return this._nDonateType ?? 0;}
      set { this._nDonateType = value;}
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool nDonateTypeSpecified
    {
      get { return this._nDonateType != null;}
      set
      {
        // Same rule as the other Specified setters. For example, after nDonateType = 5, setting
        // nDonateTypeSpecified to true changes nothing. Setting it to false resets the field to
        // null, and the getter then returns 0.
        bool flag = value == (this._nDonateType == null);
        if (!flag)
          return;
        this._nDonateType = value ? new int?(this.nDonateType) : null;
      }
    }

    private bool ShouldSerializenDonateType()
    {
      return this.nDonateTypeSpecified;
    }

    private void ResetnDonateType()
    {
      this.nDonateTypeSpecified = false;
    }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
