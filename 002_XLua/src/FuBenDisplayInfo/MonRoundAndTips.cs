/*
 * Defines protobuf-net message contracts for serializing four small messages: MonRound, MonFlag,
 * WindowTip_1 and TopTipsType. Every field follows the same pattern. A nullable backing field
 * records whether the value is present. The public property returns 0 or "" when it is absent. A
 * matching Specified property lets callers test or clear presence. protobuf-net finds the private
 * ShouldSerializeX and ResetX methods by name, so only present fields are written to the wire.
 * Each class also implements IExtensible, so fields it does not know are kept rather than dropped.
 */
using System;
using ProtoBuf;

namespace FuBenDisplayInfo
{ 
/// <summary>
/// A message with one optional 32-bit integer under tag 1. Tag numbers identify fields on the wire,
/// so changing them breaks compatibility with data already encoded.
/// </summary>
[Serializable, ProtoContract(Name=@"MonRound")]
  public class MonRound : IExtensible
  {
    /// <summary>
    /// Null means the field was never set or was cleared; any value, including 0, means it is
    /// present and will be serialized.
    /// </summary>
    private int? _mRound;
    [ProtoMember(1, IsRequired = false, Name=@"mRound", DataFormat = DataFormat.TwosComplement)]
    public int mRound
    {
      // Returns 0 when absent, so a read cannot tell a stored 0 from a missing field; check
      // mRoundSpecified for that.
      get => _mRound ?? default(int);
      set { _mRound = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool mRoundSpecified
    {
      get => _mRound != null;
      set
      {
        // Changes something only when the request differs from the current state. Setting true
        // while null stores the getter's default, so _mRound becomes 0 and a 0 is then written.
        // Setting false while holding 5 sets it to null. Setting true while holding 5 does
        // nothing.
        if (value == (_mRound == null)) _mRound = value ? this.mRound : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls ShouldSerializemRound before writing tag 1 and ResetmRound when resetting
    /// the member; both must keep these exact names.
    /// </summary>
    private bool ShouldSerializemRound() => mRoundSpecified;
    private void ResetmRound() => mRoundSpecified = false;
    private IExtension extensionObject;
    /// <summary>
    /// Lazily creates storage for unrecognized fields only when createIfMissing is true, so a
    /// message without unknown data carries no extension object.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Two optional integers under tags 1 and 2, each tracking its own presence independently.
  /// </summary>
  [Serializable, ProtoContract(Name=@"MonFlag")]
  public class MonFlag : IExtensible
  {
    private int? _mMon;
    [ProtoMember(1, IsRequired = false, Name=@"mMon", DataFormat = DataFormat.TwosComplement)]
    public int mMon
    {
      get => _mMon ?? default(int);
      set { _mMon = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool mMonSpecified
    {
      get => _mMon != null;
      set
      {
        if (value == (_mMon == null)) _mMon = value ? this.mMon : (int?)null;
      }
    }
    private bool ShouldSerializemMon() => mMonSpecified;
    private void ResetmMon() => mMonSpecified = false;
    /// <summary>
    /// Same presence pattern as _mMon, stored separately, so mBoss can be present while mMon is
    /// absent.
    /// </summary>
    private int? _mBoss;
    [ProtoMember(2, IsRequired = false, Name=@"mBoss", DataFormat = DataFormat.TwosComplement)]
    public int mBoss
    {
      get => _mBoss ?? default(int);
      set { _mBoss = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool mBossSpecified
    {
      get => _mBoss != null;
      set
      {
        if (value == (_mBoss == null)) _mBoss = value ? this.mBoss : (int?)null;
      }
    }
    private bool ShouldSerializemBoss() => mBossSpecified;
    private void ResetmBoss() => mBossSpecified = false;
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

  /// <summary>
  /// Four optional strings (tags 1, 2, 3 and 5) and two optional integers (tags 4 and 6), written
  /// with the same presence pattern as the other messages.
  /// </summary>
  [Serializable, ProtoContract(Name=@"WindowTip_1")]
  public class WindowTip_1 : IExtensible
  {
    /// <summary>
    /// For strings, null marks absence. An empty string is a present value and is still serialized.
    /// </summary>
    private string _strTitle;
    [ProtoMember(1, IsRequired = false, Name=@"strTitle", DataFormat = DataFormat.Default)]
    public string strTitle
    {
      // Gives "" when absent, so callers never receive null from this getter.
      get => _strTitle ?? "";
      set { _strTitle = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool strTitleSpecified
    {
      get => _strTitle != null;
      set
      {
        // Setting strTitleSpecified to true while the field is null stores "" (the getter's
        // fallback), so an empty string gets written. Setting it to false discards any stored
        // text.
        if (value == (_strTitle == null)) _strTitle = value ? this.strTitle : null;
      }
    }
    private bool ShouldSerializestrTitle() => strTitleSpecified;
    private void ResetstrTitle() => strTitleSpecified = false;

    private string _strLabel;
    [ProtoMember(2, IsRequired = false, Name=@"strLabel", DataFormat = DataFormat.Default)]
    public string strLabel
    {
      get => _strLabel ?? "";
      // Assigning null here clears presence, the same as setting strLabelSpecified to false.
      set { _strLabel = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool strLabelSpecified
    {
      get => _strLabel != null;
      set
      {
        if (value == (_strLabel == null)) _strLabel = value ? this.strLabel : null;
      }
    }
    private bool ShouldSerializestrLabel() => strLabelSpecified;
    private void ResetstrLabel() => strLabelSpecified = false;

    private string _strButtonParam;
    [ProtoMember(3, IsRequired = false, Name=@"strButtonParam", DataFormat = DataFormat.Default)]
    public string strButtonParam
    {
      get => _strButtonParam ?? "";
      set { _strButtonParam = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool strButtonParamSpecified
    {
      get => _strButtonParam != null;
      set
      {
        if (value == (_strButtonParam == null)) _strButtonParam = value ? this.strButtonParam : null;
      }
    }
    private bool ShouldSerializestrButtonParam() => strButtonParamSpecified;
    private void ResetstrButtonParam() => strButtonParamSpecified = false;

    /// <summary>
    /// DataFormat.TwosComplement writes a plain varint. Negative values therefore take ten bytes on
    /// the wire rather than zig-zag's shorter form.
    /// </summary>
    private int? _nCountDown;
    [ProtoMember(4, IsRequired = false, Name=@"nCountDown", DataFormat = DataFormat.TwosComplement)]
    public int nCountDown
    {
      get => _nCountDown ?? default(int);
      set { _nCountDown = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nCountDownSpecified
    {
      get => _nCountDown != null;
      set
      {
        // Example: with _nCountDown holding 30, setting nCountDownSpecified to true leaves 30 in
        // place. Setting it to false makes the getter return 0 and omits tag 4.
        if (value == (_nCountDown == null)) _nCountDown = value ? this.nCountDown : (int?)null;
      }
    }
    private bool ShouldSerializenCountDown() => nCountDownSpecified;
    private void ResetnCountDown() => nCountDownSpecified = false;

    private string _strButton;
    [ProtoMember(5, IsRequired = false, Name=@"strButton", DataFormat = DataFormat.Default)]
    public string strButton
    {
      get => _strButton ?? "";
      set { _strButton = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strButtonSpecified
    {
      get => _strButton != null;
      set
      {
        if (value == (_strButton == null)) _strButton = value ? this.strButton : null;
      }
    }
    private bool ShouldSerializestrButton() => strButtonSpecified;
    private void ResetstrButton() => strButtonSpecified = false;

    private int? _nCancel;
    [ProtoMember(6, IsRequired = false, Name=@"nCancel", DataFormat = DataFormat.TwosComplement)]
    public int nCancel
    {
      // An absent value and an explicit 0 both read as 0 here; only nCancelSpecified distinguishes
      // them.
      get => _nCancel ?? default(int);
      set { _nCancel = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nCancelSpecified
    {
      get => _nCancel != null;
      set
      {
        if (value == (_nCancel == null)) _nCancel = value ? this.nCancel : (int?)null;
      }
    }
    private bool ShouldSerializenCancel() => nCancelSpecified;
    private void ResetnCancel() => nCancelSpecified = false;
    /// <summary>
    /// Per-instance store for unknown tags, which are carried back out when this object is
    /// serialized again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  /// <summary>
  /// Two optional integers under tags 1 and 2, with the same nullable presence handling as MonFlag.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TopTipsType")]
  public class TopTipsType : IExtensible
  {
    private int? _nType;
    [ProtoMember(1, IsRequired = false, Name=@"nType", DataFormat = DataFormat.TwosComplement)]
    public int nType
    {
      get => _nType ?? default(int);
      set { _nType = value; }
    }
    [global::System.ComponentModel.Browsable(false)]
    [global::System.Xml.Serialization.XmlIgnore]
    public bool nTypeSpecified
    {
      get => _nType != null;
      set
      {
        if (value == (_nType == null)) _nType = value ? this.nType : (int?)null;
      }
    }
    private bool ShouldSerializenType() => nTypeSpecified;
    private void ResetnType() => nTypeSpecified = false;

    private int? _nTime;
    [ProtoMember(2, IsRequired = false, Name=@"nTime", DataFormat = DataFormat.TwosComplement)]
    public int nTime
    {
      get => _nTime ?? default(int);
      set { _nTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nTimeSpecified
    {
      get => _nTime != null;
      set
      {
        // Setting nTimeSpecified to true when absent stores 0, so tag 2 is then written with value
        // 0.
        if (value == (_nTime == null)) _nTime = value ? this.nTime : (int?)null;
      }
    }
    private bool ShouldSerializenTime() => nTimeSpecified;
    private void ResetnTime() => nTimeSpecified = false;
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }

}
