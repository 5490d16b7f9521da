/*
 * A protobuf-net message with one repeated field: a list of SupremeBossInfo entries at field 1,
 * each written as its own length-prefixed sub-message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SupremeBoss
{
    [Serializable, ProtoContract(Name = @"s_c_supremeBoss_leadPanleInfo")]
    public class s_c_supremeBoss_leadPanleInfo : IExtensible
    {
        /// <summary>
        /// Getter-only and pre-allocated, so deserializing appends to this list rather than
        /// replacing it.
        /// </summary>
        private readonly List<SupremeBossInfo> _leadPanleInfo = new List<SupremeBossInfo>();
        [ProtoMember(1, Name = @"leadPanleInfo", DataFormat = DataFormat.Default)]
        public List<SupremeBossInfo> leadPanleInfo
        {
            get { return _leadPanleInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
