using System;
using ProtoBuf;

namespace TipsPanelSpace
{
    /// <summary>
    /// One button of a server tip panel (TipsPanelInfo.buttonList): its id (1 the left button) and
    /// the seconds it counts down. No file of the program gives the tag numbers, so the fields
    /// carry no ProtoMember and stay at their defaults after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TipsPanelButton")]
    public class TipsPanelButton : IExtensible
    {
        public TipsPanelButton() {}

        private int _nButtonID;
        public int nButtonID
        {
            get { return _nButtonID; }
            set { _nButtonID = value; }
        }
        private int _nTime;
        public int nTime
        {
            get { return _nTime; }
            set { _nTime = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
