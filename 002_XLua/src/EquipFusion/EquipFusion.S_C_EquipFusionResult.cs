/*
 * Holds one required int, iResult, as protobuf-net field 1, with an extension slot that keeps
 * undeclared fields when re-serialized.
 */
namespace EquipFusion {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "S_C_EquipFusionResult")]
    public class S_C_EquipFusionResult : ProtoBuf.IExtensible {
        
        private int _iResult;
        private ProtoBuf.IExtension extensionObject;
        
        public S_C_EquipFusionResult() {
        }
        
        /// <summary>
        /// Required, so iResult is written even at 0. TwosComplement stores it as a plain varint,
        /// ten bytes if negative.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iResult {
            get { return _iResult; }
            set { _iResult = value; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
