using System;
using System.Collections.Generic;
using ProtoBuf;

namespace IconOpen
{
    /// <summary>
    /// The full list of blinking function icons (UIMsgReceive, icon message 2); it replaces the
    /// earlier set. No file of the program gives the list's tag number, so tabIconid carries no
    /// ProtoMember and is empty after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"IconBlink")]
    public class IconBlink : IExtensible
    {
        public IconBlink() {}

        private readonly List<IconBlinkID> _tabIconid = new List<IconBlinkID>();
        public List<IconBlinkID> tabIconid
        {
            get { return _tabIconid; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
