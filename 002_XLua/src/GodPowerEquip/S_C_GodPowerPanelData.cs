/*
 * Defines the server's reply with panel data: a list of attribute type/value pairs and a system
 * id. Both come from protobuf-net decoding by tag.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GodPowerEquip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_GodPowerPanelData")]
    public class S_C_GodPowerPanelData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A readonly list with a getter only, so decoding appends to this instance. A message with
        /// no attributes leaves it empty, not null.
        /// </summary>
        private readonly List<AttributeNode> _attrList = new List<AttributeNode>();
        [ProtoMember(1, Name = @"attrList", DataFormat = DataFormat.Default)]
        public List<AttributeNode> attrList
        {
            get { return _attrList; }
        }

        private int _nSystemId = default(int);
        /// <summary>
        /// Uses the same name as the request's nSystemId field, but here it is tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nSystemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSystemId
        {
            get { return _nSystemId; }
            set { _nSystemId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Keeps unknown fields so a re-encode can carry them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
