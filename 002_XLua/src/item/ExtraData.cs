/*
 * Carries an item's extra fields as one protobuf-net message: a 64-bit id, a source id, a list of
 * ParamInfo groups and two mail indices. The scalar fields are marked required, so they are
 * serialized even when zero. The list is a repeated nested field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace item
{
  
  [ProtoContract(Name = @"ExtraData")]
  [Serializable]
  public class ExtraData : IExtensible
  {
    private long _ullZipConsignmentItemId;
    
    /// <summary>
    /// Unsigned and varint-encoded, so values up to 127 take one byte and the full range fits in at
    /// most five.
    /// </summary>
    private uint _srcId;
    
    /// <summary>
    /// Readonly and built in the constructor, so callers add to it rather than replace it; an empty
    /// list writes nothing for field 3.
    /// </summary>
    private readonly List<ParamInfo> _paramInfoList;
    
    private int _mailIndex;
    
    private int _mailSubIndex;
    private IExtension extensionObject;

    public ExtraData()
    {
      this._paramInfoList = new List<ParamInfo>();
    }

    [ProtoMember(1, IsRequired = true, Name = "ullZipConsignmentItemId", DataFormat = DataFormat.TwosComplement)]
    public long ullZipConsignmentItemId
    {
      get
      {
        return this._ullZipConsignmentItemId;
      }
      set
      {
        this._ullZipConsignmentItemId = value;
      }
    }

    [ProtoMember(2, IsRequired = true, Name = "srcId", DataFormat = DataFormat.TwosComplement)]
    public uint srcId
    {
      get
      {
        return this._srcId;
      }
      set
      {
        this._srcId = value;
      }
    }

    [ProtoMember(3, Name = "paramInfoList", DataFormat = DataFormat.Default)]
    public List<ParamInfo> paramInfoList
    {
      get
      {
        return this._paramInfoList;
      }
    }

    [ProtoMember(4, IsRequired = true, Name = "mailIndex", DataFormat = DataFormat.TwosComplement)]
    public int mailIndex
    {
      get
      {
        return this._mailIndex;
      }
      set
      {
        this._mailIndex = value;
      }
    }

    [ProtoMember(5, IsRequired = true, Name = "mailSubIndex", DataFormat = DataFormat.TwosComplement)]
    public int mailSubIndex
    {
      get
      {
        return this._mailSubIndex;
      }
      set
      {
        this._mailSubIndex = value;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
