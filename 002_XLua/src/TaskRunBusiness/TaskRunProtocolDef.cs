/*
 * Defines protobuf-net message contracts for a task-run exchange; each class is a mutable holder
 * whose ProtoMember tag numbers and formats fix its wire layout, so both peers must agree on every
 * tag. Messages carry task ids, ring indices, counters, role id strings and integer flags whose
 * meanings come from the comments on them. S_C_OpenPanel nests a repeated list of ExtraAwardInfo
 * entries. Every class keeps an IExtension slot, so fields it does not declare survive a
 * read-then-write round trip. The classes are partial, so other parts may add members.
 */
namespace TaskRunBusiness
{
  using System;
  using System.Collections.Generic;
  using global::ProtoBuf;

  #region Messages

  
  [Serializable, ProtoContract(Name=@"ExtraAwardInfo")]
  public partial class ExtraAwardInfo : IExtensible
  {
    private int _nRing;
    private int _nState;

    /// <summary>
    /// IsRequired makes protobuf-net write tag 1 even when the value is 0. TwosComplement encodes
    /// it as a plain varint, so a negative value takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"nRing", DataFormat = DataFormat.TwosComplement)]
    public int nRing
    {
      get { return _nRing; }
      set { _nRing = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
    public int nState
    {
      get { return _nState; }
      set { _nState = value; }
    }

    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. It is created lazily
    /// on the first call with createIfMissing true, then written back out on serialization so those
    /// fields are not lost.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit implementation, reached only through an IExtensible reference. The field is passed
    /// by ref, so the extension instance is created once and then reused.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 打开押镖次数面板
  /// </summary>
  [Serializable, ProtoContract(Name=@"S_C_OpenPanel")]
  public partial class S_C_OpenPanel : IExtensible
  {
    private int _nFinishCnt;
    /// <summary>
    /// Readonly and never null. Because the property has no setter, protobuf-net fills tag 2 by
    /// adding to this list, so decoding into an already populated instance appends entries instead
    /// of replacing them.
    /// </summary>
    private readonly List<ExtraAwardInfo> _ExtraAward = new List<ExtraAwardInfo>();
    private int _nHelpCnt;
    private int _nLastHelpTm;
    /// <summary>
    /// 当日已完成护送次数
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"nFinishCnt", DataFormat = DataFormat.TwosComplement)]
    public int nFinishCnt
    {
      get { return _nFinishCnt; }
      set { _nFinishCnt = value; }
    }
    /// <summary>
    /// Repeated and not required, so an empty list writes nothing. Each ExtraAwardInfo is encoded
    /// as its own length-prefixed sub-message under tag 2.
    /// </summary>
    [ProtoMember(2, Name=@"ExtraAward", DataFormat = DataFormat.Default)]
    public List<ExtraAwardInfo> ExtraAward
    {
      get { return _ExtraAward; }
    }
    /// <summary>
    /// 当日已帮助其他玩家完成护送次数
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"nHelpCnt", DataFormat = DataFormat.TwosComplement)]
    public int nHelpCnt
    {
      get { return _nHelpCnt; }
      set { _nHelpCnt = value; }
    }
    /// <summary>
    /// 上次帮助其他玩家时间
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"nLastHelpTm", DataFormat = DataFormat.TwosComplement)]
    public int nLastHelpTm
    {
      get { return _nLastHelpTm; }
      set { _nLastHelpTm = value; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 刷新整个面板
  /// </summary>
  [Serializable, ProtoContract(Name=@"S_C_RefreshWholePanel")]
  public partial class S_C_RefreshWholePanel : IExtensible
  {
    /// <summary>
    /// Only the two values in the property comment are documented, but any int passes through
    /// encoding unchanged, so the receiver decides what other values mean.
    /// </summary>
    private int _nFlag;
    /// <summary>
    /// 标志位0：不刷新任何信息，1 刷新本次次数信息
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"nFlag", DataFormat = DataFormat.TwosComplement)]
    public int nFlag
    {
      get { return _nFlag; }
      set { _nFlag = value; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 请求护送
  /// </summary>
  [Serializable, ProtoContract(Name=@"C_S_ReqAid")]
  public partial class C_S_ReqAid : IExtensible
  {
    private int _nTaskId;
    /// <summary>
    /// 请求护送的任务Id
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"nTaskId", DataFormat = DataFormat.TwosComplement)]
    public int nTaskId
    {
      get { return _nTaskId; }
      set { _nTaskId = value; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 前往护送其他玩家
  /// </summary>
  [Serializable, ProtoContract(Name=@"C_S_HelpingOthers")]
  public partial class C_S_HelpingOthers : IExtensible
  {
    /// <summary>
    /// Role ids are strings while task ids are ints. With DataFormat.Default a string is written as
    /// length-prefixed UTF-8 bytes.
    /// </summary>
    private string _strRoleId;
    private int _nTaskId;
    /// <summary>
    /// This numbering differs from nFlag in S_C_AidConfirmPanel: direct departure is 1 here but 3
    /// there, and agreeing to escort is 2 here but 0 there. The two flags must not be mapped onto
    /// each other by value.
    /// </summary>
    private int _nFlag;
    [ProtoMember(1, IsRequired = true, Name=@"strRoleId", DataFormat = DataFormat.Default)]
    public string strRoleId
    {
      get { return _strRoleId; }
      set { _strRoleId = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"nTaskId", DataFormat = DataFormat.TwosComplement)]
    public int nTaskId
    {
      get { return _nTaskId; }
      set { _nTaskId = value; }
    }
    /// <summary>
    /// 标志位0：默认操作，1：直接出镖 2：同意护送
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"nFlag", DataFormat = DataFormat.TwosComplement)]
    public int nFlag
    {
      get { return _nFlag; }
      set { _nFlag = value; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 发送护送确认界面信息
  /// </summary>
  [Serializable, ProtoContract(Name=@"S_C_AidConfirmPanel")]
  public partial class S_C_AidConfirmPanel : IExtensible
  {
    private int _nAidCnt;
    private int _nFlag;
    /// <summary>
    /// nOperType reports the latest operation, while nFlag says what the receiver may do next. The
    /// two are independent ints read through separate value lists.
    /// </summary>
    private int _nOperType;
    private int _nTaskId;
    private string _strRoleId;
    private string _strFailDes;
    /// <summary>
    /// 该护送人的护送总次数
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"nAidCnt", DataFormat = DataFormat.TwosComplement)]
    public int nAidCnt
    {
      get { return _nAidCnt; }
      set { _nAidCnt = value; }
    }
    /// <summary>
    /// 能否操作 0：可以同意护送 1：不需任何操作 2：不可操作 3：可以直接出镖
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"nFlag", DataFormat = DataFormat.TwosComplement)]
    public int nFlag
    {
      get { return _nFlag; }
      set { _nFlag = value; }
    }
    /// <summary>
    /// 最新操作类型 0：默认 1：护送请求被同意 2：玩家想要直接出镖
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"nOperType", DataFormat = DataFormat.TwosComplement)]
    public int nOperType
    {
      get { return _nOperType; }
      set { _nOperType = value; }
    }
    /// <summary>
    /// Carries the same task id and role id pair that C_S_HelpingOthers sends, but at tags 4 and 5
    /// instead of 2 and 1. Tag numbers belong to each message, so the two contracts cannot decode
    /// each other's bytes.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"nTaskId", DataFormat = DataFormat.TwosComplement)]
    public int nTaskId
    {
      get { return _nTaskId; }
      set { _nTaskId = value; }
    }
    [ProtoMember(5, IsRequired = true, Name=@"strRoleId", DataFormat = DataFormat.Default)]
    public string strRoleId
    {
      get { return _strRoleId; }
      set { _strRoleId = value; }
    }
    /// <summary>
    /// 操作失败描述
    /// </summary>
    [ProtoMember(6, IsRequired = true, Name=@"strFailDes", DataFormat = DataFormat.Default)]
    public string strFailDes
    {
      get { return _strFailDes; }
      set { _strFailDes = value; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 押镖
  /// </summary>
  [Serializable, ProtoContract(Name=@"C_S_Shipment")]
  public partial class C_S_Shipment : IExtensible
  {
    /// <summary>
    /// C_S_ReqAid, C_S_Shipment and C_S_FinishTask share one layout: a single required int at tag
    /// 1. The same id encodes to identical bytes in all three, so the message kind cannot be told
    /// from the payload alone.
    /// </summary>
    private int _nTaskId;

    [ProtoMember(1, IsRequired = true, Name=@"nTaskId", DataFormat = DataFormat.TwosComplement)]
    public int nTaskId
    {
      get { return _nTaskId; }
      set { _nTaskId = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 获取额外奖励
  /// </summary>
  [Serializable, ProtoContract(Name=@"C_S_GetExtraAward")]
  public partial class C_S_GetExtraAward : IExtensible
  {
    /// <summary>
    /// Same tag, name and encoding as nRing in ExtraAwardInfo, so a value read from an award entry
    /// can be sent back unchanged.
    /// </summary>
    private int _nRing;
    [ProtoMember(1, IsRequired = true, Name=@"nRing", DataFormat = DataFormat.TwosComplement)]
    public int nRing
    {
      get { return _nRing; }
      set { _nRing = value; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 成功完成任务
  /// </summary>
  [Serializable, ProtoContract(Name=@"C_S_FinishTask")]
  public partial class C_S_FinishTask : IExtensible
  {
    private int _nTaskId;
    [ProtoMember(1, IsRequired = true, Name=@"nTaskId", DataFormat = DataFormat.TwosComplement)]
    public int nTaskId
    {
      get { return _nTaskId; }
      set { _nTaskId = value; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion

}
