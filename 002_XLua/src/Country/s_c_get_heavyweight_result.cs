using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// Sent after a claim on the blockbuster panel, with the remaining claim count, decoded by
    /// NationSystemPanelViewData.Result_GetBlockbusterAward. Its one field and number follow its
    /// siblings s_c_get_campWar_heavyweight_result and s_c_get_guildDomainWar_heavyweight_result.
    /// </summary>
    [Serializable, ProtoContract(Name = @"s_c_get_heavyweight_result")]
    public class s_c_get_heavyweight_result : IExtensible
    {
        public s_c_get_heavyweight_result() {}

        private int _nCanGetTimes;
        [ProtoMember(1, IsRequired = true, Name = @"nCanGetTimes", DataFormat = DataFormat.TwosComplement)]
        public int nCanGetTimes
        {
            get { return _nCanGetTimes; }
            set { _nCanGetTimes = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
