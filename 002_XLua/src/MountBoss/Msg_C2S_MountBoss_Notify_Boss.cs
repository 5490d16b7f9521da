/*
 * Defines protobuf-net contracts built around sMountBossInfo, a record of four required integers
 * that the other messages embed either one at a time or in lists. Two messages pair a list of
 * these records with a required strWeary string, and one of them adds nDay and a type integer.
 * Another embeds a single record instead of a list. The messages that carry a lone integer at tag
 * 1 share an identical wire form, so the receiver must know which one it has from outside the
 * payload. Every class keeps unrecognised fields in a lazily created extension object.
 */
namespace MountBoss
{
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;

  /// <summary>
  /// All four fields are signed varints without zigzag, so a negative value costs ten bytes.
  /// IsRequired makes the serializer write each field even when it holds zero, instead of skipping
  /// the default.
  /// </summary>
  [Serializable, ProtoContract(Name="sMountBossInfo")]
  public class sMountBossInfo : IExtensible
  {
    private int _nMountBossID;
    private int _nReliveTime;
    private int _nIsRefresh;
    private int _nDouble;
    private IExtension extensionObject;

    [ProtoMember(1, Name="nMountBossID", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int nMountBossID
    {
      [DebuggerHidden]
      get
      {
        return this._nMountBossID;
      }
      [DebuggerHidden]
      set
      {
        this._nMountBossID = value;
      }
    }
    [ProtoMember(2, Name="nReliveTime", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int nReliveTime
    {
      [DebuggerHidden]
      get
      {
        return this._nReliveTime;
      }
      [DebuggerHidden]
      set
      {
        this._nReliveTime = value;
      }
    }
    [ProtoMember(3, Name="nIsRefresh", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int nIsRefresh
    {
      [DebuggerHidden]
      get
      {
        return this._nIsRefresh;
      }
      [DebuggerHidden]
      set
      {
        this._nIsRefresh = value;
      }
    }
    [ProtoMember(4, Name="nDouble", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int nDouble
    {
      [DebuggerHidden]
      get
      {
        return this._nDouble;
      }
      [DebuggerHidden]
      set
      {
        this._nDouble = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  [Serializable, ProtoContract(Name="Msg_C2S_Get_Base_Info")]
  public class Msg_C2S_Get_Base_Info : IExtensible
  {
    private int _type;
    private IExtension extensionObject;

    [ProtoMember(1, Name="type", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int type
    {
      [DebuggerHidden]
      get
      {
        return this._type;
      }
      [DebuggerHidden]
      set
      {
        this._type = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  [ProtoContract(Name="Msg_S2C_MountBoss_Notify_MountBossInfo"), Serializable]
  public class Msg_S2C_MountBoss_Notify_MountBossInfo : IExtensible
  {
    /// <summary>
    /// The list is readonly and has only a getter, so it exists from construction and is never
    /// null. protobuf-net appends each decoded record to it, so deserializing into an instance that
    /// already holds items adds to them rather than replacing them.
    /// </summary>
    private readonly List<sMountBossInfo> _MountBossInfoList = new List<sMountBossInfo>();
    private string _strWeary;
    private int _nDay;
    private int _type;
    private IExtension extensionObject;

    /// <summary>
    /// Each element is written as its own length-delimited sub-message under tag 1. An empty list
    /// writes nothing, so this field can be absent from a payload even though every other field
    /// here is required.
    /// </summary>
    [ProtoMember(1, Name="MountBossInfoList", DataFormat=DataFormat.Default)]
    public List<sMountBossInfo> MountBossInfoList
    {
      [DebuggerHidden]
      get
      {
        return this._MountBossInfoList;
      }
    }
    [ProtoMember(2, Name="strWeary", DataFormat=DataFormat.Default, IsRequired=true)]
    public string strWeary
    {
      [DebuggerHidden]
      get
      {
        return this._strWeary;
      }
      [DebuggerHidden]
      set
      {
        this._strWeary = value;
      }
    }
    [ProtoMember(3, Name="nDay", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int nDay
    {
      [DebuggerHidden]
      get
      {
        return this._nDay;
      }
      [DebuggerHidden]
      set
      {
        this._nDay = value;
      }
    }
    /// <summary>
    /// This field has the same name as the one in Msg_C2S_Get_Base_Info but sits at tag 4 here
    /// rather than tag 1. The property name plays no part on the wire.
    /// </summary>
    [ProtoMember(4, Name="type", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int type
    {
      [DebuggerHidden]
      get
      {
        return this._type;
      }
      [DebuggerHidden]
      set
      {
        this._type = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  [ProtoContract(Name="Msg_C2S_MountBoss_Notify_EnterScene"), Serializable]
  public class Msg_C2S_MountBoss_Notify_EnterScene : IExtensible
  {
    private int _nMountBossID;
    private IExtension extensionObject;

    [ProtoMember(1, Name="nMountBossID", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int nMountBossID
    {
      [DebuggerHidden]
      get
      {
        return this._nMountBossID;
      }
      [DebuggerHidden]
      set
      {
        this._nMountBossID = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Encodes byte for byte like Msg_C2S_MountBoss_Notify_EnterScene, and like Msg_C2S_Get_Base_Info
  /// whenever the values match. Only the message type chosen by the caller separates them.
  /// </summary>
  [ProtoContract(Name="Msg_C2S_MountBoss_Notify_EnterScene_Group"), Serializable]
  public class Msg_C2S_MountBoss_Notify_EnterScene_Group : IExtensible
  {
    private int _nMountBossID;
    private IExtension extensionObject;

    [ProtoMember(1, Name="nMountBossID", DataFormat=DataFormat.TwosComplement, IsRequired=true)]
    public int nMountBossID
    {
      [DebuggerHidden]
      get
      {
        return this._nMountBossID;
      }
      [DebuggerHidden]
      set
      {
        this._nMountBossID = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  [ProtoContract(Name="Msg_S2C_MountBoss_LeadPanleInfo"), Serializable]
  public class Msg_S2C_MountBoss_LeadPanleInfo : IExtensible
  {
    /// <summary>
    /// Handled the same way as MountBossInfoList: created once, never null, and filled by appending
    /// during deserialization.
    /// </summary>
    private readonly List<sMountBossInfo> _leadPanleInfo = new List<sMountBossInfo>();
    private string _strWeary;
    private IExtension extensionObject;

    [ProtoMember(1, Name="leadPanleInfo", DataFormat=DataFormat.Default)]
    public List<sMountBossInfo> leadPanleInfo
    {
      [DebuggerHidden]
      get
      {
        return this._leadPanleInfo;
      }
    }
    [ProtoMember(2, Name="strWeary", DataFormat=DataFormat.Default, IsRequired=true)]
    public string strWeary
    {
      [DebuggerHidden]
      get
      {
        return this._strWeary;
      }
      [DebuggerHidden]
      set
      {
        this._strWeary = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  [ProtoContract(Name="Msg_S2C_MountBoss_SingleLeadPanleInfo"), Serializable]
  public class Msg_S2C_MountBoss_SingleLeadPanleInfo : IExtensible
  {
    /// <summary>
    /// Unlike the list messages, this one holds a single embedded record. The record starts null
    /// and stays null until it is set or read from a payload, so code reading a freshly built
    /// instance must check it.
    /// </summary>
    private sMountBossInfo _singleleadPanleInfo;
    private string _strWeary;
    private IExtension extensionObject;

    /// <summary>
    /// Written as a length-delimited sub-message at tag 1. A record whose four ints are all zero
    /// still encodes each field as a tag byte plus a zero byte, which is 8 bytes, and the key and
    /// length byte bring the total to 10.
    /// </summary>
    [ProtoMember(1, Name="singleleadPanleInfo", DataFormat=DataFormat.Default, IsRequired=true)]
    public sMountBossInfo singleleadPanleInfo
    {
      [DebuggerHidden]
      get
      {
        return this._singleleadPanleInfo;
      }
      [DebuggerHidden]
      set
      {
        this._singleleadPanleInfo = value;
      }
    }
    [ProtoMember(2, Name="strWeary", DataFormat=DataFormat.Default, IsRequired=true)]
    public string strWeary
    {
      [DebuggerHidden]
      get
      {
        return this._strWeary;
      }
      [DebuggerHidden]
      set
      {
        this._strWeary = value;
      }
    }

    /// <summary>
    /// protobuf-net uses this for fields outside the contract. Passing createIfMissing true
    /// allocates the store on first use and keeps it in extensionObject for later calls.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
