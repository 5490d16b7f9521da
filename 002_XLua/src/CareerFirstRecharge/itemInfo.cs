using System;
using ProtoBuf;

namespace CareerFirstRecharge
{
    /// <summary>
    /// One reward of a first-recharge day: the item (CommonSpace.ItemNode) and an optional label;
    /// labelled rewards are shown in the upper grid of schlpanelData. No file of the program gives
    /// the tag numbers, so the fields carry no ProtoMember and stay at their defaults after a
    /// decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"itemInfo")]
    public class itemInfo : IExtensible
    {
        public itemInfo() {}

        private CommonSpace.ItemNode _info;
        public CommonSpace.ItemNode info
        {
            get { return _info; }
            set { _info = value; }
        }
        private string _label;
        public string label
        {
            get { return _label; }
            set { _label = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
