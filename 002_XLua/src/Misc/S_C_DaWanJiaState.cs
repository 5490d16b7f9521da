/*
 * Defines the protobuf-net message S_C_DaWanJiaState, a server-to-client message with one required
 * int, nState. The field is written even when it is zero.
 */
using System;
using ProtoBuf;
using XLua;

namespace Misc
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "S_C_DaWanJiaState")]
    public class S_C_DaWanJiaState : IExtensible
    {
        public S_C_DaWanJiaState() { }

        private int _nState;

        /// <summary>
        /// Encoded as a signed varint, so values from 0 to 127 take one byte and negative values
        /// take ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get
            {
                return _nState;
            }

            set
            {
                _nState = value;
            }
        }

        #region Net_Utils
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
