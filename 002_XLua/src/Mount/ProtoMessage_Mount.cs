/*
 * Declares protobuf-net message contracts in the Mount namespace, each mapping its properties to
 * fixed wire tags. Repeated fields are read-only lists that protobuf-net fills in place, so
 * callers add to them rather than assign them. Optional nCE values pair a nullable backing field
 * with nCESpecified, ShouldSerializenCE and ResetnCE, so an absent value can be told apart from an
 * explicit zero. Every class keeps an extension object, so fields unknown to its contract survive
 * a read and rewrite.
 */
using System;
using System.Collections.Generic;
namespace Mount
{    
    /// <summary>
    /// Holds the current node list, the nodes from the last wash and an optional nCE. Tags 1 to 3
    /// must stay as declared for existing encoded data to decode the same way.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"S_C_WashingMarrowPanel")]
    [Serializable]
    public class S_C_WashingMarrowPanel : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Readonly with no setter, so protobuf-net appends decoded items into this list.
        /// Deserializing into an instance that already holds nodes merges the new nodes with the
        /// old ones rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Mount.WashingMarrowNode> _list = new global::System.Collections.Generic.List<Mount.WashingMarrowNode>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mount.WashingMarrowNode> list
        {
            get { return _list; }
        }
      

        /// <summary>
        /// Has the same element type as tag 1 but is a separate field. Nodes sent under tag 2 never
        /// land in the tag 1 list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Mount.WashingMarrowNode> _lastWashResult = new global::System.Collections.Generic.List<Mount.WashingMarrowNode>();
        [global::ProtoBuf.ProtoMember(2, Name=@"lastWashResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mount.WashingMarrowNode> lastWashResult
        {
            get { return _lastWashResult; }
        }
      
        /// <summary>
        /// Null means the field was absent on the wire. The getter maps null to 0, so reading nCE
        /// alone cannot tell an absent value from an explicit zero.
        /// </summary>
        private long? _nCE;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nCE
        {
            get { return _nCE ?? default(long); }
            set { _nCE = value; }
        }
        /// <summary>
        /// Hidden from designers and XML serialization. It reports whether _nCE holds a value, and
        /// only the optional-field handling uses it.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nCESpecified
        {
            get { return _nCE != null; }
            // Acts only when the request changes state. Setting true on a null field stores the
            // getter's current value, which is 0; setting false on a set field clears it. Example:
            // after nCE = 7 and then nCESpecified = false, nCE reads 0 and is no longer written.
            set { if (value == (_nCE == null)) _nCE = value ? this.nCE : (long?)null; }
        }
        /// <summary>
        /// Follows the ShouldSerialize/Reset naming pattern that protobuf-net looks up by name. Tag
        /// 3 is written only when a value was set, including an explicit 0, and Reset returns the
        /// field to absent.
        /// </summary>
        private bool ShouldSerializenCE() { return nCESpecified; }
        private void ResetnCE() { nCESpecified = false; }  
        
        /// <summary>
        /// Backs the explicit IExtensible implementation and stays null until GetExtensionObject is
        /// called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries an item id, a list of lock ids and nAutoBuy. Tags 1 and 3 are required, so they are
    /// written even when 0, while an empty tag 2 list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"C_S_WashingMarrow")]
    [Serializable]
    public class C_S_WashingMarrow : global::ProtoBuf.IExtensible
    {
        private int _nItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return _nItemId; }
            set { _nItemId = value; }
        }
        /// <summary>
        /// TwosComplement encodes each int as a plain varint, so a negative id takes ten bytes. An
        /// empty list emits no tag 2 data at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _nLockId = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"nLockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> nLockId
        {
            get { return _nLockId; }
        }
      
        /// <summary>
        /// No range check is made here; whatever int is set is encoded as is.
        /// </summary>
        private int _nAutoBuy;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nAutoBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAutoBuy
        {
            get { return _nAutoBuy; }
            set { _nAutoBuy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Unlike the panel message, nCE here is required at tag 1 and has no nullable backing. It
    /// cannot be marked absent, and a 0 is written as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"S_C_WashingMarrow")]
    [Serializable]
    public class S_C_WashingMarrow : global::ProtoBuf.IExtensible
    {
        private long _nCE;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nCE
        {
            get { return _nCE; }
            set { _nCE = value; }
        }

        private readonly global::System.Collections.Generic.List<Mount.WashingMarrowNode> _list = new global::System.Collections.Generic.List<Mount.WashingMarrowNode>();
        [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mount.WashingMarrowNode> list
        {
            get { return _list; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries nodes at tag 1, attrKeyValue entries at tag 2 and an optional nCE at tag 3. It uses
    /// the same optional-nCE pattern as S_C_WashingMarrowPanel.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"S_C_SaveWashingMarrowResult")]
    [Serializable]
    public class S_C_SaveWashingMarrowResult : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<Mount.WashingMarrowNode> _list = new global::System.Collections.Generic.List<Mount.WashingMarrowNode>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mount.WashingMarrowNode> list
        {
            get { return _list; }
        }

        private readonly global::System.Collections.Generic.List<Mount.attrKeyValue> _attrList = new global::System.Collections.Generic.List<Mount.attrKeyValue>();
        [global::ProtoBuf.ProtoMember(2, Name=@"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mount.attrKeyValue> attrList
        {
            get { return _attrList; }
        }
      
        private long? _nCE;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nCE
        {
            get { return _nCE ?? default(long); }
            set { _nCE = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nCESpecified
        {
            get { return _nCE != null; }
            set { if (value == (_nCE == null)) _nCE = value ? this.nCE : (long?)null; }
        }
        private bool ShouldSerializenCE() { return nCESpecified; }
        private void ResetnCE() { nCESpecified = false; }  
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Has a single required string at tag 1, which protobuf-net writes as length-prefixed UTF-8
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"C_S_MountRename")]
    [Serializable]
    public class C_S_MountRename : global::ProtoBuf.IExtensible
    {
        private string _sName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Has the same field, tag and format as C_S_MountRename, so bytes written by one decode as the
    /// other. Only the class and contract name differ.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"S_C_MountRenameResult")]
    [Serializable]
    public class S_C_MountRenameResult : global::ProtoBuf.IExtensible
    {
        private string _sName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// nSucc is a plain required int at tag 1; this type gives its values no meaning of its own.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"S_C_CancelWashingMarrowResult")]
    [Serializable]
    public class S_C_CancelWashingMarrowResult : global::ProtoBuf.IExtensible
    {
        private int _nSucc;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSucc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSucc
        {
            get { return _nSucc; }
            set { _nSucc = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries two attrKeyValue lists at tags 1 and 2, both filled in place like the other repeated
    /// fields. Tag 3 holds the same nullable nCE with its Specified and ShouldSerialize pair.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"S_C_ExtraConversionRate")]
    [Serializable]
    public class S_C_ExtraConversionRate : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<Mount.attrKeyValue> _extraConversionRateList = new global::System.Collections.Generic.List<Mount.attrKeyValue>();
        [global::ProtoBuf.ProtoMember(1, Name=@"extraConversionRateList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mount.attrKeyValue> extraConversionRateList
        {
            get { return _extraConversionRateList; }
        }

        private readonly global::System.Collections.Generic.List<Mount.attrKeyValue> _attrList = new global::System.Collections.Generic.List<Mount.attrKeyValue>();
        [global::ProtoBuf.ProtoMember(2, Name=@"attrList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mount.attrKeyValue> attrList
        {
            get { return _attrList; }
        }
      
        private long? _nCE;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nCE
        {
            get { return _nCE ?? default(long); }
            set { _nCE = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nCESpecified
        {
            get { return _nCE != null; }
            set { if (value == (_nCE == null)) _nCE = value ? this.nCE : (long?)null; }
        }
        private bool ShouldSerializenCE() { return nCESpecified; }
        private void ResetnCE() { nCESpecified = false; }  
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Pairs a facade id with a default mount name. Both are required, so tag 1 is written even
    /// when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"S_C_ChangeModel")]
    [Serializable]
    public class S_C_ChangeModel : global::ProtoBuf.IExtensible
    {
        private int _nFacadeId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nFacadeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFacadeId
        {
            get { return _nFacadeId; }
            set { _nFacadeId = value; }
        }
        private string _sDefauleMountName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sDefauleMountName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDefauleMountName
        {
            get { return _sDefauleMountName; }
            set { _sDefauleMountName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
