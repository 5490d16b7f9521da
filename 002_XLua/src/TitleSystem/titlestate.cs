using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TitleSystem
{
    /// <summary>
    /// The states of all the player's titles, decoded by TitleLogic.UpdateTitlePanelData; each
    /// entry has the id, state and time of a titleInfo. No file of the program gives the list's
    /// tag number, so statelist carries no ProtoMember and is empty after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"titlestate")]
    public class titlestate : IExtensible
    {
        public titlestate() {}

        private readonly List<titleInfo> _statelist = new List<titleInfo>();
        public List<titleInfo> statelist
        {
            get { return _statelist; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
