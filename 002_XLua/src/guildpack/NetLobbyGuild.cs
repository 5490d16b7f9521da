/*
 * Declares protobuf-net message contracts: an InteriorNode entry, lists of such entries, a
 * level-up request and its single-node result, flag, title, bonus and invite messages, and a list
 * of InviteJoinGuildNode entries. Each class keeps its values in private backing fields, and
 * protobuf-net reads and writes them through the public properties, using the ProtoMember numbers
 * as wire tags. Every constructor, accessor and GetExtensionObject checks a static XLua delegate;
 * when that delegate is non-null, it takes over the whole call and the backing field is not
 * touched. Messages with lists create their list before that check and expose it only through a
 * getter, so callers and deserialization share the one list instance.
 */
namespace guildpack
{
    using global::System;
    using global::System.Collections.Generic;
    using global::ProtoBuf;

    [global::ProtoBuf.ProtoContract(Name=@"InteriorNode")]
    [Serializable]
    public partial class InteriorNode : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Replacement hook for the constructor. While it is null, construction does nothing beyond
        /// default field values. Once it is set, it receives the new instance in place of the rest
        /// of the constructor body.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel;
        /// <summary>
        /// Hook checked by GetExtensionObject. When it is non-null, its result is returned instead
        /// of the default protobuf-net store kept in extensionObject.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmj;

