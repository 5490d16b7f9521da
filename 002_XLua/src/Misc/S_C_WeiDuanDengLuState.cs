/*
 * Defines the protobuf-net message S_C_WeiDuanDengLuState, a server-to-client message with one
 * required int nState at tag 1. The field is written even when it is zero.
 */
using System;
using ProtoBuf;
using XLua;

namespace Misc
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "S_C_WeiDuanDengLuState")]
    public class S_C_WeiDuanDengLuState : IExtensible
    {
        public S_C_WeiDuanDengLuState() { }

        private int _nState;

        /// <summary>
        /// The layout matches S_C_DaWanJiaState, but each message is identified by its own contract
        /// name.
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
