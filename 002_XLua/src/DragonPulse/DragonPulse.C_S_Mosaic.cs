/*
 * Carries a required nType, two optional ints (nStarPos and nTargetPos) and a repeated int list as
 * protobuf-net fields 1 to 4. Each optional int has a nullable backing field, so unset stays
 * distinct from 0. Its getter returns 0 when unset, its Specified property reports and toggles
 * presence, and ShouldSerialize and Reset let protobuf-net skip or clear it.
 */
namespace DragonPulse {
    
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = "C_S_Mosaic")]
    public class C_S_Mosaic : ProtoBuf.IExtensible {
        
        private int _nType;
        /// <summary>
        /// Null means the field is absent from the message; assigning through nStarPos, even the
        /// value 0, makes it present.
        /// </summary>
        private int? _nStarPos;
        private int? _nTargetPos;
        /// <summary>
        /// Readonly, so the getter never returns null. Each int is written unpacked as its own
        /// field-4 entry, in order.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _nDecomType = new System.Collections.Generic.List<int>();
        private ProtoBuf.IExtension extensionObject;
        
        public C_S_Mosaic() {
        }
        
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nType {
            get { return _nType; }
            set { _nType = value; }
        }
        
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nStarPos", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nStarPos {
            get { return _nStarPos.GetValueOrDefault(); }
            set { _nStarPos = value; }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool nStarPosSpecified {
            get { return _nStarPos.HasValue; }
            set {
                // Acts only when presence changes. Switching on while unset stores the getter's 0,
                // so field 2 is then written as 0; switching off clears it.
                if (value == !_nStarPos.HasValue) {
                    _nStarPos = value ? (int?)nStarPos : null;
                }
            }
        }
        
        /// <summary>
        /// protobuf-net finds this by naming convention and calls it to decide whether to write
        /// field 2 at all.
        /// </summary>
        private bool ShouldSerializenStarPos() {
            return nStarPosSpecified;
        }
        
        private void ResetnStarPos() {
            nStarPosSpecified = false;
        }
        
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "nTargetPos", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nTargetPos {
            get { return _nTargetPos.GetValueOrDefault(); }
            set { _nTargetPos = value; }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool nTargetPosSpecified {
            get { return _nTargetPos.HasValue; }
            set {
                if (value == !_nTargetPos.HasValue) {
                    _nTargetPos = value ? (int?)nTargetPos : null;
                }
            }
        }
        
        private bool ShouldSerializenTargetPos() {
            return nTargetPosSpecified;
        }
        
        private void ResetnTargetPos() {
            nTargetPosSpecified = false;
        }
        
        [ProtoBuf.ProtoMember(4, Name = "nDecomType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> nDecomType {
            get { return _nDecomType; }
        }
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
