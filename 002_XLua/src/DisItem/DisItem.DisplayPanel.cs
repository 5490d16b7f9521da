/*
 * Holds two repeated lists of ItemInfo entries as protobuf-net fields 1 and 2. An extension slot
 * keeps any fields the contract does not declare.
 */
namespace DisItem {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "DisplayPanel")]
    public class DisplayPanel : ProtoBuf.IExtensible {
        
        /// <summary>
        /// Readonly and created up front, so the getter never returns null. Deserialization adds
        /// into this same list rather than replacing it.
        /// </summary>
        private readonly System.Collections.Generic.List<ItemInfo> _listAllItem = new System.Collections.Generic.List<ItemInfo>();
        private readonly System.Collections.Generic.List<ItemInfo> _listRealGet = new System.Collections.Generic.List<ItemInfo>();
        private ProtoBuf.IExtension extensionObject;
        
        public DisplayPanel() {
        }
        
        [ProtoBuf.ProtoMember(1, Name = "listAllItem", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ItemInfo> listAllItem {
            get { return _listAllItem; }
        }
        
        [ProtoBuf.ProtoMember(2, Name = "listRealGet", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ItemInfo> listRealGet {
            get { return _listRealGet; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
