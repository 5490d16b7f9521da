/*
 * Declares the protobuf-net messages for boss state. sPowerBossInfo holds one boss's ID, relive
 * time and refresh flag. Three of the Msg types carry it, either as a repeated list or as a single
 * entry, and the client-to-server message sends just a boss ID. Each message keeps unknown wire
 * fields in its own extension object, and the messages that hold a list create it in the
 * constructor, so their getters never return null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO.Compression;
using ProtoBuf;

namespace PowerBoss
{
        /**
     * < 权力Boss结构体
     */
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "sPowerBossInfo")]
    public class sPowerBossInfo : global::ProtoBuf.IExtensible
    {
        public sPowerBossInfo() { }
        
        private int _nPowerBossID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nPowerBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPowerBossID
        {
            get { return _nPowerBossID; }
            set { _nPowerBossID = value; }
        }
        private int _nReliveTime;
        /// <summary>
        /// Stored as a raw int with no unit given in the code, and because the field is required a
        /// zero value is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nReliveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nReliveTime
        {
            get { return _nReliveTime; }
            set { _nReliveTime = value; }
        }
        private int _nIsRefresh;
        /// <summary>
        /// An int rather than a bool, so any value goes on the wire as a varint, and because the
        /// field is required a 0 is still written explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "nIsRefresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIsRefresh
        {
            get { return _nIsRefresh; }
            set { _nIsRefresh = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lets protobuf-net keep fields it cannot map to a member, so a message that is read and
        /// written again keeps them; the backing object is created only when createIfMissing is
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Msg_S2C_PowerBoss_Notify_PowerBossInfo")]
    public class Msg_S2C_PowerBoss_Notify_PowerBossInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created here and the field is readonly, so deserialization adds entries to
        /// this same list, and reading into an instance that is already filled appends to it rather
        /// than replacing it.
        /// </summary>
        public Msg_S2C_PowerBoss_Notify_PowerBossInfo() {            _PowerBossInfo = new List<sPowerBossInfo>();
                }
        
        private readonly List<sPowerBossInfo> _PowerBossInfo;
        /// <summary>
        /// Repeated field 1, where each sPowerBossInfo is written as its own length-prefixed
        /// embedded message and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = "PowerBossInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<sPowerBossInfo> PowerBossInfo
        {
            get { return _PowerBossInfo; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Msg_C2S_PowerBoss_Notify_EnterScene")]
    public class Msg_C2S_PowerBoss_Notify_EnterScene : global::ProtoBuf.IExtensible
    {
        public Msg_C2S_PowerBoss_Notify_EnterScene() { }
        
        private int _nPowerBossID;
        /// <summary>
        /// The only field of the client-to-server message, and because it is required a zero ID is
        /// still sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nPowerBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPowerBossID
        {
            get { return _nPowerBossID; }
            set { _nPowerBossID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Msg_S2C_PowerBoss_LeadPanleInfo")]
    public class Msg_S2C_PowerBoss_LeadPanleInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Follows the same pattern as the notify message: the list exists from construction and
        /// has no setter, so callers fill it with Add.
        /// </summary>
        public Msg_S2C_PowerBoss_LeadPanleInfo() {            _leadPanleInfo = new List<sPowerBossInfo>();
                }
        
        private readonly List<sPowerBossInfo> _leadPanleInfo;
        [global::ProtoBuf.ProtoMember(1, Name = "leadPanleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<sPowerBossInfo> leadPanleInfo
        {
            get { return _leadPanleInfo; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "Msg_S2C_PowerBoss_SingleLeadPanleInfo")]
    public class Msg_S2C_PowerBoss_SingleLeadPanleInfo : global::ProtoBuf.IExtensible
    {
        public Msg_S2C_PowerBoss_SingleLeadPanleInfo() { }
        
        /// <summary>
        /// Starts null because no constructor creates it, unlike the list members of the other
        /// messages.
        /// </summary>
        private sPowerBossInfo _singleleadPanleInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "singleleadPanleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public sPowerBossInfo singleleadPanleInfo
        {
            get { return _singleleadPanleInfo; }
            set { _singleleadPanleInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
