using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// The nation war announcement of the blockbuster panel, decoded by
    /// NationSystemPanelViewData.Update_Blockbuster. The fields and their numbers follow its
    /// siblings s_c_campWar_heavyweight_panel and s_c_guildDomainWar_heavyweight_panel: the
    /// announcement (optional, null when no war is announced) is 1, the remaining claim count is
    /// 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"s_c_heavyweight_panel")]
    public class s_c_heavyweight_panel : IExtensible
    {
        public s_c_heavyweight_panel() {}

        private WarAnnounce _announce;
        [ProtoMember(1, IsRequired = false, Name = @"announce", DataFormat = DataFormat.Default)]
        public WarAnnounce announce
        {
            get { return _announce; }
            set { _announce = value; }
        }
        private int _nCanGetTimes;
        [ProtoMember(2, IsRequired = true, Name = @"nCanGetTimes", DataFormat = DataFormat.TwosComplement)]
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
