/*
 * Protobuf message carrying a repeated int32 headIconID list at tag 1; an empty list writes
 * nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace headIcon
{
    [Serializable, ProtoContract(Name = @"S_C_HeadIconActivateList")]
    public class S_C_HeadIconActivateList : IExtensible
    {
        /// <summary>
        /// Not marked packed, so each ID is written with its own tag; reading appends to this list.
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
