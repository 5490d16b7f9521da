/*
 * Declares protobuf-net message contracts for the chart, cardCopy and bagdepotsystem namespaces.
 * Each class maps its properties to numbered wire fields through ProtoMember attributes. Required
 * members are plain fields. Optional members keep a nullable backing field plus a matching
 * Specified property and ShouldSerialize/Reset methods, so an unset value can be told apart from
 * zero. Repeated members are getter-only lists. Every class also keeps an extension object, so
 * fields it does not declare can survive a read and rewrite.
 */
namespace chart
{
    /// <summary>
    /// Combines three required ints, three optional scalars and two repeated fields. Tags 1 to 8
    /// must stay stable, because peers decode by tag number rather than by property name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ChartInfo")]
    public class S_C_ChartInfo : global::ProtoBuf.IExtensible
    {

        private int _chart_type;

        /// <summary>
        /// With IsRequired set, protobuf-net writes this field even when it is zero. Reading a
        /// message that lacks it is an error, so the optional pattern used from tag 4 on is not
        /// needed here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chart_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chart_type
        {
            get { return _chart_type; }
            set { _chart_type = value; }
        }
        /// <summary>
        /// Stores tag 2; it is a required int like chart_type and is always written.
        /// </summary>
        private int _page;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        /// <summary>
        /// Stores tag 3; also required and always present on the wire.
        /// </summary>
        private int _num;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        /// <summary>
        /// Null here means the field was never set or read, which is how "absent" differs from an
        /// explicit 0.
        /// </summary>
        private int? _myrank;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"myrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int myrank
        {
            // Reads of an unset value fall back to 0, so callers must check myrankSpecified to
            // learn whether 0 was actually sent.
            get { return _myrank ?? default(int); }
            set { _myrank = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool myrankSpecified
        {
            get { return _myrank != null; }
            // Acts only when the requested state differs from the current one. For example, with
            // _myrank null, setting true stores the current getter value 0, so 0 will now be
            // written. With _myrank at 7, setting false clears it to null, while setting true
            // again changes nothing.
            set { if (value == (_myrank == null)) _myrank = value ? myrank : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name and skips tag 4 on write while it returns
        /// false. Assigning myrank, even 0, makes it return true.
        /// </summary>
        private bool ShouldSerializemyrank() { return myrankSpecified; }
        /// <summary>
        /// Clears the field back to null by going through the Specified setter.
        /// </summary>
        private void Resetmyrank() { myrankSpecified = false; }

        /// <summary>
        /// Follows the same optional pattern as _myrank, but holds a 64-bit value under tag 5.
        /// </summary>
        private long? _paramRank;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"paramRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long paramRank
        {
            get { return _paramRank ?? default(long); }
            set { _paramRank = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool paramRankSpecified
        {
            get { return _paramRank != null; }
            // Uses the same transition rule as myrankSpecified: turning it on while null stores
            // 0L, and turning it off drops the value.
            set { if (value == (_paramRank == null)) _paramRank = value ? paramRank : (long?)null; }
        }
        private bool ShouldSerializeparamRank() { return paramRankSpecified; }
        private void ResetparamRank() { paramRankSpecified = false; }

        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net fills this same instance on
        /// read. Callers add to or clear it rather than replacing it. No packed option is given, so
        /// each element is written as its own tag-6 entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _subParamRank = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"subParamRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> subParamRank
        {
            get { return _subParamRank; }
        }

        /// <summary>
        /// Holds optional tag 7 and uses the same nullable, Specified and ShouldSerialize trio as
        /// the other optional scalars.
        /// </summary>
        private int? _nCmpLastRank;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"nCmpLastRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCmpLastRank
        {
            get { return _nCmpLastRank ?? default(int); }
            set { _nCmpLastRank = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCmpLastRankSpecified
        {
            get { return _nCmpLastRank != null; }
            set { if (value == (_nCmpLastRank == null)) _nCmpLastRank = value ? nCmpLastRank : (int?)null; }
        }
        private bool ShouldSerializenCmpLastRank() { return nCmpLastRankSpecified; }
        private void ResetnCmpLastRank() { nCmpLastRankSpecified = false; }

        /// <summary>
        /// DataFormat.Default lets each SingleChartData element be encoded as a nested message
        /// under tag 8. As with subParamRank, the list itself is never replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SingleChartData> _chartList = new global::System.Collections.Generic.List<SingleChartData>();
        [global::ProtoBuf.ProtoMemberAttribute(8, Name=@"chartList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SingleChartData> chartList
        {
            get { return _chartList; }
        }
  
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. It then holds
        /// tags that this class does not declare, so they are written back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}


namespace cardCopy       {
    
    /// <summary>
    /// Pairs two required ints, copyId and enterNum, with two optional ints that follow the
    /// nullable Specified pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_OpenPanel")]
    public class Msg_S2C_OpenPanel : global::ProtoBuf.IExtensible
    {


        private int _copyId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int copyId
        {
            get { return _copyId; }
            set { _copyId = value; }
        }

        private int _enterNum;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"enterNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int enterNum
        {
            get { return _enterNum; }
            set { _enterNum = value; }
        }

        /// <summary>
        /// A null value here keeps tag 3 off the wire. The getter still reports 0, so
        /// freeFlashNumSpecified is the only way to tell the two cases apart.
        /// </summary>
        private int? _freeFlashNum;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"freeFlashNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int freeFlashNum
        {
            get { return _freeFlashNum ?? default(int); }
            set { _freeFlashNum = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool freeFlashNumSpecified
        {
            get { return _freeFlashNum != null; }
            // Setting this true on an unset field commits 0 as a real value. Setting it false
            // discards whatever was stored.
            set { if (value == (_freeFlashNum == null)) _freeFlashNum = value ? freeFlashNum : (int?)null; }
        }
        private bool ShouldSerializefreeFlashNum() { return freeFlashNumSpecified; }
        private void ResetfreeFlashNum() { freeFlashNumSpecified = false; }

        /// <summary>
        /// Holds optional tag 4. An explicit price of 0 is sent, while an unset price is omitted;
        /// ShouldSerializeprice draws that line.
        /// </summary>
        private int? _price;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int price
        {
            get { return _price ?? default(int); }
            set { _price = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool priceSpecified
        {
            get { return _price != null; }
            set { if (value == (_price == null)) _price = value ? price : (int?)null; }
        }
        private bool ShouldSerializeprice() { return priceSpecified; }
        private void Resetprice() { priceSpecified = false; }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only copyId under tag 1. The tag number reuse with Msg_S2C_OpenPanel does not
    /// matter, since each contract is decoded separately.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_EnterCopy")]
    public class Msg_C2S_EnterCopy : global::ProtoBuf.IExtensible
    {
        
        private int _copyId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"copyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int copyId
        {
            get { return _copyId; }
            set { _copyId = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

namespace bagdepotsystem { 

    /// <summary>
    /// Holds a single required buyNum under tag 1, with no optional members.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_get_buy_bagCell_price")]
    public class c_s_get_buy_bagCell_price : global::ProtoBuf.IExtensible
    {
        private int _buyNum;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNum
        {
            get { return _buyNum; }
            set { _buyNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Echoes buyNum under tag 1 and adds the required costDiamond under tag 2. Both are always
    /// written, even when zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_buy_bagCell_price")]
    public class s_c_buy_bagCell_price : global::ProtoBuf.IExtensible
    {
        private int _buyNum;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNum
        {
            get { return _buyNum; }
            set { _buyNum = value; }
        }

        private int _costDiamond;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"costDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int costDiamond
        {
            get { return _costDiamond; }
            set { _costDiamond = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has the same single-field shape as c_s_get_buy_bagCell_price. The contract name alone sets
    /// it apart when a peer resolves the message type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_buy_bagCell_confirm")]
    public class c_s_buy_bagCell_confirm : global::ProtoBuf.IExtensible
    {
        private int _buyNum;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNum
        {
            get { return _buyNum; }
            set { _buyNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same one-field layout with buyNum at tag 1, but under its own contract name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_get_buy_depotCell_price")]
    public class c_s_get_buy_depotCell_price : global::ProtoBuf.IExtensible
    {      
        private int _buyNum;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyNum
        {
            get { return _buyNum; }
            set { _buyNum = value; }
        }
  
        /// <summary>
        /// Like every other class here, it keeps unknown fields in a lazily created extension
        /// object through protobuf-net's Extensible helper.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
