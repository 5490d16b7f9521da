using System;
using ProtoBuf;

namespace IconOpen
{
    /// <summary>
    /// One function icon that should blink (UIMsgReceive, icon message 3, and the entries of
    /// IconBlink). No file of the program gives the field's tag number, so nIconid carries no
    /// ProtoMember and reads 0 after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"IconBlinkID")]
    public class IconBlinkID : IExtensible
    {
        public IconBlinkID() {}

        private int _nIconid;
        public int nIconid
        {
            get { return _nIconid; }
            set { _nIconid = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
