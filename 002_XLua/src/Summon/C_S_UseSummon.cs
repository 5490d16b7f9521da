/*
 * A protobuf-net message pairing an int, nItemId, at field 1 with a string, sEditText, at field 2;
 * the string's backing field sits below its property, which changes nothing because only the
 * ProtoMember numbers fix the wire layout.
 */
using System;
using ProtoBuf;

namespace Summon
{
    [Serializable, ProtoContract(Name = @"C_S_UseSummon")]
    public class C_S_UseSummon : IExtensible
    {
        private int _nItemId;

        [ProtoMember(1, IsRequired = true, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return _nItemId; }
            set { _nItemId = value; }
        }

        /// <summary>
        /// DataFormat.Default on a string means it is written as length-prefixed UTF-8 text.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"sEditText", DataFormat = DataFormat.Default)]
        public string sEditText
        {
            get { return _sEditText; }
            set { _sEditText = value; }
        }
        private string _sEditText;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
