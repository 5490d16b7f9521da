/*
 * Defines the protobuf-net message C_S_MarriageSeeking, a client-to-server request carrying a
 * label string and an integer money type. Both fields are marked required, so nMoneyType is
 * written even when it is zero.
 */
using System;
using ProtoBuf;
using XLua;

namespace MarrySystem
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "C_S_MarriageSeeking")]
    public class C_S_MarriageSeeking : IExtensible
    {
        public C_S_MarriageSeeking() { }

        private string _strLable;

        [ProtoMember(1, IsRequired = true, Name = "strLable", DataFormat = DataFormat.Default)]
        public string strLable
        {
            get
            {
                return _strLable;
            }

            set
            {
                _strLable = value;
            }
        }

        /// <summary>
        /// Encoded as a varint, so a negative money type takes ten bytes on the wire.
        /// </summary>
        private int _nMoneyType;

        [ProtoMember(2, IsRequired = true, Name = "nMoneyType", DataFormat = DataFormat.TwosComplement)]
        public int nMoneyType
        {
            get
            {
                return _nMoneyType;
            }

            set
            {
                _nMoneyType = value;
            }
        }

        #region Net_Utils
        /// <summary>
        /// Holds fields the reader does not recognise. Keeping them lets a newer sender's extra
        /// data survive a re-serialize instead of being lost.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
