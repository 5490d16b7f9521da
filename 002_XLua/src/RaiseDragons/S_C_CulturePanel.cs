/*
 * Wraps a repeated list of CultureInfo as field 1 of a protobuf-net message and keeps fields with
 * unknown tags for round trips.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace RaiseDragons
{
	[Serializable, ProtoContract(Name=@"S_C_CulturePanel")]
	public class S_C_CulturePanel : IExtensible
	{
		
    /// <summary>
    /// Created with the object and never reassigned, so an empty message still yields an empty,
    /// non-null list.
    /// </summary>
    private readonly List<CultureInfo> _cultureList = new List<CultureInfo>();

    [ProtoMember(1, Name=@"cultureList", DataFormat = DataFormat.Default)]
    public List<CultureInfo> cultureList
    {
      get { return this._cultureList; }
    }

    private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
		
	}
}
