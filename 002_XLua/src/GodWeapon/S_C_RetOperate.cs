/*
 * Protobuf-net message contract carrying three required 32-bit integers at tags 1 to 3. The
 * properties only read and write their fields, and the extension hook keeps undeclared fields for
 * re-serialization.
 */
using System;
using ProtoBuf;

namespace GodWeapon
{
    [Serializable]
    [ProtoContract(Name = "S_C_RetOperate")]
    public class S_C_RetOperate : IExtensible
    {
        private int _nType;

        private int _nResult;

        private int _nCe;

        private IExtension extensionObject;

        /// <summary>
        /// Required with TwosComplement: each of the three fields is always emitted as a varint, 0
        /// included, and a negative value costs ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get
            {
                return _nType;
            }
            set
            {
                _nType = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "nResult", DataFormat = DataFormat.TwosComplement)]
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

        [ProtoMember(3, IsRequired = true, Name = "nCe", DataFormat = DataFormat.TwosComplement)]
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
