using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// Another player's new office (srcId is the role id), decoded by
    /// NationSystemPanelViewData.UpdateOtherPlayerOfficeId. No file of the program gives the tag
    /// numbers, so the fields carry no ProtoMember.
    /// </summary>
    [Serializable, ProtoContract(Name = @"s_c_Inform_office_change")]
    public class s_c_Inform_office_change : IExtensible
    {
        public s_c_Inform_office_change() {}

        private ulong _srcId;
        public ulong srcId
        {
            get { return _srcId; }
            set { _srcId = value; }
        }
        private int _newOffice;
        public int newOffice
        {
            get { return _newOffice; }
            set { _newOffice = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
