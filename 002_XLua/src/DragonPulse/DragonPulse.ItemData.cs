/*
 * Pairs two required ints, nItemId and nNum, as protobuf-net fields 1 and 2; S_C_RetFindDragon
 * carries a list of these.
 */
namespace DragonPulse {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "ItemData")]
    public class ItemData : ProtoBuf.IExtensible {
        
        private int _nItemId;
        private int _nNum;
        private ProtoBuf.IExtension extensionObject;
        
        public ItemData() {
        }
        
        /// <summary>
        /// Both fields are required, so each is written even when 0. The extension slot keeps any
        /// fields not declared here for re-serialization.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nItemId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nItemId {
            get { return _nItemId; }
            set { _nItemId = value; }
        }
        
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nNum {
            get { return _nNum; }
            set { _nNum = value; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
