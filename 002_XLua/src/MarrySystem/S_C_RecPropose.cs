/*
 * Defines the protobuf-net message S_C_RecPropose, which delivers one required ProposeInfo from
 * the server. It uses the same nested type that C_S_SendPropose sends.
 */
using System;
using ProtoBuf;
using XLua;

namespace MarrySystem
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "S_C_RecPropose")]
    public class S_C_RecPropose : IExtensible
    {
        public S_C_RecPropose() { }

        private MarrySystem.ProposeInfo _RecInfo;

        /// <summary>
        /// Decoded as a nested length-delimited message. The whole ProposeInfo object is replaced
        /// on set, not merged.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "RecInfo", DataFormat = DataFormat.Default)]
        public MarrySystem.ProposeInfo RecInfo
        {
            get
            {
                return _RecInfo;
            }

            set
            {
                _RecInfo = value;
            }
        }

        #region Net_Utils
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
