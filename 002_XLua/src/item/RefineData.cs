/*
 * Holds a list of int refine ids as one protobuf-net message, stored as repeated field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace item
{
  
  [Serializable]
  [ProtoContract(Name = @"RefineData")]
  public class RefineData : IExtensible
  {
    private readonly List<int> _refineIdList;
    private IExtension extensionObject;

    public RefineData()
    {
      this._refineIdList = new List<int>();
    }

    /// <summary>
    /// Not marked packed, so each id is written with its own tag; a negative id costs ten bytes
    /// under TwosComplement.
    /// </summary>
    [ProtoMember(1, Name = "refineIdList", DataFormat = DataFormat.TwosComplement)]
    public List<int> refineIdList
    {
      get
      {
        return this._refineIdList;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
