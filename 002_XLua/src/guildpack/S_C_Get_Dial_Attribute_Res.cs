/*
 * Protobuf message holding a repeated list of AttributeNote entries (tag 1) and a required int32
 * nRemainCount (tag 2).
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace guildpack
{
  [Serializable]
  [ProtoContract(Name = @"S_C_Get_Dial_Attribute_Res")]
  public class S_C_Get_Dial_Attribute_Res : IExtensible
  {
    /// <summary>
    /// Readonly with a getter only, so protobuf-net fills this existing list on read; decoding into
    /// a reused instance appends to the entries already present.
    /// </summary>
    private readonly List<AttributeNote> _attrList = new List<AttributeNote>();
    private int _nRemainCount;
    private IExtension extensionObject;

    [ProtoMember(1, Name = @"attrList", DataFormat = DataFormat.Default)]
    public List<AttributeNote> attrList
    {
		get { return _attrList; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"nRemainCount", DataFormat = DataFormat.TwosComplement)]
    public int nRemainCount
    {
		get { return _nRemainCount; }
		set { _nRemainCount = value; }
    }

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
