/*
 * Defines four protobuf-net message contracts that hold only role-ID strings and, in one case, a
 * role name; the serializer fills and reads them through the public properties. Three of them have
 * the same shape, a single string at tag 1, so their bytes alone never tell them apart and the
 * receiver must learn the message type from outside the payload. Each class stores incoming fields
 * that its contract lacks in a lazily created extension object, so those fields survive a
 * re-serialize.
 */
namespace Mount
{
  using ProtoBuf;
  using System;
  using System.Diagnostics;

  [Serializable, ProtoContract(Name="Msg_C2S_Mount_Notify_Love")]
  public class Msg_C2S_Mount_Notify_Love : IExtensible
  {
    private string _strTargetRoleID;
    private IExtension extensionObject;

    /// <summary>
    /// Tag 1 is the field's identity on the wire. Renaming the property changes nothing sent, but
    /// changing the number breaks exchange with code built on the old tag. Strings travel
    /// length-delimited as UTF-8.
    /// </summary>
    [ProtoMember(1, Name="strTargetRoleID", DataFormat=DataFormat.Default, IsRequired=true)]
    public string strTargetRoleID
    {
      [DebuggerHidden]
      get
      {
        return this._strTargetRoleID;
      }
      [DebuggerHidden]
      set
      {
        this._strTargetRoleID = value;
      }
    }

    /// <summary>
    /// protobuf-net calls this to park fields whose tags the contract does not declare. With
    /// createIfMissing false it hands back whatever store already exists and allocates none.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  [ProtoContract(Name="Msg_S2C_Mount_Be_Notify_Love"), Serializable]
  public class Msg_S2C_Mount_Be_Notify_Love : IExtensible
  {
    private string _strSrcRoleID;
    private string _strSrcRoleName;
    private IExtension extensionObject;

    /// <summary>
    /// Tags 1 and 2 let both strings travel in one payload. Their order in the bytes follows the
    /// tag numbers, not the order of the properties.
    /// </summary>
    [ProtoMember(1, Name="strSrcRoleID", DataFormat=DataFormat.Default, IsRequired=true)]
    public string strSrcRoleID
    {
      [DebuggerHidden]
      get
      {
        return this._strSrcRoleID;
      }
      [DebuggerHidden]
      set
      {
        this._strSrcRoleID = value;
      }
    }
    [ProtoMember(2, Name="strSrcRoleName", DataFormat=DataFormat.Default, IsRequired=true)]
    public string strSrcRoleName
    {
      [DebuggerHidden]
      get
      {
        return this._strSrcRoleName;
      }
      [DebuggerHidden]
      set
      {
        this._strSrcRoleName = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Encodes exactly like Msg_C2S_Mount_Forbid_Love below, with one string at tag 1. Only the
  /// message type the caller picks distinguishes agreement from refusal.
  /// </summary>
  [ProtoContract(Name="Msg_C2S_Mount_Agree_Love"), Serializable]
  public class Msg_C2S_Mount_Agree_Love : IExtensible
  {
    private string _strInviteRoleID;
    private IExtension extensionObject;

    [ProtoMember(1, Name="strInviteRoleID", DataFormat=DataFormat.Default, IsRequired=true)]
    public string strInviteRoleID
    {
      [DebuggerHidden]
      get
      {
        return this._strInviteRoleID;
      }
      [DebuggerHidden]
      set
      {
        this._strInviteRoleID = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }

  [Serializable, ProtoContract(Name="Msg_C2S_Mount_Forbid_Love")]
  public class Msg_C2S_Mount_Forbid_Love : IExtensible
  {
    private string _strInviteRoleID;
    private IExtension extensionObject;

    [ProtoMember(1, Name="strInviteRoleID", DataFormat=DataFormat.Default, IsRequired=true)]
    public string strInviteRoleID
    {
      [DebuggerHidden]
      get
      {
        return this._strInviteRoleID;
      }
      [DebuggerHidden]
      set
      {
        this._strInviteRoleID = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
