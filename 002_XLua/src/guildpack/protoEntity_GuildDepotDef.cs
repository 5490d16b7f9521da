/*
 * Defines depot message contracts: a response carrying one integral value, an ItemSet entry with a
 * required type and two optional numbers, and a request and a response that each carry a list of
 * ItemSet entries. ItemSet stores its optional fields in nullable backing fields with matching
 * Specified flags, so a field that was never set is told apart from one set to 0 and is left off
 * the wire. The two list messages create their list in the constructor and expose it without a
 * setter, so callers and the deserializer add entries to that same list.
 */
namespace guildpack
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Depot_Integral_Res")]
    public class S_C_Depot_Integral_Res : global::ProtoBuf.IExtensible
    {
        public S_C_Depot_Integral_Res() {}
        
        private int _nIntegral;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIntegral
        {
            get { return _nIntegral; }
            set { _nIntegral = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemSet")]
    public class ItemSet : global::ProtoBuf.IExtensible
    {
        public ItemSet() {}
        
        private int _nType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        /// <summary>
        /// Null means the field is absent; the property getter then reports 0, so check
        /// nStageSpecified to tell absent from an explicit 0.
        /// </summary>
        private int? _nStage = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nStage
        {
            // Setting nStage, even to 0, stores a value and makes nStageSpecified true, so the
            // field will then be written.
            get { return _nStage ?? default(int); }
            set { _nStage = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStageSpecified
        {
            get { return _nStage != null; }
            // Only a change of state acts: on a fresh object, setting true stores the current
            // getter value 0, so tag 2 is then written as 0; setting false clears a stored value;
            // setting the flag to its current state does nothing.
            set { if (value == (_nStage == null)) _nStage = value ? this.nStage : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and writes tag 2 only when it returns
        /// true.
        /// </summary>
        private bool ShouldSerializenStage() { return nStageSpecified; }
        /// <summary>
        /// Clearing through the flag returns the field to absent rather than to 0.
        /// </summary>
        private void ResetnStage() { nStageSpecified = false; }
        
        /// <summary>
        /// Works the same way as nStage: null means absent, and the getter then returns 0.
        /// </summary>
        private int? _nQuality = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nQuality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nQuality
        {
            get { return _nQuality ?? default(int); }
            set { _nQuality = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nQualitySpecified
        {
            get { return _nQuality != null; }
            // Same rule as nStageSpecified: true on an absent field stores 0, and false clears any
            // stored quality.
            set { if (value == (_nQuality == null)) _nQuality = value ? this.nQuality : (int?)null; }
        }
        private bool ShouldSerializenQuality() { return nQualitySpecified; }
        private void ResetnQuality() { nQualitySpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Depot_Auto_Destroy_Set_Res")]
    public class S_C_Depot_Auto_Destroy_Set_Res : global::ProtoBuf.IExtensible
    {
        public S_C_Depot_Auto_Destroy_Set_Res()
        {
            // Creating the list here guarantees setList is never null, even when a received
            // message holds no entries.
            _setList = new global::System.Collections.Generic.List<ItemSet>();
        }
        
        private readonly global::System.Collections.Generic.List<ItemSet> _setList;
        /// <summary>
        /// Each ItemSet is written as its own length-delimited entry under tag 1, in list order; an
        /// empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"setList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemSet> setList
        {
            get { return _setList; }
        }
            
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Depot_Auto_Destroy_Set_Req")]
    public class C_S_Depot_Auto_Destroy_Set_Req : global::ProtoBuf.IExtensible
    {
        public C_S_Depot_Auto_Destroy_Set_Req()
        {
            // The list exists from construction, so a sender fills a new request by adding ItemSet
            // entries to info.
            _info = new global::System.Collections.Generic.List<ItemSet>();
        }
        
        private readonly global::System.Collections.Generic.List<ItemSet> _info;
        /// <summary>
        /// As in the response, every entry becomes a separate tag 1 record, and decoding appends
        /// entries to this instance's list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemSet> info
        {
            get { return _info; }
        }
            
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
