/*
 * Protocol-buffer contracts mapped by protobuf-net: one message carries three required integers,
 * and the other carries a single required integer id with the same name as the first message's
 * tag-3 field. Every field is a plain int, so each defaults to 0 and nothing tracks whether it was
 * assigned.
 */
using ProtoBuf;
using System;
namespace Bulletin
{
  [Serializable, ProtoContract(Name=@"Msg_S2C_Bulletin_SendBulletinInfo")]
  public class Msg_S2C_Bulletin_SendBulletinInfo : IExtensible
  {
    private int _nHaveBulletin;
    /// <summary>
    /// Required, with no nullable store or Specified property, so the value is written on every
    /// serialize, including 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"nHaveBulletin", DataFormat = DataFormat.TwosComplement)]
    public int nHaveBulletin
    {
      get { return _nHaveBulletin; }
      set { _nHaveBulletin = value; }
    }
    private int _nIsGetAward;
    [ProtoMember(2, IsRequired = true, Name=@"nIsGetAward", DataFormat = DataFormat.TwosComplement)]
    public int nIsGetAward
    {
      get { return _nIsGetAward; }
      set { _nIsGetAward = value; }
    }
    private int _nBulletinid;
    [ProtoMember(3, IsRequired = true, Name=@"nBulletinid", DataFormat = DataFormat.TwosComplement)]
    public int nBulletinid
    {
      get { return _nBulletinid; }
      set { _nBulletinid = value; }
    }
    private IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Msg_C2S_Bulletin_getaward")]
  public class Msg_C2S_Bulletin_getaward : IExtensible
  {
    /// <summary>
    /// Tag 1 here, whereas the same-named field in the other message uses tag 3; the decoder
    /// matches the wire tag, not the name.
    /// </summary>
    private int _nBulletinid;
    [ProtoMember(1, IsRequired = true, Name=@"nBulletinid", DataFormat = DataFormat.TwosComplement)]
    public int nBulletinid
    {
      get { return _nBulletinid; }
      set { _nBulletinid = value; }
    }
    /// <summary>
    /// Holds fields with unknown tags so they are kept when the message is serialized again.
    /// </summary>
    private IExtension extensionObject;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
