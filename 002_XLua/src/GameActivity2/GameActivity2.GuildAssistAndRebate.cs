/*
 * Defines protobuf-net message contracts in which each public property maps to a numbered wire
 * field, and each class also carries static volatile delegate slots that XLua code can assign to
 * take over construction, property access and extension lookup. Every accessor follows one
 * pattern: it checks its own delegate, calls it with the instance when one is assigned, and
 * otherwise reads or writes the private backing field. Repeated fields are get-only lists built in
 * the constructor before the constructor hook runs, so hooks and the deserializer always find a
 * non-null list to fill. Fields with tags a contract does not declare go into a lazily created
 * extension store, so they are kept through a read and write of the same instance. AssistData is
 * the element type of s_c_guildAssist_bargain_list.bargainList.
 */
namespace GameActivity2
{
    /// <summary>
    /// Entry record carried inside s_c_guildAssist_bargain_list.bargainList. Its int tags 1, 3, 4,
    /// 5, 7 and 8 are marked IsRequired, so protobuf-net writes them even when they hold 0 instead
    /// of skipping the default. Tag 6 is a repeated list that contributes no bytes when it is
    /// empty.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"AssistData")]
    [global::System.Serializable]
    public class AssistData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The award list is created before the constructor hook runs, so a hook receives an
        /// instance whose list is empty but not null. Because _award is readonly and the property
        /// has no setter, the class offers no way to replace that list, only to change what it
        /// contains.
        /// </summary>
        public AssistData()
        {
            this._award = new global::System.Collections.Generic.List<CommonAwardStu>();
            // When a constructor hook is assigned it runs last and receives the finished instance.
            // When no hook is assigned, the object keeps its default values: zeros for the ints
            // and null for roleName.
            if (_c__Hotfix0_ctor != null){ _c__Hotfix0_ctor(this); }
        }
        
