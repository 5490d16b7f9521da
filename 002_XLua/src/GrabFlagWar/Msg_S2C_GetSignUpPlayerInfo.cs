/*
 * A server-to-client protobuf-net message that pairs a required status integer with a repeated
 * list of sSignUpPlayerInfo entries. The list is created once and exposed only through a getter,
 * so the deserializer appends to it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GrabFlagWar
{
    [Serializable]
    [ProtoContract(Name = "Msg_S2C_GetSignUpPlayerInfo")]
    public class Msg_S2C_GetSignUpPlayerInfo : IExtensible
    {
        private int _nStatus;
        /// <summary>
        /// The list is readonly and created up front, so lstSignUpPlayerInfo is never null, and
        /// protobuf-net adds decoded entries to this same instance.
        /// </summary>
        private readonly List<sSignUpPlayerInfo> _lstSignUpPlayerInfo = new List<sSignUpPlayerInfo>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = "nStatus", DataFormat = DataFormat.TwosComplement)]
        public int nStatus
        {
            get => this._nStatus;
            set => this._nStatus = value;
        }

        [ProtoMember(2, Name = "lstSignUpPlayerInfo", DataFormat = DataFormat.Default)]
        public List<sSignUpPlayerInfo> lstSignUpPlayerInfo => this._lstSignUpPlayerInfo;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
