/*
 * Protobuf-net message carrying a repeated list of InscriptionStruct; the get-only list exists
 * from construction, so decoding appends each element to it, and merging into an existing instance
 * adds to any entries already there.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="S_C_InscriptionData")]
    [Hotfix]
    public class S_C_InscriptionData : IExtensible
    {
        private readonly List<InscriptionStruct> _list = new List<InscriptionStruct>();
        [ProtoMember(1, Name="list", DataFormat=DataFormat.Default)]
        public List<InscriptionStruct> list
        {
            get { return this._list; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
