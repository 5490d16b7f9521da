using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TitleSystem
{
    /// <summary>
    /// The red points of the title tabs, decoded by TitleLogic.UpdateUpLeftRedPointData. No file
    /// of the program gives the list's tag number, so labelRedPointList carries no ProtoMember and
    /// is empty after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"labelRedPoint")]
    public class labelRedPoint : IExtensible
    {
        public labelRedPoint() {}

        private readonly List<labelRedPointInfo> _labelRedPointList = new List<labelRedPointInfo>();
        public List<labelRedPointInfo> labelRedPointList
        {
            get { return _labelRedPointList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
