/*
 * Defines a protobuf-net message with a sender role id, a packet id and a sWordsOfThanks text,
 * plus optional nResult, nPacketType and nPacketSubType codes. The first three members are marked
 * required and use plain backing fields. They are written on every serialization, and their
 * getters return whatever was assigned, including null for strings never set. The last three
 * follow the optional pattern: nullable storage, getters that fall back to 0, and Specified,
 * ShouldSerialize and Reset members that keep unset values off the wire. An extension object holds
 * fields not declared here.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;

// red packet service : red packet to others
namespace RedPacket
{
  [global::ProtoBuf.ProtoContract(Name = @"Msg_S2S_RedPacket_Cross_Thanks")]
  [Serializable]
  public class Msg_S2S_RedPacket_Cross_Thanks : global::ProtoBuf.IExtensible
  {
    public Msg_S2S_RedPacket_Cross_Thanks() {}
    
    /// <summary>
    /// Unlike the optional strings elsewhere, this getter has no "" fallback, so a message built
    /// without sSendRoleId returns null.
    /// </summary>
    private string _sSendRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sSendRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sSendRoleId
    {
      get { return _sSendRoleId; }
      set { _sSendRoleId = value; }
    }
    /// <summary>
    /// Non-nullable, so an unset nPacketID cannot be told apart from 0, and being required it is
    /// written as 0.
    /// </summary>
    private int _nPacketID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nPacketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPacketID
    {
      get { return _nPacketID; }
      set { _nPacketID = value; }
    }
    private string _sWordsOfThanks;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sWordsOfThanks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sWordsOfThanks
    {
      get { return _sWordsOfThanks; }
      set { _sWordsOfThanks = value; }
    }
    /// <summary>
    /// GetValueOrDefault(0) in the getter reads null as 0.
    /// </summary>
    private int? _nResult;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nResult
    {
      get { return _nResult.GetValueOrDefault(0); }
      set { _nResult = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nResultSpecified
    {
      get { return _nResult != null; }
      // Example: with _nResult null, setting nResultSpecified = true stores 0, and the field is
      // then serialized. Setting it to false afterwards returns it to null and drops it from the
      // output.
      set { if (value == (_nResult == null)) _nResult = value ? this.nResult : (int?)null; }
    }
    private bool ShouldSerializenResult() { return nResultSpecified; }
    private void ResetnResult() { nResultSpecified = false; }

    private int? _nPacketType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nPacketType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPacketType
    {
      get { return _nPacketType.GetValueOrDefault(0); }
      set { _nPacketType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPacketTypeSpecified
    {
      get { return _nPacketType != null; }
      set { if (value == (_nPacketType == null)) _nPacketType = value ? this.nPacketType : (int?)null; }
    }
    /// <summary>
    /// Serializers consult this so that nPacketType is written only after a value or
    /// nPacketTypeSpecified = true has been set.
    /// </summary>
    private bool ShouldSerializenPacketType() { return nPacketTypeSpecified; }
    private void ResetnPacketType() { nPacketTypeSpecified = false; }

    private int? _nPacketSubType;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nPacketSubType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPacketSubType
    {
      get { return _nPacketSubType.GetValueOrDefault(0); }
      set { _nPacketSubType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPacketSubTypeSpecified
    {
      get { return _nPacketSubType != null; }
      set { if (value == (_nPacketSubType == null)) _nPacketSubType = value ? this.nPacketSubType : (int?)null; }
    }
    private bool ShouldSerializenPacketSubType() { return nPacketSubTypeSpecified; }
    private void ResetnPacketSubType() { nPacketSubTypeSpecified = false; }

    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; otherwise it
    /// may stay null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

} ////RedPacket
