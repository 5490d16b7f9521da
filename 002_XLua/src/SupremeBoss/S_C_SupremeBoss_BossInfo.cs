/*
 * A protobuf-net message carrying two repeated fields: a list of SupremeBossInfo sub-messages at
 * field 1 and a list of ints at field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SupremeBoss
{
    [Serializable, ProtoContract(Name = @"s_c_supremeBoss_bossInfo")]
    public class s_c_supremeBoss_bossInfo : IExtensible
    {
        /// <summary>
        /// Both lists are readonly and created at construction, so they are never null; having no
        /// setter, they receive decoded items by appending, and an empty list writes nothing.
        /// </summary>
        private readonly List<SupremeBossInfo> _bossInfo = new List<SupremeBossInfo>();
        [ProtoMember(1, Name = @"bossInfo", DataFormat = DataFormat.Default)]
        public List<SupremeBossInfo> bossInfo
        {
            get { return _bossInfo; }
        }
        
        private readonly List<int> _titleList = new List<int>();
        /// <summary>
        /// Not marked packed, so each int is written with its own field tag.
        /// </summary>
        [ProtoMember(2, Name = @"titleList", DataFormat = DataFormat.TwosComplement)]
        public List<int> titleList
        {
            get { return _titleList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }
}
