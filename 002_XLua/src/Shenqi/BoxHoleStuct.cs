/*
 * Protobuf-net message pairing a hole position with a bag position, each held in a backing field
 * behind a plain property; BoxStruct carries a list of these.
 */
using System;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="BoxHoleStuct")]
    [Hotfix]
    public class BoxHoleStuct : IExtensible
    {
        private int _nHolePos;
        /// <summary>
        /// IsRequired writes the value even when it is 0, and TwosComplement encodes it as a plain
        /// varint.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nHolePos", DataFormat=DataFormat.TwosComplement)]
        public int nHolePos
        {
            get { return this._nHolePos; }
            set { this._nHolePos = value; }
        }
        private int _nBagPos;
        [ProtoMember(2, IsRequired=true, Name="nBagPos", DataFormat=DataFormat.TwosComplement)]
        public int nBagPos
        {
            get { return this._nBagPos; }
            set { this._nBagPos = value; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
