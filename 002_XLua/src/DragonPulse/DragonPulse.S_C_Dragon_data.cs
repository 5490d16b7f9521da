/*
 * Two required ints, nAllCe and nUiId, make up this protobuf-net message as fields 1 and 2, with
 * an extension slot for fields the contract does not list.
 */
namespace DragonPulse {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "S_C_Dragon_data")]
    public class S_C_Dragon_data : ProtoBuf.IExtensible {
        
        private int _nAllCe;
        private int _nUiId;
        private ProtoBuf.IExtension extensionObject;
        
        public S_C_Dragon_data() {
        }
        
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nAllCe", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nAllCe {
            get { return _nAllCe; }
            set { _nAllCe = value; }
        }
        
        /// <summary>
        /// As a required field, nUiId is written on every serialize, 0 included, so it is never
        /// missing from the output.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nUiId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nUiId {
            get { return _nUiId; }
            set { _nUiId = value; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
