using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Country
{
    /// <summary>
    /// Content of the change-nation panel, decoded by NationSystemPanelViewData.Open_ChangeInfo.
    /// No file of the program gives the list's tag number, so countryList carries no ProtoMember
    /// and is empty after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"s_c_country_change_ui_data")]
    public class s_c_country_change_ui_data : IExtensible
    {
        public s_c_country_change_ui_data() {}

        private readonly List<ChangeCountryNode> _countryList = new List<ChangeCountryNode>();
        public List<ChangeCountryNode> countryList
        {
            get { return _countryList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
