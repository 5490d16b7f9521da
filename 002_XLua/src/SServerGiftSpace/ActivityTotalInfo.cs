/*
 * Declares protobuf-net message contracts. ActivityTotalInfo holds required id, time and text
 * fields, one optional integer, and a repeated list of goalStates entries; goalStates and
 * GrossGetGuildInfo carry only required integers. goalStates is nested inside ActivityTotalInfo at
 * tag 5, so both must match the peer's schema together. Optional fields use a nullable backing
 * value with a Specified flag that decides whether they are written, while required ones are
 * always written. Each class keeps unrecognised fields in a lazily made extension object so they
 * survive re-encoding.
 */
namespace SServerGiftSpace
{
    using global::System;
    using global::System.IO;
    using global::System.Collections.Generic;
    using global::ProtoBuf;
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityTotalInfo")]
    public partial class ActivityTotalInfo : global::ProtoBuf.IExtensible
    {
        public ActivityTotalInfo() {}
        
        private int _nID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nID
        {
            get { return _nID; }
            set { _nID = value; }
        }
        /// <summary>
        /// Null means the chart value is absent; the getter then returns 0, so only nChartSpecified
        /// separates "unset" from a real 0.
        /// </summary>
        private int? _nChart;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nChart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChart
        {
            get { return _nChart ?? default(int); }
            set { _nChart = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nChartSpecified
        {
            get { return _nChart != null; }
            // Setting true on an unset field stores 0 and marks it present, and setting false
            // drops it. Example: a fresh instance with nChartSpecified = true writes tag 2 with
            // value 0.
            set { if (value == (_nChart == null)) _nChart = value ? this.nChart : (int?)null; }
        }
        /// <summary>
        /// protobuf-net discovers these private methods by name and writes nChart only while it is
        /// specified; assigning nChart, even 0, makes it sent.
        /// </summary>
        private bool ShouldSerializenChart() { return nChartSpecified; }
        private void ResetnChart() { nChartSpecified = false; }
        
        private int _nLeftTime;
        /// <summary>
        /// A TwosComplement int is a plain varint, so a negative value takes ten bytes on the wire
        /// because no zigzag encoding is used.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nLeftTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLeftTime
        {
            get { return _nLeftTime; }
            set { _nLeftTime = value; }
        }
        private string _infoDesp;
        /// <summary>
        /// Encoded as length-prefixed UTF-8, as protobuf strings are; the field starts null until
        /// it is assigned or decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"infoDesp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string infoDesp
        {
            get { return _infoDesp; }
            set { _infoDesp = value; }
        }
        /// <summary>
        /// Has no setter, so decoded entries are added to this list. Reusing an instance for
        /// another decode appends to the previous entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SServerGiftSpace.goalStates> _gsList = new global::System.Collections.Generic.List<SServerGiftSpace.goalStates>();
        [global::ProtoBuf.ProtoMember(5, Name=@"gsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SServerGiftSpace.goalStates> gsList
        {
            get { return _gsList; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"goalStates")]
    public partial class goalStates : global::ProtoBuf.IExtensible
    {
        public goalStates() {}
        
        /// <summary>
        /// Each list entry pairs a subID with its goalState; nothing removes duplicates, so two
        /// entries with the same subID are both kept and both sent.
        /// </summary>
        private int _subID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"subID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int subID
        {
            get { return _subID; }
            set { _subID = value; }
        }
        private int _goalState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goalState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int goalState
        {
            get { return _goalState; }
            set { _goalState = value; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GrossGetGuildInfo")]
    public partial class GrossGetGuildInfo : global::ProtoBuf.IExtensible
    {
        public GrossGetGuildInfo() {}
        
        /// <summary>
        /// All three fields are required, so even a default instance writes three zero-valued tags.
        /// </summary>
        private int _nGuildTitle;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nGuildTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildTitle
        {
            get { return _nGuildTitle; }
            set { _nGuildTitle = value; }
        }
        private int _nGuildLv;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nGuildLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildLv
        {
            get { return _nGuildLv; }
            set { _nGuildLv = value; }
        }
        private int _nGuildWin;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nGuildWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildWin
        {
            get { return _nGuildWin; }
            set { _nGuildWin = value; }
        }
        
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true, which happens when
        /// decoding meets tags not declared here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
