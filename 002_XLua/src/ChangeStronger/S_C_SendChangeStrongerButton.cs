using System;
using ProtoBuf;

namespace ChangeStronger
{
    /// <summary>
    /// Which "become stronger" button to push (a StrongerButtonOrderOfPushDB id), decoded and kept
    /// by ChangeStrongerLogic.UpdateChangeStrongerBtn. No file of the program gives the field's
    /// tag number, so nType carries no ProtoMember and reads 0 after a decode.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_SendChangeStrongerButton")]
    public class S_C_SendChangeStrongerButton : IExtensible
    {
        public S_C_SendChangeStrongerButton() {}

        private int _nType;
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
