/*
 * Pairs a required int, iFormulaId, as field 1 with a repeated int list, iPos, as field 2 in a
 * protobuf-net message with an extension slot.
 */
namespace EquipFusion {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "C_S_ReqEquipFusion")]
    public class C_S_ReqEquipFusion : ProtoBuf.IExtensible {
        
        private int _iFormulaId;
        /// <summary>
        /// Readonly and never null. Each int is written unpacked as its own field-2 entry with its
        /// order kept, and an empty list writes nothing for field 2.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _iPos = new System.Collections.Generic.List<int>();
        private ProtoBuf.IExtension extensionObject;
        
        public C_S_ReqEquipFusion() {
        }
        
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "iFormulaId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iFormulaId {
            get { return _iFormulaId; }
            set { _iFormulaId = value; }
        }
        
        [ProtoBuf.ProtoMember(2, Name = "iPos", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> iPos {
            get { return _iPos; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
