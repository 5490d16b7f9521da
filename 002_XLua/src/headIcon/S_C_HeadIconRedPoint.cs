/*
 * Protobuf message with a repeated int32 list, headIconID, at tag 1, laid out the same as
 * S_C_HeadIconActivateList.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace headIcon
{
    [Serializable, ProtoContract(Name = @"S_C_HeadIconRedPoint")]
    public class S_C_HeadIconRedPoint : IExtensible
    {
        /// <summary>
        /// Readonly and created up front, so the getter never returns null, even when no IDs
        /// arrived.
        /// </summary>
        private readonly List<int> _headIconID = new List<int>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"headIconID", DataFormat = DataFormat.TwosComplement)]
        public List<int> headIconID
        {
            get { return _headIconID; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
