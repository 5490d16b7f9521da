using System;
using ProtoBuf;

namespace ChangeName
{
    /// <summary>
    /// Asks to rename the player (change_name message 100): the new name and the kind of rename
    /// (tp 2 is the free one offered at login). No file of the program gives the tag numbers, so
    /// the fields carry no ProtoMember and are not written to the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"c_s_change_name")]
    public class c_s_change_name : IExtensible
    {
        public c_s_change_name() {}

        private string _newName;
        public string newName
        {
            get { return _newName; }
            set { _newName = value; }
        }
        private int _tp;
        public int tp
        {
            get { return _tp; }
            set { _tp = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
