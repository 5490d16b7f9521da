namespace DigSystem {
    
    
    /// <summary>挖掘信息</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DigInfo")]
    public class DigInfo : global::ProtoBuf.IExtensible
    {
        
        private string _strMap;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"strMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strMap
        {
            get { return _strMap ?? ""; }
            set { _strMap = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strMapSpecified
        {
            get { return _strMap != null; }
            set
            {
                if (value == (_strMap == null))
                    _strMap = value ? this.strMap : null;
            }
        }
        private bool ShouldSerializestrMap() { return strMapSpecified; }
        private void ResetstrMap() { strMapSpecified = false; }
        
        private int? _nPosX;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPosX
        {
            get { return _nPosX ?? default(int); }
            set { _nPosX = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPosXSpecified
        {
            get { return _nPosX != null; }
            set 
            {
                if (value == (_nPosX == null)) 
                    _nPosX = value ? this.nPosX : (int?)null;
            }
        }
        private bool ShouldSerializenPosX() { return nPosXSpecified; }
        private void ResetnPosX() { nPosXSpecified = false; }
        
        private int? _nPosY;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"nPosY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPosY
        {
            get { return _nPosY ?? default(int); }
            set { _nPosY = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPosYSpecified
        {
            get { return _nPosY != null; }
            set 
            {
                if (value == (_nPosY == null)) 
                    _nPosY = value ? this.nPosY : (int?)null;
            }
        }
        private bool ShouldSerializenPosY() { return nPosYSpecified; }
        private void ResetnPosY() { nPosYSpecified = false; }
        
        private int? _nTargetid;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"nTargetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTargetid
        {
            get { return _nTargetid ?? default(int); }
            set { _nTargetid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTargetidSpecified
        {
            get { return _nTargetid != null; }
            set 
            {
                if (value == (_nTargetid == null)) 
                    _nTargetid = value ? this.nTargetid : (int?)null;
            }
        }
        private bool ShouldSerializenTargetid() { return nTargetidSpecified; }
        private void ResetnTargetid() { nTargetidSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>到达挖矿位置,处理成功则回 到达确认,返回flag的值</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_DigSystem_Arrival")]
    public class Msg_S2C_DigSystem_Arrival : global::ProtoBuf.IExtensible
    {
        
        private int? _nFlag;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFlag
        {
            get { return _nFlag ?? default(int); }
            set { _nFlag = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nFlagSpecified
        {
            get { return _nFlag != null; }
            set 
            {
                if (value == (_nFlag == null)) 
                    _nFlag = value ? this.nFlag : (int?)null;
            }
        }
        private bool ShouldSerializenFlag() { return nFlagSpecified; }
        private void ResetnFlag() { nFlagSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>发送物品信息(各种类型)</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_DigSystem_Notify_Lottery")]
    public class Msg_S2C_DigSystem_Notify_Lottery : global::ProtoBuf.IExtensible
    {
        
        private readonly global::System.Collections.Generic.List<global::DigSystem.sAwardInfo> _AwardInfo = new global::System.Collections.Generic.List<global::DigSystem.sAwardInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"AwardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::DigSystem.sAwardInfo> AwardInfo
        {
            get { return _AwardInfo; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>获奖的物品id和数量</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sAwardInfo")]
    public class sAwardInfo : global::ProtoBuf.IExtensible
    {
        
        private int _nAwardId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nAwardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAwardId
        {
            get { return _nAwardId; }
            set { _nAwardId = value; }
        }
        
        private int _nAwardNum;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nAwardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAwardNum
        {
            get { return _nAwardNum; }
            set { _nAwardNum = value; }
        }
        
        private int _nIsAward;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nIsAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIsAward
        {
            get { return _nIsAward; }
            set { _nIsAward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
