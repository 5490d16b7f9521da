/*
 * Carries one required int, nType, as protobuf-net field 1, plus an extension slot for undeclared
 * fields.
 */
namespace DragonPulse {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "C_S_FindDragon")]
    public class C_S_FindDragon : ProtoBuf.IExtensible {
        
        private int _nType;
        private ProtoBuf.IExtension extensionObject;
        
        public C_S_FindDragon() {
        }
        
        /// <summary>
        /// IsRequired writes the field even when it is 0. TwosComplement encodes it as a plain
        /// varint, so a negative value takes ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nType {
            get { return _nType; }
            set { _nType = value; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
