/*
 * Holds a required bool, nResult, as field 1 and a repeated list of ItemData messages as field 2.
 * Each list entry is encoded as a nested, length-prefixed message.
 */
namespace DragonPulse {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "S_C_RetFindDragon")]
    public class S_C_RetFindDragon : ProtoBuf.IExtensible {
        
        private bool _nResult;
        /// <summary>
        /// Readonly and created up front, so the getter never returns null, and an empty list
        /// simply writes no field-2 entries.
        /// </summary>
        private readonly System.Collections.Generic.List<ItemData> _tItemList = new System.Collections.Generic.List<ItemData>();
        private ProtoBuf.IExtension extensionObject;
        
        public S_C_RetFindDragon() {
        }
        
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nResult", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool nResult {
            get { return _nResult; }
            set { _nResult = value; }
        }
        
        [ProtoBuf.ProtoMember(2, Name = "tItemList", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ItemData> tItemList {
            get { return _tItemList; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
