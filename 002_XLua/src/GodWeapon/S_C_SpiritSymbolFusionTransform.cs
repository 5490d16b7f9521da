/*
 * Protobuf-net message contract with two required 32-bit integers at tags 1 and 2. The properties
 * only read and write their fields, and there is no validation or shared state.
 */
using System;
using ProtoBuf;

namespace GodWeapon
{
    [Serializable]
    [ProtoContract(Name = "S_C_SpiritSymbolFusionTransform")]
    public class S_C_SpiritSymbolFusionTransform : IExtensible
    {
        private int _nResult;

        private int _nCe;

        private IExtension extensionObject;

        /// <summary>
        /// Required, so 0 is written explicitly rather than omitted. TwosComplement makes negative
        /// values plain ten-byte varints.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nResult", DataFormat = DataFormat.TwosComplement)]
        public int nResult
        {
            get
            {
                return _nResult;
            }
            set
            {
                _nResult = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "nCe", DataFormat = DataFormat.TwosComplement)]
        public int nCe
        {
            get
            {
                return _nCe;
            }
            set
            {
                _nCe = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
