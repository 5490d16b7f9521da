/*
 * Protobuf-net message wrapping a repeated list of BoxStruct under tag 1; the list is get-only and
 * created with the object, so decoding fills it in place and an empty list encodes to no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="S_C_BoxPanel")]
    [Hotfix]
    public class S_C_BoxPanel : IExtensible
    {
        private readonly List<BoxStruct> _boxList = new List<BoxStruct>();
        [ProtoMember(1, Name="boxList", DataFormat=DataFormat.Default)]
        public List<BoxStruct> boxList
        {
            get { return this._boxList; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
