/*
 * Defines protobuf-net message contracts for the guild domain war exchange. The C_S_ types carry
 * only a domain id, and the S_C_ types carry the matching replies. S_C_DomainPanelData holds a
 * list of DomainPanelNode entries, and both DomainPanelNode and S_C_DomainInfo hold
 * CaptureRecordNode values. Optional scalars pair a nullable backing field with a Specified flag
 * so that an unset value is left off the wire. Repeated fields are readonly lists that are created
 * in the constructor and filled in place during deserialization.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Xml.Serialization;
namespace GuildDomainWar
{
    /// <summary>
    /// One domain's entry in the panel snapshot; S_C_DomainPanelData.domainList serializes these as
    /// repeated field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DomainPanelNode")]
    public class DomainPanelNode : IExtensible
    {
        /// <summary>
        /// The list has to exist before deserialization because sBidGuildName has no setter, so
        /// protobuf-net appends decoded items to this instance rather than replacing it.
        /// </summary>
        public DomainPanelNode() {
            this._sBidGuildName = new List<string>();
        ;
        }
    
        private string _sDomainId;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds a default value; the
        /// tag number, not the property name, identifies the field on the wire, so changing it
        /// breaks compatibility with the other side.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"sDomainId", DataFormat = DataFormat.Default)]
        public string sDomainId
        {
            get { return _sDomainId; }
            set { _sDomainId = value; }
        }
        private int _nDailyCapture;
        /// <summary>
        /// TwosComplement writes a plain varint, so small non-negative values take one or two bytes
        /// while any negative value takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"nDailyCapture", DataFormat = DataFormat.TwosComplement)]
        public int nDailyCapture
        {
            get { return _nDailyCapture; }
            set { _nDailyCapture = value; }
        }
        private string _sGuildName;
        [ProtoMember(3, IsRequired = false, Name = @"sGuildName", DataFormat = DataFormat.Default)]
        public string sGuildName
        {
            // An unset field reads as an empty string, so callers cannot tell "absent" from "sent
            // empty" here; sGuildNameSpecified tells them apart.
            get { return _sGuildName ?? ""; }
            set { _sGuildName = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool sGuildNameSpecified
        {
            get { return _sGuildName != null; }
            // The assignment runs only when the requested state differs from the current one:
            // setting true while the field is null stores "" (the getter's fallback), setting
            // false while it holds "X" clears it to null, and any other call changes nothing.
            set { if (value == (_sGuildName == null))_sGuildName = value ? sGuildName : (string)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeX and ResetX by name through reflection, so these stay
        /// private; renaming the property without renaming these methods silently breaks the link.
        /// </summary>
        private bool ShouldSerializesGuildName() { return sGuildNameSpecified; }
        private void ResetsGuildName() { sGuildNameSpecified = false; }
    
        private string _sGuildFlag;
        [ProtoMember(4, IsRequired = false, Name = @"sGuildFlag", DataFormat = DataFormat.Default)]
        public string sGuildFlag
        {
            get { return _sGuildFlag ?? ""; }
            set { _sGuildFlag = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool sGuildFlagSpecified
        {
            get { return _sGuildFlag != null; }
            // Same toggle rule as sGuildNameSpecified: true on a null field stores "", false on a
            // set field clears it.
            set { if (value == (_sGuildFlag == null))_sGuildFlag = value ? sGuildFlag : (string)null; }
        }
        private bool ShouldSerializesGuildFlag() { return sGuildFlagSpecified; }
        private void ResetsGuildFlag() { sGuildFlagSpecified = false; }
    
        private string _sGuildLevel;
        [ProtoMember(5, IsRequired = false, Name = @"sGuildLevel", DataFormat = DataFormat.Default)]
        public string sGuildLevel
        {
            get { return _sGuildLevel ?? ""; }
            set { _sGuildLevel = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool sGuildLevelSpecified
        {
            get { return _sGuildLevel != null; }
            // Same toggle rule: true on a null field stores "", false on a set field clears it.
            set { if (value == (_sGuildLevel == null))_sGuildLevel = value ? sGuildLevel : (string)null; }
        }
        private bool ShouldSerializesGuildLevel() { return sGuildLevelSpecified; }
        private void ResetsGuildLevel() { sGuildLevelSpecified = false; }
    
        private CaptureRecordNode _capRcd = null;
        [ProtoMember(6, IsRequired = false, Name = @"capRcd", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CaptureRecordNode capRcd
        {
            get { return _capRcd; }
            set { _capRcd = value; }
        }
        
        /// <summary>
        /// Repeated string field 7; an empty list writes nothing, so after a round trip the
        /// receiver sees an empty list, not null.
        /// </summary>
        private readonly List<string> _sBidGuildName;
        [ProtoMember(7, Name = @"sBidGuildName", DataFormat = DataFormat.Default)]
        public List<string> sBidGuildName
        {
            get { return _sBidGuildName; }
        }
                  
        /// <summary>
        /// Nullable storage is what lets an explicit 0 differ from "never set".
        /// </summary>
        private int? _nDetermineTheListTm;
        [ProtoMember(8, IsRequired = false, Name = @"nDetermineTheListTm", DataFormat = DataFormat.TwosComplement)]
        public int nDetermineTheListTm
        {
            // Reads as 0 when unset, so check nDetermineTheListTmSpecified before treating 0 as a
            // real value.
            get { return _nDetermineTheListTm ?? default(int); }
            set { _nDetermineTheListTm = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nDetermineTheListTmSpecified
        {
            get { return _nDetermineTheListTm != null; }
            // Setting true while unset stores 0 and marks the field present; setting false while
            // it holds, say, 5 clears it back to null so it is not serialized.
            set { if (value == (_nDetermineTheListTm == null))_nDetermineTheListTm = value ? nDetermineTheListTm : (int?)null; }
        }
        private bool ShouldSerializenDetermineTheListTm() { return nDetermineTheListTmSpecified; }
        private void ResetnDetermineTheListTm() { nDetermineTheListTmSpecified = false; }
    
        private int _nRefreshFlagTm;
        [ProtoMember(9, IsRequired = true, Name = @"nRefreshFlagTm", DataFormat = DataFormat.TwosComplement)]
        public int nRefreshFlagTm
        {
            get { return _nRefreshFlagTm; }
            set { _nRefreshFlagTm = value; }
        }
        
        /// <summary>
        /// Holds fields whose tags this contract does not declare, so they survive a deserialize
        /// and reserialize round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name = @"S_C_DomainPanelData")]
    public class S_C_DomainPanelData : IExtensible
    {
        public S_C_DomainPanelData() {
            // Created up front because domainList is getter-only; the deserializer adds each
            // decoded DomainPanelNode to this instance.
            this._domainList = new List<GuildDomainWar.DomainPanelNode>();
        ;
        }
    
        private string _sMyBidDomainId;
        /// <summary>
        /// Required, so it is always written; a client with no bid still receives whatever value
        /// the sender assigned.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"sMyBidDomainId", DataFormat = DataFormat.Default)]
        public string sMyBidDomainId
        {
            get { return _sMyBidDomainId; }
            set { _sMyBidDomainId = value; }
        }
    
        private readonly List<DomainPanelNode> _domainList;
        [ProtoMember(2, Name = @"domainList", DataFormat = DataFormat.Default)]
        public List<DomainPanelNode> domainList
        {
            get { return _domainList; }
        }
          
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Request carrying only the domain id; its field layout matches C_S_GetDeclareWarPanel, and
    /// the two are told apart by type, not by content.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C_S_GetDomainInfo")]
    public class C_S_GetDomainInfo : IExtensible
    {
        private string _sDomainId;
        [ProtoMember(1, IsRequired = true, Name = @"sDomainId", DataFormat = DataFormat.Default)]
        public string sDomainId
        {
            get { return _sDomainId; }
            set { _sDomainId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name = @"S_C_DomainInfo")]
    public class S_C_DomainInfo : IExtensible
    {
        public S_C_DomainInfo() {
            // Getter-only repeated field, so the list must exist before decoding appends capture
            // records into it.
            this._capRcd = new List<GuildDomainWar.CaptureRecordNode>();
        ;
        }
    
        private string _sDomainId;
        [ProtoMember(1, IsRequired = true, Name = @"sDomainId", DataFormat = DataFormat.Default)]
        public string sDomainId
        {
            get { return _sDomainId; }
            set { _sDomainId = value; }
        }
        private string _sCaptureDomainGuildName;
        [ProtoMember(2, IsRequired = true, Name = @"sCaptureDomainGuildName", DataFormat = DataFormat.Default)]
        public string sCaptureDomainGuildName
        {
            get { return _sCaptureDomainGuildName; }
            set { _sCaptureDomainGuildName = value; }
        }
        private int _nCaptureDays;
        /// <summary>
        /// Required varint; it is always written, even when it is 0.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"nCaptureDays", DataFormat = DataFormat.TwosComplement)]
        public int nCaptureDays
        {
            get { return _nCaptureDays; }
            set { _nCaptureDays = value; }
        }
        private readonly List<CaptureRecordNode> _capRcd;
        [ProtoMember(4, Name = @"capRcd", DataFormat = DataFormat.Default)]
        public List<CaptureRecordNode> capRcd
        {
            get { return _capRcd; }
        }
          
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Request for the declare-war panel of one domain, keyed by sDomainId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C_S_GetDeclareWarPanel")]
    public class C_S_GetDeclareWarPanel : IExtensible
    {
        private string _sDomainId;
        [ProtoMember(1, IsRequired = true, Name = @"sDomainId", DataFormat = DataFormat.Default)]
        public string sDomainId
        {
            get { return _sDomainId; }
            set { _sDomainId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name = @"S_C_DeclareWarPanel")]
    public class S_C_DeclareWarPanel : IExtensible
    {
        public S_C_DeclareWarPanel() {
            // The bid guild names are decoded into this list in arrival order, and duplicates are
            // kept as separate entries.
            this._sBidGuildName = new List<string>();
        ;
        }
    
        private string _sDomainId;
        [ProtoMember(1, IsRequired = true, Name = @"sDomainId", DataFormat = DataFormat.Default)]
        public string sDomainId
        {
            get { return _sDomainId; }
            set { _sDomainId = value; }
        }
        private string _sCaptureDomainGuildName;
        [ProtoMember(2, IsRequired = true, Name = @"sCaptureDomainGuildName", DataFormat = DataFormat.Default)]
        public string sCaptureDomainGuildName
        {
            get { return _sCaptureDomainGuildName; }
            set { _sCaptureDomainGuildName = value; }
        }
        private readonly List<string> _sBidGuildName;
        [ProtoMember(3, Name = @"sBidGuildName", DataFormat = DataFormat.Default)]
        public List<string> sBidGuildName
        {
            get { return _sBidGuildName; }
        }
                  
        private int _nMinMoney;
        /// <summary>
        /// Required varint under the same TwosComplement encoding, so a negative amount costs ten
        /// bytes on the wire.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"nMinMoney", DataFormat = DataFormat.TwosComplement)]
        public int nMinMoney
        {
            get { return _nMinMoney; }
            set { _nMinMoney = value; }
        }
        private string _sMyGuildDomainId;
        /// <summary>
        /// Required string, serialized every time alongside sDomainId, so the receiver can compare
        /// the two ids directly.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"sMyGuildDomainId", DataFormat = DataFormat.Default)]
        public string sMyGuildDomainId
        {
            get { return _sMyGuildDomainId; }
            set { _sMyGuildDomainId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
