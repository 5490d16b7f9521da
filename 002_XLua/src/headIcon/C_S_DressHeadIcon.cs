/*
 * Protobuf message with one required int32 field, headIconID at tag 1; its fields and encoding are
 * identical to C_S_ActHeadIcon.
 */
using System;
using ProtoBuf;

namespace headIcon
{
    [Serializable, ProtoContract(Name = @"C_S_DressHeadIcon")]
    public class C_S_DressHeadIcon : IExtensible
    {
        private int _headIconID;

        private IExtension extensionObject;

        /// <summary>
        /// Because the field is required, the ID is written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"headIconID", DataFormat = DataFormat.TwosComplement)]
        public int headIconID
        {
            get { return _headIconID; }
            set { _headIconID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
