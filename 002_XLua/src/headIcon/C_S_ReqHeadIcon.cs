/*
 * Protobuf message sending a single required int32 flag, reqRedPointFg, as tag 1.
 */
using System;
using ProtoBuf;

namespace headIcon
{
    [Serializable, ProtoContract(Name = @"C_S_ReqHeadIcon")]
    public class C_S_ReqHeadIcon : IExtensible
    {

        /// <summary>
        /// Defaults to 0, and since the field is required that 0 is still put on the wire rather
        /// than omitted.
        /// </summary>
        private int _reqRedPointFg;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"reqRedPointFg", DataFormat = DataFormat.TwosComplement)]
        public int reqRedPointFg
        {
            get { return _reqRedPointFg; }
            set { _reqRedPointFg = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
