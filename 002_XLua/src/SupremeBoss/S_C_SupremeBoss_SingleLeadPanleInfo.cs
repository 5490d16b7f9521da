/*
 * A protobuf-net message wrapping exactly one SupremeBossInfo as required field 1, the
 * single-entry counterpart of the list messages that use the same type.
 */
using System;
using ProtoBuf;

namespace SupremeBoss
{
    [Serializable, ProtoContract(Name = @"s_c_supremeBoss_singleLeadPanleInfo")]
    public class s_c_supremeBoss_singleLeadPanleInfo : IExtensible
    {
      
        private SupremeBossInfo _singleleadPanleInfo;
        /// <summary>
        /// Unlike those lists, this property has a setter, so the nested message can be replaced
        /// whole.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"singleleadPanleInfo", DataFormat = DataFormat.Default)]
        public SupremeBossInfo singleleadPanleInfo
        {
            get { return _singleleadPanleInfo; }
            set { _singleleadPanleInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
