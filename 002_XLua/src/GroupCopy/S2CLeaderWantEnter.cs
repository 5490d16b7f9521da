/*
 * A server-to-client protobuf-net message with a leader name, a copy name and a remaining-time
 * integer. All three fields are required, so nLeftTime is written even when it is zero, and
 * unknown wire fields are kept in extensionObject.
 */
using System;
using ProtoBuf;
using XLua;

namespace GroupCopy
{
    [Serializable]
    [ProtoContract(Name = "S2CLeaderWantEnter")]
    public class S2CLeaderWantEnter : IExtensible
    {
        /// <summary>
        /// Fields 1 and 2 are strings written as length-prefixed UTF-8, and field 3 is a signed
        /// varint.
        /// </summary>
        private string _strLeaderName;
        private string _strCopyName;
        private int _nLeftTime;


        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = "strLeaderName", DataFormat = DataFormat.Default)]
        public string strLeaderName
        {
            get
            {
                return this._strLeaderName;
            }
            set
            {
                this._strLeaderName = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "strCopyName", DataFormat = DataFormat.Default)]
        public string strCopyName
        {
            get
            {
                return this._strCopyName;
            }
            set
            {
                this._strCopyName = value;
            }
        }

        /// <summary>
        /// With TwosComplement, a negative nLeftTime takes ten bytes; zigzag encoding would need a
        /// different DataFormat on both ends.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "nLeftTime", DataFormat = DataFormat.TwosComplement)]
        public int nLeftTime
        {
            get
            {
                return this._nLeftTime;
            }
            set
            {
                this._nLeftTime = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
