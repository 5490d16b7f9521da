/*
 * Holds one required int, nResult, as protobuf-net field 1, plus an extension slot for any fields
 * the contract does not declare.
 */
namespace EquipAppendSpirit {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "S_C_AppendSpiritResult")]
    public class S_C_AppendSpiritResult : ProtoBuf.IExtensible {
        
        private int _nResult;
        private ProtoBuf.IExtension extensionObject;
        
        public S_C_AppendSpiritResult() {
        }
        
        /// <summary>
        /// IsRequired forces nResult onto the wire even when it is 0, so it is never missing from a
        /// serialized message.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nResult {
            get { return _nResult; }
            set { _nResult = value; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