        /// <summary>
        /// The hook is copied into a local before the null test. A concurrent write of null to the
        /// static field between the test and the call therefore cannot make the invocation fail.
        /// </summary>
        public InteriorNode() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Backing value for nType. It starts at 0 and is what the getter returns only while no get
        /// hook is installed.
        /// </summary>
        private int _nType;
        /// <summary>
        /// Tag 1 identifies this field on the wire, so it must stay stable for peers already using
        /// it. IsRequired makes protobuf-net write the field even when it holds 0. TwosComplement
        /// sends it as a plain varint: 3 takes one byte, but -1 takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            // When the get hook is set, its return value replaces _nType entirely, so a value
            // stored through the plain setter can be hidden from callers.
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nType; if (hotfix != null) { return  hotfix(this); } return _nType; }
            // With a set hook installed, the assignment goes to the hook and _nType keeps its old
            // value. A getter without a hook would then still report the previous number.
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nType; if(hotfix!=null) { hotfix(this, value); return; }_nType = value; }
        }
        
        /// <summary>
        /// Second required int of the node, sent as tag 2 with the same varint encoding. A level of
        /// 0 is still written because of IsRequired.
        /// </summary>
        private int _nLevel;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLevel
        {
            // Same pattern as nType: the get hook, when present, decides the result and _nLevel is
            // ignored.
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nLevel; if (hotfix != null) { return  hotfix(this); } return _nLevel; }
            // If only the set hook is installed, assignments never reach _nLevel, so the unhooked
            // getter keeps returning 0 or the last value stored before the hook.
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nLevel; if(hotfix!=null) { hotfix(this, value); return; }_nLevel = value; }
        }
        /// <summary>
        /// Extension store that protobuf-net uses to hold fields it does not recognise. It stays
        /// null until GetExtensionObject is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. On the default path, createIfMissing false can return null when
        /// nothing was stored, while true allocates the store through the ref parameter.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmj;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"S_C_InteriorPanel")]
    [Serializable]
    public partial class S_C_InteriorPanel : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1858 __Hotfix0_get_list;
        /// <summary>
        /// GetExtensionObject hook for this message, checked the same way as in InteriorNode.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmk;

        /// <summary>
        /// The list is created before the constructor hook runs, so even a replacement constructor
        /// sees a non-null empty list. If this line moved below the hook check, _list would stay
        /// null whenever the hook is set, because the hook path returns early.
        /// </summary>
        public S_C_InteriorPanel() {
            this._list = new List<InteriorNode>();
XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Readonly: the reference is fixed after construction, so entries are added and removed on
        /// this one instance rather than by swapping the list.
        /// </summary>
        private readonly List<InteriorNode> _list;
        /// <summary>
        /// Repeated field under tag 1 with no IsRequired. An empty list puts no bytes on the wire,
        /// and each InteriorNode is written as a nested message with its own tags 1 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<InteriorNode> list
        {
            // There is no setter, so deserialization can only fill the list returned here. A get
            // hook that returns a different list redirects both callers and that filling away from
            // _list.
            get { XLua.__XLua_Gen_Delegate1858 hotfix = __Hotfix0_get_list; if (hotfix != null) { return  hotfix(this); } return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmk;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"C_S_InteriorUpLevel")]
    [Serializable]
    public partial class C_S_InteriorUpLevel : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nType;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nType;
        /// <summary>
        /// GetExtensionObject hook for the level-up request.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gml;

        public C_S_InteriorUpLevel() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Only value in the request: a required varint int under tag 1, the same tag and name that
        /// InteriorNode uses for nType. With no hook installed, it is 0 until assigned.
        /// </summary>
        private int _nType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            // Returns the hook's result when present; otherwise returns the stored _nType.
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nType; if (hotfix != null) { return  hotfix(this); } return _nType; }
            // When the set hook is present, the value is passed to it and _nType is not written.
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nType; if(hotfix!=null) { hotfix(this, value); return; }_nType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gml;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"S_C_InteriorUpLevelResult")]
    [Serializable]
    public partial class S_C_InteriorUpLevelResult : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1859 __Hotfix0_get_data;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_data;
        /// <summary>
        /// GetExtensionObject hook for the level-up result.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmm;

        public S_C_InteriorUpLevelResult() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Reference to one InteriorNode. It is null after construction until a setter or
        /// deserialization assigns it, so code reading data on a freshly built instance has to
        /// allow for null.
        /// </summary>
        private InteriorNode _data;
        /// <summary>
        /// The node is embedded as a nested message under tag 1. Its inner tags 1 and 2 therefore
        /// live inside that sub-message and do not clash with this outer tag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public InteriorNode data
        {
            // A get hook can return a different node than _data; without one, the stored reference
            // itself is returned.
            get { XLua.__XLua_Gen_Delegate1859 hotfix = __Hotfix0_get_data; if (hotfix != null) { return  hotfix(this); } return _data; }
            // Only the reference is stored, so the caller and this message share one InteriorNode.
            // Later changes to that node show up here too.
            set { XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_data; if(hotfix!=null) { hotfix(this, value); return; }_data = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmm;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"C_S_ChangeGuildFlag")]
    [Serializable]
    public partial class C_S_ChangeGuildFlag : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sFlag;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sFlag;
        /// <summary>
        /// GetExtensionObject hook for the flag change request.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmn;

        public C_S_ChangeGuildFlag() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// String payload under tag 1. It stays null until assigned, since nothing in the
        /// constructor sets it.
        /// </summary>
        private string _sFlag;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sFlag
        {
            // The get hook, when present, supplies the string instead of _sFlag.
            get { XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_sFlag; if (hotfix != null) { return  hotfix(this); } return _sFlag; }
            // With a set hook installed, _sFlag keeps whatever it held before the assignment.
            set { XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_sFlag; if(hotfix!=null) { hotfix(this, value); return; }_sFlag = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmn;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"S_C_ChangeGuildFlagResult")]
    [Serializable]
    public partial class S_C_ChangeGuildFlagResult : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sFlag;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sFlag;
        /// <summary>
        /// GetExtensionObject hook for the flag change result.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmo;

        public S_C_ChangeGuildFlagResult() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Same wire layout as C_S_ChangeGuildFlag: one string under tag 1, null until assigned.
        /// </summary>
        private string _sFlag;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sFlag
        {
            // Hooked the same way as the request's getter, but through this class's own static
            // field, so patching one class leaves the other unchanged.
            get { XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_sFlag; if (hotfix != null) { return  hotfix(this); } return _sFlag; }
            // Set hook path skips _sFlag, as in the request class.
            set { XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_sFlag; if(hotfix!=null) { hotfix(this, value); return; }_sFlag = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmo;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"S_C_GuildWelfarePanel")]
    [Serializable]
    public partial class S_C_GuildWelfarePanel : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate1858 __Hotfix0_get_list;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sDomain;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sDomain;
        /// <summary>
        /// GetExtensionObject hook for the welfare panel.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmp;

        public S_C_GuildWelfarePanel() {
            // As in S_C_InteriorPanel, the list exists before the hook check, so a hooked
            // constructor still starts from an empty, non-null list.
            this._list = new List<InteriorNode>();
XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Readonly, so the list instance is fixed for the life of the message.
        /// </summary>
        private readonly List<InteriorNode> _list;
        /// <summary>
        /// Repeated InteriorNode entries under tag 1, followed by the required string under tag 2.
        /// With zero entries, only sDomain appears on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<InteriorNode> list
        {
            // Getter-only: deserialization appends into whatever list this returns, which is _list
            // unless a get hook supplies another.
            get { XLua.__XLua_Gen_Delegate1858 hotfix = __Hotfix0_get_list; if (hotfix != null) { return  hotfix(this); } return _list; }
        }
        
        /// <summary>
        /// Required string under tag 2. It is null until assigned by a caller or by
        /// deserialization.
        /// </summary>
        private string _sDomain;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sDomain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDomain
        {
            // The get hook, when present, overrides _sDomain.
            get { XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_sDomain; if (hotfix != null) { return  hotfix(this); } return _sDomain; }
            // A set hook receives the value in place of _sDomain.
            set { XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_sDomain; if(hotfix!=null) { hotfix(this, value); return; }_sDomain = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmp;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"C_S_ChangeMemberTitle")]
    [Serializable]
    public partial class C_S_ChangeMemberTitle : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sRoleID;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sRoleID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nDir;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nDir;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nToTitle;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nToTitle;
        /// <summary>
        /// GetExtensionObject hook for the title change request.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmq;

        public C_S_ChangeMemberTitle() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Required string under tag 1, null until assigned.
        /// </summary>
        private string _sRoleID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sRoleID
        {
            // Each of the three properties has its own get and set hooks, so replacing one
            // accessor leaves the others reading their backing fields.
            get { XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_sRoleID; if (hotfix != null) { return  hotfix(this); } return _sRoleID; }
            set { XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_sRoleID; if(hotfix!=null) { hotfix(this, value); return; }_sRoleID = value; }
        }
        
        /// <summary>
        /// Required varint int under tag 2. It starts at 0, and that 0 is still written because of
        /// IsRequired.
        /// </summary>
        private int _nDir;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nDir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDir
        {
            // Returns the hook's value when present, otherwise _nDir.
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nDir; if (hotfix != null) { return  hotfix(this); } return _nDir; }
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nDir; if(hotfix!=null) { hotfix(this, value); return; }_nDir = value; }
        }
        
        /// <summary>
        /// Required varint int under tag 3. Like nDir, a negative value would take ten bytes on the
        /// wire.
        /// </summary>
        private int _nToTitle;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nToTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nToTitle
        {
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nToTitle; if (hotfix != null) { return  hotfix(this); } return _nToTitle; }
            // With a set hook installed, _nToTitle stays at its earlier value.
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nToTitle; if(hotfix!=null) { hotfix(this, value); return; }_nToTitle = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmq;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"S_C_GuildBonusPanel")]
    [Serializable]
    public partial class S_C_GuildBonusPanel : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLastWeekTotalBonus;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLastWeekTotalBonus;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLastWeekDonation;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLastWeekDonation;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHistoryDonation;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHistoryDonation;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBonus;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBonus;
        /// <summary>
        /// GetExtensionObject hook for the bonus panel.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmr;

        public S_C_GuildBonusPanel() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Four required ints under tags 1 to 4. Each starts at 0 and is written even at 0, so a
        /// receiver gets all four values on every message.
        /// </summary>
        private int _nLastWeekTotalBonus;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nLastWeekTotalBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLastWeekTotalBonus
        {
            // Independent hook per accessor: a get hook here changes only this value, not the
            // other three.
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nLastWeekTotalBonus; if (hotfix != null) { return  hotfix(this); } return _nLastWeekTotalBonus; }
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nLastWeekTotalBonus; if(hotfix!=null) { hotfix(this, value); return; }_nLastWeekTotalBonus = value; }
        }
        
        /// <summary>
        /// Tag 2 of the panel, encoded as a varint int like the others.
        /// </summary>
        private int _nLastWeekDonation;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nLastWeekDonation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLastWeekDonation
        {
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nLastWeekDonation; if (hotfix != null) { return  hotfix(this); } return _nLastWeekDonation; }
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nLastWeekDonation; if(hotfix!=null) { hotfix(this, value); return; }_nLastWeekDonation = value; }
        }
        
        /// <summary>
        /// Tag 3 of the panel. As a 32-bit int, it can only hold values from -2147483648 to
        /// 2147483647.
        /// </summary>
        private int _nHistoryDonation;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nHistoryDonation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHistoryDonation
        {
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nHistoryDonation; if (hotfix != null) { return  hotfix(this); } return _nHistoryDonation; }
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nHistoryDonation; if(hotfix!=null) { hotfix(this, value); return; }_nHistoryDonation = value; }
        }
        
        /// <summary>
        /// Tag 4. The name matches S_C_GetBonusSucc.nBonus, but tags are scoped to their own
        /// message, so the two do not interact on the wire.
        /// </summary>
        private int _nBonus;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBonus
        {
            // The hook's return value replaces _nBonus when present.
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nBonus; if (hotfix != null) { return  hotfix(this); } return _nBonus; }
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nBonus; if(hotfix!=null) { hotfix(this, value); return; }_nBonus = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmr;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"S_C_GetBonusSucc")]
    [Serializable]
    public partial class S_C_GetBonusSucc : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBonus;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBonus;
        /// <summary>
        /// GetExtensionObject hook for this message.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gms;

        public S_C_GetBonusSucc() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Only field of the message: a required varint int under tag 1, 0 until assigned.
        /// </summary>
        private int _nBonus;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBonus
        {
            // Returns the hook's value if one is installed, otherwise _nBonus.
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nBonus; if (hotfix != null) { return  hotfix(this); } return _nBonus; }
            // Set hook path leaves _nBonus unchanged.
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nBonus; if(hotfix!=null) { hotfix(this, value); return; }_nBonus = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gms;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"C_S_InviteJoinGuild")]
    [Serializable]
    public partial class C_S_InviteJoinGuild : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sRoleID;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sRoleID;
        /// <summary>
        /// GetExtensionObject hook for the invite request.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmt;

        public C_S_InviteJoinGuild() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Required string under tag 1, the same tag and name used by C_S_ChangeMemberTitle for its
        /// first field. It is null until assigned.
        /// </summary>
        private string _sRoleID;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sRoleID
        {
            // The hook, when set, supplies the value in place of _sRoleID.
            get { XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_sRoleID; if (hotfix != null) { return  hotfix(this); } return _sRoleID; }
            set { XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_sRoleID; if(hotfix!=null) { hotfix(this, value); return; }_sRoleID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmt;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"InviteJoinGuildNode")]
    [Serializable]
    public partial class InviteJoinGuildNode : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sName;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sGuildName;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTime;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTime;
        /// <summary>
        /// GetExtensionObject hook for the invite entry.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1815 gmu;

        public InviteJoinGuildNode() {XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Tags 1 and 2 are required strings and tag 3 is a required int. Both strings start null
        /// until assigned.
        /// </summary>
        private string _sName;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get { XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_sName; if (hotfix != null) { return  hotfix(this); } return _sName; }
            set { XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_sName; if(hotfix!=null) { hotfix(this, value); return; }_sName = value; }
        }
        
        private string _sGuildName;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            // The hook, when present, overrides _sGuildName for every reader of the property.
            get { XLua.__XLua_Gen_Delegate25 hotfix = __Hotfix0_get_sGuildName; if (hotfix != null) { return  hotfix(this); } return _sGuildName; }
            set { XLua.__XLua_Gen_Delegate5 hotfix = __Hotfix0_set_sGuildName; if(hotfix!=null) { hotfix(this, value); return; }_sGuildName = value; }
        }
        
        /// <summary>
        /// Stored as a 32-bit int and sent as a varint under tag 3, so any value placed here must
        /// fit in int range.
        /// </summary>
        private int _nTime;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTime
        {
            get { XLua.__XLua_Gen_Delegate55 hotfix = __Hotfix0_get_nTime; if (hotfix != null) { return  hotfix(this); } return _nTime; }
            // With a set hook installed, _nTime is not written.
            set { XLua.__XLua_Gen_Delegate4 hotfix = __Hotfix0_set_nTime; if(hotfix!=null) { hotfix(this, value); return; }_nTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmu;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"S_C_UpdateInviteJoinGuildData")]
    [Serializable]
    public partial class S_C_UpdateInviteJoinGuildData : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        /// <summary>
        /// The list getter hook's delegate type differs from the one used by the InteriorNode list
        /// messages, because here it must return List&lt;InviteJoinGuildNode&gt;.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1860 __Hotfix0_get_list;
        private static XLua.__XLua_Gen_Delegate1815 gmv;

        public S_C_UpdateInviteJoinGuildData() {
            // The list is created before the constructor hook check, so the hooked path also
            // starts with an empty, non-null list.
            this._list = new List<InviteJoinGuildNode>();
XLua.__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor; if(hotfix!=null) { hotfix(this); return; }}
        
        /// <summary>
        /// Readonly list of invite entries, shared by callers and deserialization for the life of
        /// the message.
        /// </summary>
        private readonly List<InviteJoinGuildNode> _list;
        /// <summary>
        /// Repeated InviteJoinGuildNode entries under tag 1, each written as a nested message. An
        /// empty list produces no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<InviteJoinGuildNode> list
        {
            // Getter-only: entries read from the wire are appended to the list returned here,
            // which is _list unless the hook supplies another.
            get { XLua.__XLua_Gen_Delegate1860 hotfix = __Hotfix0_get_list; if (hotfix != null) { return  hotfix(this); } return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Falls back to the protobuf-net store in extensionObject when gmv is null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { XLua.__XLua_Gen_Delegate1815 hotfix = gmv;if (hotfix != null) { return  hotfix(this, createIfMissing); } return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
