using System;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// The player's own new office, decoded by NationSystemPanelViewData.Update_MyOfficeId. No
    /// file of the program gives the field's tag number, so newOffice carries no ProtoMember and
    /// reads 0 after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"s_c_office_change")]
    public class s_c_office_change : IExtensible
    {
        public s_c_office_change() {}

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
