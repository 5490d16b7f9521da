/*
 * Holds one required int, nState, as protobuf-net field 1, plus an extension slot for undeclared
 * fields.
 */
namespace EquipSystem {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "S_C_CapeHide")]
    public class S_C_CapeHide : ProtoBuf.IExtensible {
        
        private int _nState;
        private ProtoBuf.IExtension extensionObject;
        
        public S_C_CapeHide() {
        }
        
        /// <summary>
        /// Being required, nState is always serialized, 0 included. As a varint, a negative value
        /// would take ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nState {
            get { return _nState; }
            set { _nState = value; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
