/*
 * Defines one protobuf-net message with two required int totals at tags 1 and 2 and a repeated
 * list of sAttribute entries at tag 3. Deserializing fills all three, and any unknown tags go into
 * the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace Wing
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_RefineSpiritAllAttr")]
    [Hotfix]
    public partial class S_C_RefineSpiritAllAttr : IExtensible
    {
        private int _nGossipArrayAdd;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nGossipArrayAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGossipArrayAdd
        {
            get { return _nGossipArrayAdd; }
            set { _nGossipArrayAdd = value; }
        }
        private int _nSoulChainAdd;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nSoulChainAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSoulChainAdd
        {
            get { return _nSoulChainAdd; }
            set { _nSoulChainAdd = value; }
        }
        /// <summary>
        /// sAttribute's contract is defined elsewhere. The list is readonly, so repeated tag-3
        /// entries are appended to this instance rather than replacing it.
        /// </summary>
        private readonly List<sAttribute> _attributeList = new List<sAttribute>();
        [global::ProtoBuf.ProtoMember(3, Name=@"attributeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<sAttribute> attributeList
        {
            get { return _attributeList; }
        }
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing set or unknown fields
        /// are read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
