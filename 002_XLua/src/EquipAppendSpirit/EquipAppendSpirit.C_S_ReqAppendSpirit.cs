/*
 * Carries one required int, nPos, as protobuf-net field 1, with an extension slot that keeps
 * undeclared fields for round-tripping.
 */
namespace EquipAppendSpirit {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "C_S_ReqAppendSpirit")]
    public class C_S_ReqAppendSpirit : ProtoBuf.IExtensible {
        
        private int _nPos;
        private ProtoBuf.IExtension extensionObject;
        
        public C_S_ReqAppendSpirit() {
        }
        
        /// <summary>
        /// Required, so nPos is written even at 0. Varint encoding makes a negative value cost ten
        /// bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nPos", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nPos {
            get { return _nPos; }
            set { _nPos = value; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
