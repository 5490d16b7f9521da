/*
 * Three required ints (nType, nResult and nAllCe) form protobuf-net fields 1 to 3, with an
 * extension slot that preserves undeclared fields.
 */
namespace DragonPulse {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "S_C_Decompose")]
    public class S_C_Decompose : ProtoBuf.IExtensible {
        
        private int _nType;
        private int _nResult;
        private int _nAllCe;
        private ProtoBuf.IExtension extensionObject;
        
        public S_C_Decompose() {
        }
        
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nType {
            get { return _nType; }
            set { _nType = value; }
        }
        
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nResult {
            get { return _nResult; }
            set { _nResult = value; }
        }
        
        /// <summary>
        /// TwosComplement writes each int as a plain varint. Small non-negative values take one or
        /// two bytes, a negative one such as -1 takes ten, and being required, 0 is still written.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = "nAllCe", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nAllCe {
            get { return _nAllCe; }
            set { _nAllCe = value; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
