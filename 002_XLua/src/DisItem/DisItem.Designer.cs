namespace DisItem {
    
    
    /// <summary>物品信息</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInfo")]
    public class ItemInfo : global::ProtoBuf.IExtensible
    {
        
        private int? _nItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nItemId
        {
            get { return _nItemId ?? default(int); }
            set { _nItemId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nItemIdSpecified
        {
            get { return _nItemId != null; }
            set 
            {
                if (value == (_nItemId == null)) 
                    _nItemId = value ? this.nItemId : (int?)null;
            }
        }
        private bool ShouldSerializenItemId() { return nItemIdSpecified; }
        private void ResetnItemId() { nItemIdSpecified = false; }
        
        private int? _nCount;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCount
        {
            get { return _nCount ?? default(int); }
            set { _nCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountSpecified
        {
            get { return _nCount != null; }
            set 
            {
                if (value == (_nCount == null)) 
                    _nCount = value ? this.nCount : (int?)null;
            }
        }
        private bool ShouldSerializenCount() { return nCountSpecified; }
        private void ResetnCount() { nCountSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>奖励的物品列表</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_DisItem_Optional_Award")]
    public class Msg_S2C_DisItem_Optional_Award : global::ProtoBuf.IExtensible
    {
        
        private readonly global::System.Collections.Generic.List<global::CommonSpace.AwardItemNode> _awardList = new global::System.Collections.Generic.List<global::CommonSpace.AwardItemNode>();
        [global::ProtoBuf.ProtoMember(1, Name=@"awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::CommonSpace.AwardItemNode> awardList
        {
            get { return _awardList; }
        }
        
        private int _TreasureBoxId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TreasureBoxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TreasureBoxId
        {
            get { return _TreasureBoxId; }
            set { _TreasureBoxId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>所选的序号</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_DisItem_Optional_Choice")]
    public class Msg_C2S_DisItem_Optional_Choice : global::ProtoBuf.IExtensible
    {
        
        private int _nIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
