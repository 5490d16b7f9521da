/*
 * A server-to-client protobuf-net message holding a single required status code, nStatus, with no
 * logic beyond the field and the extension store.
 */
using System;
using ProtoBuf;

namespace GrabFlagWar
{
    [Serializable]
    [ProtoContract(Name = "Msg_S2C_SignUpStatus")]
    public class Msg_S2C_SignUpStatus : IExtensible
    {
        private int _nStatus;
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired makes protobuf-net write the field every time, even when nStatus is zero.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nStatus", DataFormat = DataFormat.TwosComplement)]
        public int nStatus
        {
            get => this._nStatus;
            set => this._nStatus = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