        /// <summary>
        /// These backing fields hold the values whenever the matching accessor delegate is null.
        /// They are declared out of tag order, which does not matter because protobuf-net matches
        /// fields by their ProtoMember numbers, not by declaration order.
        /// </summary>
        private int _itemNo;
        private readonly global::System.Collections.Generic.List<CommonAwardStu> _award;
        private int _totalBargainNum;
        private int _id;
        private string _roleName;
        /// <summary>
        /// The tag number is the wire contract, because peers decode by number. Changing 1 breaks
        /// compatibility with the other side, while renaming the C# property does not.
        /// TwosComplement selects a plain varint, so a small positive id such as 300 takes two
        /// bytes, but a negative id takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            // When a getter hook is assigned it replaces the read entirely and receives this
            // instance as its argument. The hook field is static, so one assigned delegate serves
            // every AssistData object at once.
            get { return __Hotfix0_get_id != null ? __Hotfix0_get_id(this) : _id; }
            // Getter and setter hooks are independent of each other. If only a setter hook is
            // assigned, writes bypass _id and the getter keeps returning the old field value.
            // protobuf-net assigns decoded values through this property, so a setter hook also
            // sees every incoming id.
            set { if (__Hotfix0_set_id != null){ __Hotfix0_set_id(this,value); }else{ _id = value;} }
        }
        
        /// <summary>
        /// For a string, DataFormat.Default means length-prefixed UTF-8 on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string roleName
        {
            get { return __Hotfix0_get_roleName != null ? __Hotfix0_get_roleName(this) : _roleName; }
            set { if (__Hotfix0_set_roleName != null){ __Hotfix0_set_roleName(this,value); }else{ _roleName = value;} }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"itemNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemNo
        {
            get { return __Hotfix0_get_itemNo != null ? __Hotfix0_get_itemNo(this) : _itemNo; }
            set { if (__Hotfix0_set_itemNo != null){ __Hotfix0_set_itemNo(this,value); }else{ _itemNo = value;} }
        }
        
        private int _bargainNum;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"bargainNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bargainNum
        {
            get { return __Hotfix0_get_bargainNum != null ? __Hotfix0_get_bargainNum(this) : _bargainNum; }
            set { if (__Hotfix0_set_bargainNum != null){ __Hotfix0_set_bargainNum(this,value); }else{ _bargainNum = value;} }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name = @"totalBargainNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalBargainNum
        {
            get { return __Hotfix0_get_totalBargainNum != null ? __Hotfix0_get_totalBargainNum(this) : _totalBargainNum; }
            set { if (__Hotfix0_set_totalBargainNum != null){ __Hotfix0_set_totalBargainNum(this,value); }else{ _totalBargainNum = value;} }
        }
        
        /// <summary>
        /// Tag 6 has no IsRequired flag and no setter. While reading, protobuf-net fetches this
        /// list through the getter and appends each decoded CommonAwardStu. Reading a second
        /// message into the same object therefore adds to the existing items instead of replacing
        /// them.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, Name = @"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonAwardStu> award
        {
            // Any assigned get hook decides which list both callers and the deserializer fill,
            // because the getter is the only path to _award.
            get { return __Hotfix0_get_award != null ? __Hotfix0_get_award(this) : _award; }
        }
        
        /// <summary>
        /// nOriPrice and nPrice are independent ints at tags 7 and 8. Nothing in this class relates
        /// the two values or checks their range.
        /// </summary>
        private int _nOriPrice;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name = @"nOriPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nOriPrice
        {
            get { return __Hotfix0_get_nOriPrice != null ? __Hotfix0_get_nOriPrice(this) : _nOriPrice; }
            set { if (__Hotfix0_set_nOriPrice != null){ __Hotfix0_set_nOriPrice(this,value); }else{ _nOriPrice = value;} }
        }
        
        private int _nPrice;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name = @"nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPrice
        {
            get { return __Hotfix0_get_nPrice != null ? __Hotfix0_get_nPrice(this) : _nPrice; }
            set { if (__Hotfix0_set_nPrice != null){ __Hotfix0_set_nPrice(this,value); }else{ _nPrice = value;} }
        }
        
        /// <summary>
        /// Store for fields whose tags this contract does not declare. It stays null until
        /// GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface member, so it can be reached only through an IExtensible
        /// reference. With no hook assigned, it defers to Extensible.GetExtensionObject, which
        /// creates the store when asked and otherwise returns the current one, which may still be
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return (@__Hotfix0_GetExtensionObject != null) ? @__Hotfix0_GetExtensionObject(this, createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #region Hotfix defination
            /// <summary>
            /// All hook slots are static and start as null, so with no hook assigned the class
            /// behaves as a plain protobuf-net contract. The volatile modifier makes a delegate
            /// assigned on one thread visible to accessor calls on other threads. Every int getter
            /// in this class shares one delegate type and every int setter shares another, because
            /// the slot types follow the accessor signature.
            /// </summary>
            private static volatile XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_itemNo = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_itemNo = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_bargainNum = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_bargainNum = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_totalBargainNum = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_totalBargainNum = null;
            /// <summary>
            /// The award getter needs its own delegate type because it returns
            /// List&lt;CommonAwardStu&gt; rather than a scalar.
            /// </summary>
            private static volatile XLua.__XLua_Gen_Delegate2103 __Hotfix0_get_award = null;
            private static volatile XLua.__XLua_Gen_Delegate25 __Hotfix0_get_roleName = null;
            private static volatile XLua.__XLua_Gen_Delegate5 __Hotfix0_set_roleName = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nOriPrice = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nOriPrice = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPrice = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPrice = null;
            private static volatile XLua.__XLua_Gen_Delegate1815 @__Hotfix0_GetExtensionObject = null;
#endregion
    }
    
    /// <summary>
    /// Message with one int count at tag 1 and two repeated fields: bargainList of AssistData at
    /// tag 2 and records of strings at tag 3. Neither repeated field is required, so a message with
    /// no entries decodes to two empty lists.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"s_c_guildAssist_bargain_list")]
    [global::System.Serializable]
    public class s_c_guildAssist_bargain_list : global::ProtoBuf.IExtensible
    {
        public s_c_guildAssist_bargain_list()
        {
            // Both lists exist before the hook runs and before deserialization starts.
            // protobuf-net calls this parameterless constructor and then appends the decoded
            // AssistData items and strings in wire order.
            this._bargainList = new global::System.Collections.Generic.List<AssistData>();
            this._records = new global::System.Collections.Generic.List<string>();
            if (_c__Hotfix0_ctor != null){ _c__Hotfix0_ctor(this); }
        }
        
        private readonly global::System.Collections.Generic.List<AssistData> _bargainList;
        
        private int _remainBargainNum;
        /// <summary>
        /// remainBargainNum is required, so a count of 0 is still sent rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"remainBargainNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainBargainNum
        {
            get { return __Hotfix0_get_remainBargainNum != null ? __Hotfix0_get_remainBargainNum(this) : _remainBargainNum; }
            set { if (__Hotfix0_set_remainBargainNum != null){ __Hotfix0_set_remainBargainNum(this,value); }else{ _remainBargainNum = value;} }
        }
        
        /// <summary>
        /// Each AssistData is written as a length-delimited nested message under tag 2. List order
        /// matches wire order, which is the only ordering the entries carry.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"bargainList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AssistData> bargainList
        {
            get { return __Hotfix0_get_bargainList != null ? __Hotfix0_get_bargainList(this) : _bargainList; }
        }
        
        /// <summary>
        /// Each string is a separate length-prefixed entry under tag 3, and this class puts no
        /// limit on how many entries the list can hold.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _records;
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> records
        {
            get { return __Hotfix0_get_records != null ? __Hotfix0_get_records(this) : _records; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension handling is the same as in AssistData, but it uses this class's own
        /// extensionObject, so unknown tags stay attached to the instance that read them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return (@__Hotfix0_GetExtensionObject != null) ? @__Hotfix0_GetExtensionObject(this, createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #region Hotfix defination
            /// <summary>
            /// These slots are separate from AssistData's slots with the same names, because static
            /// fields belong to their own class. Assigning a hook here leaves the other message
            /// classes unaffected.
            /// </summary>
            private static volatile XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_remainBargainNum = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_remainBargainNum = null;
            private static volatile XLua.__XLua_Gen_Delegate2110 __Hotfix0_get_bargainList = null;
            private static volatile XLua.__XLua_Gen_Delegate1546 __Hotfix0_get_records = null;
            private static volatile XLua.__XLua_Gen_Delegate1815 @__Hotfix0_GetExtensionObject = null;
            #endregion
    }
    
    /// <summary>
    /// Single-field message with id at tag 1. Because the field is required, an id of 0 still
    /// appears on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"c_s_guildAssist_bargain")]
    [global::System.Serializable]
    public class c_s_guildAssist_bargain : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The class has no collections, so the constructor does nothing except run the optional
        /// hook.
        /// </summary>
        public c_s_guildAssist_bargain()
        {
            if (_c__Hotfix0_ctor != null){ _c__Hotfix0_ctor(this); }
        }
        
        private int _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return __Hotfix0_get_id != null ? __Hotfix0_get_id(this) : _id; }
            set { if (__Hotfix0_set_id != null){ __Hotfix0_set_id(this,value); }else{ _id = value;} }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return (@__Hotfix0_GetExtensionObject != null) ? @__Hotfix0_GetExtensionObject(this, createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #region Hotfix defination
            private static volatile XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_id = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_id = null;
            private static volatile XLua.__XLua_Gen_Delegate1815 @__Hotfix0_GetExtensionObject = null;
            #endregion
    }
    
    /// <summary>
    /// Same layout as c_s_guildAssist_bargain, but tag 1 is named itemNo. The two types encode
    /// equal values to identical bytes, so the receiver must know which type to decode before
    /// reading.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"c_s_guildAssist_buy")]
    [global::System.Serializable]
    public class c_s_guildAssist_buy : global::ProtoBuf.IExtensible
    {
        public c_s_guildAssist_buy()
        {
            if (_c__Hotfix0_ctor != null){ _c__Hotfix0_ctor(this); }
        }
        
        /// <summary>
        /// With TwosComplement, an itemNo of 1 encodes as the tag byte plus one value byte, two
        /// bytes in total.
        /// </summary>
        private int _itemNo;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"itemNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemNo
        {
            get { return __Hotfix0_get_itemNo != null ? __Hotfix0_get_itemNo(this) : _itemNo; }
            set { if (__Hotfix0_set_itemNo != null){ __Hotfix0_set_itemNo(this,value); }else{ _itemNo = value;} }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return (@__Hotfix0_GetExtensionObject != null) ? @__Hotfix0_GetExtensionObject(this, createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #region Hotfix defination
            private static volatile XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_itemNo = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_itemNo = null;
            private static volatile XLua.__XLua_Gen_Delegate1815 @__Hotfix0_GetExtensionObject = null;
            #endregion
    }

    /// <summary>
    /// Name and value pair of strings, both at required tags. Nothing here constrains what either
    /// string contains or how it is formatted.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"GuildRebateStringStruct")]
    [global::System.Serializable]
    public class GuildRebateStringStruct : global::ProtoBuf.IExtensible
    {
        public GuildRebateStringStruct()
        {
            if (_c__Hotfix0_ctor != null){ _c__Hotfix0_ctor(this); }
        }
        
        /// <summary>
        /// While no setter hook is assigned and nothing has set it, sName stays null, because the
        /// constructor does not initialise it.
        /// </summary>
        private string _sName;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get { return __Hotfix0_get_sName != null ? __Hotfix0_get_sName(this) : _sName; }
            set { if (__Hotfix0_set_sName != null){ __Hotfix0_set_sName(this,value); }else{ _sName = value;} }
        }
        
        private string _sValue;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"sValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sValue
        {
            get { return __Hotfix0_get_sValue != null ? __Hotfix0_get_sValue(this) : _sValue; }
            set { if (__Hotfix0_set_sValue != null){ __Hotfix0_set_sValue(this,value); }else{ _sValue = value;} }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return (@__Hotfix0_GetExtensionObject != null) ? @__Hotfix0_GetExtensionObject(this, createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #region Hotfix defination
            private static volatile XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
            private static volatile XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sName = null;
            private static volatile XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sName = null;
            private static volatile XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sValue = null;
            private static volatile XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sValue = null;
            private static volatile XLua.__XLua_Gen_Delegate1815 @__Hotfix0_GetExtensionObject = null;
            #endregion
    }

    /// <summary>
    /// Record of two strings (sRoleId, sName) and three ints, with all five tags required. The
    /// class performs no validation across these fields.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"GuildRebateAllocationNode")]
    [global::System.Serializable]
    public class GuildRebateAllocationNode : global::ProtoBuf.IExtensible
    {
        public GuildRebateAllocationNode()
        {
            if (_c__Hotfix0_ctor != null){ _c__Hotfix0_ctor(this); }
        }
        
        private string _sRoleId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"sRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sRoleId
        {
            get { return __Hotfix0_get_sRoleId != null ? __Hotfix0_get_sRoleId(this) : _sRoleId; }
            set { if (__Hotfix0_set_sRoleId != null){ __Hotfix0_set_sRoleId(this,value); }else{ _sRoleId = value;} }
        }
        
        private string _sName;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get { return __Hotfix0_get_sName != null ? __Hotfix0_get_sName(this) : _sName; }
            set { if (__Hotfix0_set_sName != null){ __Hotfix0_set_sName(this,value); }else{ _sName = value;} }
        }
        
        private int _nContribution;
        /// <summary>
        /// nContribution and nGetAllocationNum are independent ints. The class neither adds them
        /// together nor caps either one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"nContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nContribution
        {
            get { return __Hotfix0_get_nContribution != null ? __Hotfix0_get_nContribution(this) : _nContribution; }
            set { if (__Hotfix0_set_nContribution != null){ __Hotfix0_set_nContribution(this,value); }else{ _nContribution = value;} }
        }
        
        private int _nGetAllocationNum;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"nGetAllocationNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGetAllocationNum
        {
            get { return __Hotfix0_get_nGetAllocationNum != null ? __Hotfix0_get_nGetAllocationNum(this) : _nGetAllocationNum; }
            set { if (__Hotfix0_set_nGetAllocationNum != null){ __Hotfix0_set_nGetAllocationNum(this,value); }else{ _nGetAllocationNum = value;} }
        }
        
        private int _nJoinGuildTime;
        /// <summary>
        /// nJoinGuildTime is a 32-bit int, so whatever value the peer sends must fit within int
        /// range.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name = @"nJoinGuildTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nJoinGuildTime
        {
            get { return __Hotfix0_get_nJoinGuildTime != null ? __Hotfix0_get_nJoinGuildTime(this) : _nJoinGuildTime; }
            set { if (__Hotfix0_set_nJoinGuildTime != null){ __Hotfix0_set_nJoinGuildTime(this,value); }else{ _nJoinGuildTime = value;} }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return (@__Hotfix0_GetExtensionObject != null) ? @__Hotfix0_GetExtensionObject(this, createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #region Hotfix defination
            private static volatile XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
            private static volatile XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sRoleId = null;
            private static volatile XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sRoleId = null;
            private static volatile XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sName = null;
            private static volatile XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sName = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nContribution = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nContribution = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGetAllocationNum = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGetAllocationNum = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nJoinGuildTime = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nJoinGuildTime = null;
            private static volatile XLua.__XLua_Gen_Delegate1815 @__Hotfix0_GetExtensionObject = null;
            #endregion
    }

    /// <summary>
    /// Panel message that mixes long and int fields, plus one repeated long list. Its delegate
    /// slots use distinct types for long accessors, because each hook signature follows the
    /// property type.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_GetGuildConsumeRebatePanel")]
    [global::System.Serializable]
    public class S_C_GetGuildConsumeRebatePanel : global::ProtoBuf.IExtensible
    {
        public S_C_GetGuildConsumeRebatePanel()
        {
            // This is the only repeated field in the class. It is created before the hook runs and
            // filled by appending during reading.
            this._nPersonDayTotalRebate = new global::System.Collections.Generic.List<long>();
            if (_c__Hotfix0_ctor != null){ _c__Hotfix0_ctor(this); }
        }
        
        private long _nGuildTotalRebate;
        /// <summary>
        /// The total is a long, so it holds values above 2,147,483,647 without overflow. As a
        /// varint, 300 still takes two bytes, while a value just over int range takes five.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nGuildTotalRebate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nGuildTotalRebate
        {
            get { return __Hotfix0_get_nGuildTotalRebate != null ? __Hotfix0_get_nGuildTotalRebate(this) : _nGuildTotalRebate; }
            set { if (__Hotfix0_set_nGuildTotalRebate != null){ __Hotfix0_set_nGuildTotalRebate(this,value); }else{ _nGuildTotalRebate = value;} }
        }
        
        private int _nRemainTime;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get { return __Hotfix0_get_nRemainTime != null ? __Hotfix0_get_nRemainTime(this) : _nRemainTime; }
            set { if (__Hotfix0_set_nRemainTime != null){ __Hotfix0_set_nRemainTime(this,value); }else{ _nRemainTime = value;} }
        }
        
        /// <summary>
        /// nIsOpen is carried as a plain int, and the class gives no meaning to any particular
        /// value of it.
        /// </summary>
        private int _nIsOpen;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"nIsOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIsOpen
        {
            get { return __Hotfix0_get_nIsOpen != null ? __Hotfix0_get_nIsOpen(this) : _nIsOpen; }
            set { if (__Hotfix0_set_nIsOpen != null){ __Hotfix0_set_nIsOpen(this,value); }else{ _nIsOpen = value;} }
        }
        
        private int _nDays;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"nDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDays
        {
            get { return __Hotfix0_get_nDays != null ? __Hotfix0_get_nDays(this) : _nDays; }
            set { if (__Hotfix0_set_nDays != null){ __Hotfix0_set_nDays(this,value); }else{ _nDays = value;} }
        }
        
        private long _nPersonTotalRebate;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name = @"nPersonTotalRebate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nPersonTotalRebate
        {
            get { return __Hotfix0_get_nPersonTotalRebate != null ? __Hotfix0_get_nPersonTotalRebate(this) : _nPersonTotalRebate; }
            set { if (__Hotfix0_set_nPersonTotalRebate != null){ __Hotfix0_set_nPersonTotalRebate(this,value); }else{ _nPersonTotalRebate = value;} }
        }
        
        private int _nPersonRebateState;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name = @"nPersonRebateState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPersonRebateState
        {
            get { return __Hotfix0_get_nPersonRebateState != null ? __Hotfix0_get_nPersonRebateState(this) : _nPersonRebateState; }
            set { if (__Hotfix0_set_nPersonRebateState != null){ __Hotfix0_set_nPersonRebateState(this,value); }else{ _nPersonRebateState = value;} }
        }
        
        private readonly global::System.Collections.Generic.List<long> _nPersonDayTotalRebate;
        /// <summary>
        /// This repeated long is not marked IsPacked, so protobuf-net writes one tag and varint
        /// pair per element. A seven-item list therefore emits seven tags. Wire order is kept in
        /// the list, and that order is the only thing tying an entry to its index.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, Name = @"nPersonDayTotalRebate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> nPersonDayTotalRebate
        {
            // As with award, any assigned get hook chooses the list that both callers and the
            // deserializer see.
            get { return __Hotfix0_get_nPersonDayTotalRebate != null ? __Hotfix0_get_nPersonDayTotalRebate(this) : _nPersonDayTotalRebate; }
        }
        
        private int _nRemainGiftNum;
        /// <summary>
        /// nRemainGiftNum is required, so a value of 0 is transmitted rather than dropped.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name = @"nRemainGiftNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainGiftNum
        {
            get { return __Hotfix0_get_nRemainGiftNum != null ? __Hotfix0_get_nRemainGiftNum(this) : _nRemainGiftNum; }
            set { if (__Hotfix0_set_nRemainGiftNum != null){ __Hotfix0_set_nRemainGiftNum(this,value); }else{ _nRemainGiftNum = value;} }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return (@__Hotfix0_GetExtensionObject != null) ? @__Hotfix0_GetExtensionObject(this, createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #region Hotfix defination
            private static volatile XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
            /// <summary>
            /// These long accessors use different delegate types from the int accessors below,
            /// matching their long parameter and return values.
            /// </summary>
            private static volatile XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nGuildTotalRebate = null;
            private static volatile XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nGuildTotalRebate = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRemainTime = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRemainTime = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nIsOpen = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nIsOpen = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nDays = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nDays = null;
            private static volatile XLua.__XLua_Gen_Delegate380 __Hotfix0_get_nPersonTotalRebate = null;
            private static volatile XLua.__XLua_Gen_Delegate377 __Hotfix0_set_nPersonTotalRebate = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPersonRebateState = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPersonRebateState = null;
            /// <summary>
            /// The list getter has its own delegate type because it returns List&lt;long&gt;.
            /// </summary>
            private static volatile XLua.__XLua_Gen_Delegate1887 __Hotfix0_get_nPersonDayTotalRebate = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRemainGiftNum = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRemainGiftNum = null;
            private static volatile XLua.__XLua_Gen_Delegate1815 @__Hotfix0_GetExtensionObject = null;
            #endregion
    }
    
    /// <summary>
    /// Single-field message carrying nDay at tag 1. The class puts no bounds on the value, so 0 or
    /// a negative number encodes just like any other.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name = @"C_S_GetDailyRebate")]
    [global::System.Serializable]
    public class C_S_GetDailyRebate : global::ProtoBuf.IExtensible
    {
        public C_S_GetDailyRebate()
        {
            if (_c__Hotfix0_ctor != null){ _c__Hotfix0_ctor(this); }
        }
        
        private int _nDay;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDay
        {
            get { return __Hotfix0_get_nDay != null ? __Hotfix0_get_nDay(this) : _nDay; }
            set { if (__Hotfix0_set_nDay != null){ __Hotfix0_set_nDay(this,value); }else{ _nDay = value;} }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same extension fallback as the other classes. Unknown tags read into an instance stay
        /// attached to that instance and are written back out with it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return (@__Hotfix0_GetExtensionObject != null) ? @__Hotfix0_GetExtensionObject(this, createIfMissing) : global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            #region Hotfix defination
            private static volatile XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;
            private static volatile XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nDay = null;
            private static volatile XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nDay = null;
            private static volatile XLua.__XLua_Gen_Delegate1815 @__Hotfix0_GetExtensionObject = null;
            #endregion
    }
    
}
