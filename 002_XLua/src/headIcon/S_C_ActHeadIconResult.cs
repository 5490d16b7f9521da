/*
 * Protobuf message with required int32 fields nResult (tag 1) and headIconID (tag 2).
 */
using System;
using ProtoBuf;

namespace headIcon
{
    [Serializable, ProtoContract(Name = @"S_C_ActHeadIconResult")]
    public class S_C_ActHeadIconResult : IExtensible
    {
        private int _nResult;
        private int _headIconID;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"nResult", DataFormat = DataFormat.TwosComplement)]
        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"headIconID", DataFormat = DataFormat.TwosComplement)]
        public int headIconID
        {
            get { return _headIconID; }
            set { _headIconID = value; }
        }

        /// <summary>
        /// Passes the field by ref so the helper can create and store the extension on first use;
        /// with createIfMissing false it returns the current value, which is null until an unknown
        /// field is kept.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
