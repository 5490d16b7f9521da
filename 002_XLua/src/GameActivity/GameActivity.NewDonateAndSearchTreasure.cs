/*
 * Protocol-buffer message types for a donation panel and a treasure-search feature, read and
 * written by protobuf-net through the ProtoMember tag numbers rather than the property names. The
 * classes hold data only and have no behaviour. S_C_NewDonatePanel nests rDonateDes, ScoreInfo,
 * DonateItem and rButtonRedPoint messages, and S_C_SearchTreasure_Record wraps a list of
 * SearchTreasureRecord. Every type implements IExtensible, so fields with unknown tags met while
 * reading are kept per instance and written back out on the next serialize. The XLua Hotfix
 * attribute on each class lets its members be patched from Lua at runtime.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using XLua;

namespace GameActivity
{
    [Hotfix]
[Serializable, ProtoContract(Name = @"S_C_NewDonatePanel")]
  public class S_C_NewDonatePanel : IExtensible
  {
    /// <summary>
    /// The list is getter-only and created up front, so it is never null, and protobuf-net fills it
    /// by adding decoded items to it; callers clear or add to it rather than assign a new list.
    /// </summary>
    private readonly List<rDonateDes> _listDes = new List<rDonateDes>();
    /// <summary>
    /// DataFormat.Default on a list of message types encodes each rDonateDes as its own
    /// length-delimited entry under the repeated tag 1.
    /// </summary>
    [ProtoMember(1, Name = @"listDes", DataFormat = DataFormat.Default)]
    public List<rDonateDes> listDes
    {
        get { return _listDes; }
    }

    private ScoreInfo _nScoreInfo;
    /// <summary>
    /// IsRequired = true makes protobuf-net always emit this tag, even when the value equals its
    /// type's default.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = @"nScoreInfo", DataFormat = DataFormat.Default)]
    public ScoreInfo nScoreInfo
    {
        get { return _nScoreInfo; }
        set { _nScoreInfo = value; }
    }

    private int _nMaxServerScore;
    /// <summary>
    /// TwosComplement writes a plain varint, not ZigZag: 300 becomes the two bytes 0xAC 0x02, while
    /// any negative value such as -1 takes ten bytes.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name = @"nMaxServerScore", DataFormat = DataFormat.TwosComplement)]
    public int nMaxServerScore
    {
        get { return _nMaxServerScore; }
        set { _nMaxServerScore = value; }
    }

    private int _nMaxPersonScore;
    [ProtoMember(4, IsRequired = true, Name = @"nMaxPersonScore", DataFormat = DataFormat.TwosComplement)]
    public int nMaxPersonScore
    {
        get { return _nMaxPersonScore; }
        set { _nMaxPersonScore = value; }
    }

    private readonly List<DonateItem> _listDonateItem = new List<DonateItem>();
    [ProtoMember(5, Name = @"listDonateItem", DataFormat = DataFormat.Default)]
    public List<DonateItem> listDonateItem
    {
        get { return _listDonateItem; }
    }

    /// <summary>
    /// The same DonateItem type serves tags 5, 6 and 7; only the tag number tells the three lists
    /// apart on the wire.
    /// </summary>
    private readonly List<DonateItem> _listServerScoreAward = new List<DonateItem>();
    [ProtoMember(6, Name = @"listServerScoreAward", DataFormat = DataFormat.Default)]
    public List<DonateItem> listServerScoreAward
    {
        get { return _listServerScoreAward; }
    }

    private readonly List<DonateItem> _listPersonScoreAward = new List<DonateItem>();
    [ProtoMember(7, Name = @"listPersonScoreAward", DataFormat = DataFormat.Default)]
    public List<DonateItem> listPersonScoreAward
    {
        get { return _listPersonScoreAward; }
    }

    private int _nHelpId;
    [ProtoMember(8, IsRequired = true, Name = @"nHelpId", DataFormat = DataFormat.TwosComplement)]
    public int nHelpId
    {
        get { return _nHelpId; }
        set { _nHelpId = value; }
    }

    private int _nCountDown;
    [ProtoMember(9, IsRequired = true, Name = @"nCountDown", DataFormat = DataFormat.TwosComplement)]
    public int nCountDown
    {
        get { return _nCountDown; }
        set { _nCountDown = value; }
    }

    private string _strPic;
    [ProtoMember(10, IsRequired = true, Name = @"strPic", DataFormat = DataFormat.Default)]
    public string strPic
    {
        get { return _strPic; }
        set { _strPic = value; }
    }

    private string _strTitlePic;
    [ProtoMember(11, IsRequired = true, Name = @"strTitlePic", DataFormat = DataFormat.Default)]
    public string strTitlePic
    {
        get { return _strTitlePic; }
        set { _strTitlePic = value; }
    }

    private int _nActTypeId;
    [ProtoMember(12, IsRequired = true, Name = @"nActTypeId", DataFormat = DataFormat.TwosComplement)]
    public int nActTypeId
    {
        get { return _nActTypeId; }
        set { _nActTypeId = value; }
    }

    /// <summary>
    /// The nested red-point message has optional fields, unlike the required scalars of this class,
    /// so a decoded instance can report which buttons were actually sent.
    /// </summary>
    private rButtonRedPoint _RedPointInfo;
    [ProtoMember(13, IsRequired = true, Name = @"RedPointInfo", DataFormat = DataFormat.Default)]
    public rButtonRedPoint RedPointInfo
    {
        get { return _RedPointInfo; }
        set { _RedPointInfo = value; }
    }

    /// <summary>
    /// Stays null until Extensible.GetExtensionObject is called with createIfMissing true, which
    /// creates the store on first need.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [Hotfix]
[Serializable, ProtoContract(Name = @"rDonateDes")]
  public class rDonateDes : IExtensible
  {
    private string _strDes;
    [ProtoMember(1, IsRequired = true, Name = @"strDes", DataFormat = DataFormat.Default)]
    public string strDes
    {
        get { return _strDes; }
        set { _strDes = value; }
    }

    private string _strScoreDec;
    [ProtoMember(2, IsRequired = true, Name = @"strScoreDec", DataFormat = DataFormat.Default)]
    public string strScoreDec
    {
        get { return _strScoreDec; }
        set { _strScoreDec = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [Hotfix]
[Serializable, ProtoContract(Name = @"rButtonRedPoint")]
  public class rButtonRedPoint : IExtensible
  {
    /// <summary>
    /// The nullable backing field separates "not sent" from an explicit 0; the getter maps the
    /// absent case to 0.
    /// </summary>
    private int? _nShopButton;
    [ProtoMember(1, IsRequired = false, Name = @"nShopButton", DataFormat = DataFormat.TwosComplement)]
    public int nShopButton
    {
        get { return _nShopButton ?? default(int); }
        set { _nShopButton = value; }
    }
    /// <summary>
    /// Only acts when the requested state differs from the current one. Example: with the field
    /// null, setting true stores this.nShopButton, which is 0; setting false stores null. Setting
    /// true when a value is already present keeps that value.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool nShopButtonSpecified
    {
        get { return _nShopButton != null; }
        set { if (value == (_nShopButton == null)) _nShopButton = value ? this.nShopButton : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by their names. When nothing is stored
    /// the tag is omitted, and assigning 0 through the property still marks it as present, so a 0
    /// is written.
    /// </summary>
    private bool ShouldSerializenShopButton() { return nShopButtonSpecified; }
    private void ResetnShopButton() { nShopButtonSpecified = false; }

    /// <summary>
    /// Same optional pattern as nShopButton, under tag 2.
    /// </summary>
    private int? _nDonateButton;
    [ProtoMember(2, IsRequired = false, Name = @"nDonateButton", DataFormat = DataFormat.TwosComplement)]
    public int nDonateButton
    {
        get { return _nDonateButton ?? default(int); }
        set { _nDonateButton = value; }
    }
    [System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool nDonateButtonSpecified
    {
        get { return _nDonateButton != null; }
        set { if (value == (_nDonateButton == null)) _nDonateButton = value ? this.nDonateButton : (int?)null; }
    }
    private bool ShouldSerializenDonateButton() { return nDonateButtonSpecified; }
    private void ResetnDonateButton() { nDonateButtonSpecified = false; }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [Hotfix]
[Serializable, ProtoContract(Name = @"SearchTreasureRecord")]
  public class SearchTreasureRecord : IExtensible
  {
    /// <summary>
    /// Each record entry carries a single required string and nothing else.
    /// </summary>
    private string _record;
    [ProtoMember(1, IsRequired = true, Name = @"record", DataFormat = DataFormat.Default)]
    public string record
    {
        get { return _record; }
        set { _record = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [Hotfix]
[Serializable, ProtoContract(Name = @"S_C_SearchTreasure_Base_Data")]
  public class S_C_SearchTreasure_Base_Data : IExtensible
  {
    /// <summary>
    /// Decoded ItemNode entries are appended to this read-only list, as with the other repeated
    /// fields.
    /// </summary>
    private readonly List<CommonSpace.ItemNode> _awards = new List<CommonSpace.ItemNode>();
    [ProtoMember(1, Name = @"awards", DataFormat = DataFormat.Default)]
    public List<CommonSpace.ItemNode> awards
    {
        get { return _awards; }
    }

    private int _nFreeTimeCD;
    [ProtoMember(2, IsRequired = true, Name = @"nFreeTimeCD", DataFormat = DataFormat.TwosComplement)]
    public int nFreeTimeCD
    {
        get { return _nFreeTimeCD; }
        set { _nFreeTimeCD = value; }
    }

    private CommonSpace.ItemNode _freeCostItem;
    [ProtoMember(3, IsRequired = true, Name = @"freeCostItem", DataFormat = DataFormat.Default)]
    public CommonSpace.ItemNode freeCostItem
    {
        get { return _freeCostItem; }
        set { _freeCostItem = value; }
    }

    /// <summary>
    /// nOneCost and nTenCost are independent required ints; this class neither links nor checks
    /// them.
    /// </summary>
    private int _nOneCost;
    [ProtoMember(4, IsRequired = true, Name = @"nOneCost", DataFormat = DataFormat.TwosComplement)]
    public int nOneCost
    {
        get { return _nOneCost; }
        set { _nOneCost = value; }
    }

    private int _nTenCost;
    [ProtoMember(5, IsRequired = true, Name = @"nTenCost", DataFormat = DataFormat.TwosComplement)]
    public int nTenCost
    {
        get { return _nTenCost; }
        set { _nTenCost = value; }
    }

    private string _strDesc;
    [ProtoMember(6, IsRequired = true, Name = @"strDesc", DataFormat = DataFormat.Default)]
    public string strDesc
    {
        get { return _strDesc; }
        set { _strDesc = value; }
    }

    private int _nCountDown;
    [ProtoMember(7, IsRequired = true, Name = @"nCountDown", DataFormat = DataFormat.TwosComplement)]
    public int nCountDown
    {
        get { return _nCountDown; }
        set { _nCountDown = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [Hotfix]
[Serializable, ProtoContract(Name = @"S_C_SearchTreasure_Record")]
  public class S_C_SearchTreasure_Record : IExtensible
  {
    /// <summary>
    /// Wrapping the repeated record in a message lets the whole list travel as one message under
    /// tag 1.
    /// </summary>
    private readonly List<SearchTreasureRecord> _recordList = new List<SearchTreasureRecord>();
    [ProtoMember(1, Name = @"recordList", DataFormat = DataFormat.Default)]
    public List<SearchTreasureRecord> recordList
    {
        get { return _recordList; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

    [Hotfix]
[Serializable, ProtoContract(Name = @"C_S_SearchTreasure_Action")]
  public class C_S_SearchTreasure_Action : IExtensible
  {
    /// <summary>
    /// The sole field of the action request; any int, including negatives, is encoded as it stands,
    /// with no range check here.
    /// </summary>
    private int _nType;
    [ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = DataFormat.TwosComplement)]
    public int nType
    {
        get { return _nType; }
        set { _nType = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
