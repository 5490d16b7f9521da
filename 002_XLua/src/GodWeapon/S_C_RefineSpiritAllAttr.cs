/*
 * Protobuf-net message contract whose only content is a repeated list of embedded sAttribute
 * messages under tag 1. The list has no setter, so deserialization appends each element to it, and
 * an empty list serializes to no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GodWeapon
{
    [Serializable]
    [ProtoContract(Name = "S_C_RefineSpiritAllAttr")]
    public class S_C_RefineSpiritAllAttr : IExtensible
    {
        private List<sAttribute> _attributeList = new List<sAttribute>();

        private IExtension extensionObject;

        [ProtoMember(1, Name = "attributeList", DataFormat = DataFormat.Default)]
        public List<sAttribute> attributeList
        {
            get
            {
                return _attributeList;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
