/*
 * Defines the protobuf-net message S_C_MarriagePanel, a server-to-client payload. It carries a
 * target role id as a string, a day count as ulong, and five int fields: a wing id, two ring
 * levels, a love value and the mate's online state. Every field is required, so each is written
 * even when it holds its default. The fields are only stored and returned, with no checks. The
 * Hotfix attribute lets these members be patched from Lua at runtime.
 */
using System;
using ProtoBuf;
using XLua;

namespace MarrySystem
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "S_C_MarriagePanel")]
    public class S_C_MarriagePanel : IExtensible
    {
        public S_C_MarriagePanel() { }

        /// <summary>
        /// The role id here is a string, while SeekingInfo carries its role id as a ulong. Any code
        /// comparing the two must convert one of them.
        /// </summary>
        private string _strTargetRoleId;

        [ProtoMember(1, IsRequired = true, Name = "strTargetRoleId", DataFormat = DataFormat.Default)]
        public string strTargetRoleId
        {
            get
            {
                return _strTargetRoleId;
            }

            set
            {
                _strTargetRoleId = value;
            }
        }

        private ulong _nMarryDay;

        /// <summary>
        /// For a ulong, TwosComplement is a plain unsigned varint. Small values take few bytes, and
        /// the largest values take ten.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "nMarryDay", DataFormat = DataFormat.TwosComplement)]
        public ulong nMarryDay
        {
            get
            {
                return _nMarryDay;
            }

            set
            {
                _nMarryDay = value;
            }
        }

        private int _nWingId;

        /// <summary>
        /// The tag numbers 1 to 7 identify the fields on the wire, not the names. Reordering or
        /// renumbering them breaks compatibility with the server's encoding.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "nWingId", DataFormat = DataFormat.TwosComplement)]
        public int nWingId
        {
            get
            {
                return _nWingId;
            }

            set
            {
                _nWingId = value;
            }
        }

        private int _nMyRingLevel;

        [ProtoMember(4, IsRequired = true, Name = "nMyRingLevel", DataFormat = DataFormat.TwosComplement)]
        public int nMyRingLevel
        {
            get
            {
                return _nMyRingLevel;
            }

            set
            {
                _nMyRingLevel = value;
            }
        }

        private int _nMateRingLevel;

        [ProtoMember(5, IsRequired = true, Name = "nMateRingLevel", DataFormat = DataFormat.TwosComplement)]
        public int nMateRingLevel
        {
            get
            {
                return _nMateRingLevel;
            }

            set
            {
                _nMateRingLevel = value;
            }
        }

        /// <summary>
        /// Encoded as a signed int varint. For example, -1 costs ten bytes, while 300 costs two.
        /// </summary>
        private int _nLoveValue;

        [ProtoMember(6, IsRequired = true, Name = "nLoveValue", DataFormat = DataFormat.TwosComplement)]
        public int nLoveValue
        {
            get
            {
                return _nLoveValue;
            }

            set
            {
                _nLoveValue = value;
            }
        }

        private int _nMateOnlineState;

        [ProtoMember(7, IsRequired = true, Name = "nMateOnlineState", DataFormat = DataFormat.TwosComplement)]
        public int nMateOnlineState
        {
            get
            {
                return _nMateOnlineState;
            }

            set
            {
                _nMateOnlineState = value;
            }
        }

        #region Net_Utils
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net calls this to read or create the extension store. It creates the store only
        /// when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
