/*
 * Defines protobuf-net message contracts: SoulData carries one required integer and three optional
 * ones, and three message classes wrap a SoulData with their own optional integers. Each optional
 * integer sits in a nullable backing field, so the serializer can tell an absent field from one
 * set to zero. The public property reads absent as 0, a companion Specified flag reports or
 * toggles presence, and private ShouldSerialize and Reset methods, which protobuf-net finds by
 * name, tie that flag into writing. The numbers in the ProtoMember attributes fix the wire layout,
 * so both ends must use the same numbers.
 */
using System;
using ProtoBuf;

namespace funcsystem
{
    [Serializable, ProtoContract(Name = @"SoulData")]
    public class SoulData : IExtensible
    {
        /// <summary>
        /// This field is required and is a plain int, so it is written on every serialize, even
        /// when it is 0, unlike the nullable fields below.
        /// </summary>
        private int _soulState;
        [ProtoMember(1, IsRequired = true, Name = @"soulState", DataFormat = DataFormat.TwosComplement)]
        public int soulState
        {
            get { return _soulState; }
            set { _soulState = value; }
        }
        /// <summary>
        /// Null means the field was missing from the incoming message or never assigned; any
        /// assignment through soulLevel, including 0, marks it present.
        /// </summary>
        private int? _soulLevel;
        [ProtoMember(2, IsRequired = false, Name = @"soulLevel", DataFormat = DataFormat.TwosComplement)]
        public int soulLevel
        {
            // An absent value reads as 0, so a caller that must tell absent from zero has to check
            // soulLevelSpecified instead.
            get { return _soulLevel ?? default(int); }
            set { _soulLevel = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool soulLevelSpecified
        {
            get { return _soulLevel != null; }
            set
            {
                // The branch runs only when the requested state differs from the current one. For
                // example, setting true on a null field stores the getter's 0 and marks it
                // present, setting false on a field holding 5 clears it to null, and setting true
                // on 5 changes nothing.
                if (value == (_soulLevel == null))
                    _soulLevel = value ? soulLevel : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net looks up ShouldSerialize plus the member name by reflection and leaves
        /// field 2 out of the output when this returns false.
        /// </summary>
        private bool ShouldSerializesoulLevel() { return soulLevelSpecified; }
        /// <summary>
        /// Reset plus the member name is the matching clear hook; it goes through the Specified
        /// setter, so it always leaves the field null.
        /// </summary>
        private void ResetsoulLevel() { soulLevelSpecified = false; }
        private int? _soulDiscountCD;
        [ProtoMember(3, IsRequired = false, Name = @"soulDiscountCD", DataFormat = DataFormat.TwosComplement)]
        public int soulDiscountCD
        {
            // The same nullable pattern applies here: 0 is returned for an absent cooldown field,
            // so use soulDiscountCDSpecified to detect absence.
            get { return _soulDiscountCD ?? default(int); }
            set { _soulDiscountCD = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool soulDiscountCDSpecified
        {
            get { return _soulDiscountCD != null; }
            set
            {
                if (value == (_soulDiscountCD == null))
                    _soulDiscountCD = value ? soulDiscountCD : (int?)null;
            }
        }
        private bool ShouldSerializesoulDiscountCD() { return soulDiscountCDSpecified; }
        private void ResetsoulDiscountCD() { soulDiscountCDSpecified = false; }
        private int? _discount;
        [ProtoMember(4, IsRequired = false, Name = @"discount", DataFormat = DataFormat.TwosComplement)]
        public int discount
        {
            get { return _discount ?? default(int); }
            set { _discount = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool discountSpecified
        {
            get { return _discount != null; }
            set
            {
                // The guard here is the same as for soulLevel: only a real change of presence
                // touches the stored value.
                if (value == (_discount == null))
                    _discount = value ? discount : (int?)null;
            }
        }
        private bool ShouldSerializediscount() { return discountSpecified; }
        private void Resetdiscount() { discountSpecified = false; }
        /// <summary>
        /// Holds any fields read from the wire that this class does not declare; it stays null
        /// until the extension helper is asked to create it.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The helper creates the extension object only when createIfMissing is true; otherwise it
        /// returns whatever is stored, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"s_c_soul_base_data")]
    public class s_c_soul_base_data : IExtensible
    {
        /// <summary>
        /// The empty public constructor lets protobuf-net create instances while deserializing.
        /// </summary>
        public s_c_soul_base_data() { }
        /// <summary>
        /// Field 1 is a required nested message written with SoulData's own contract; nothing in
        /// this class assigns it, so it stays null until a caller sets it.
        /// </summary>
        private SoulData _data;
        [ProtoMember(1, IsRequired = true, Name = @"data", DataFormat = DataFormat.Default)]
        public SoulData data
        {
            get { return _data; }
            set { _data = value; }
        }
        private int? _activeWay;
        [ProtoMember(2, IsRequired = false, Name = @"activeWay", DataFormat = DataFormat.TwosComplement)]
        public int activeWay
        {
            get { return _activeWay ?? default(int); }
            set { _activeWay = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool activeWaySpecified
        {
            get { return _activeWay != null; }
            set
            {
                if (value == (_activeWay == null))
                    _activeWay = value ? activeWay : (int?)null;
            }
        }
        private bool ShouldSerializeactiveWay() { return activeWaySpecified; }
        private void ResetactiveWay() { activeWaySpecified = false; }
        /// <summary>
        /// price and disPrice are stored and flagged independently; nothing in this class derives
        /// one from the other or checks that they agree.
        /// </summary>
        private int? _price;
        [ProtoMember(3, IsRequired = false, Name = @"price", DataFormat = DataFormat.TwosComplement)]
        public int price
        {
            get { return _price ?? default(int); }
            set { _price = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool priceSpecified
        {
            get { return _price != null; }
            set
            {
                if (value == (_price == null))
                    _price = value ? price : (int?)null;
            }
        }
        private bool ShouldSerializeprice() { return priceSpecified; }
        private void Resetprice() { priceSpecified = false; }
        private int? _disPrice;
        [ProtoMember(4, IsRequired = false, Name = @"disPrice", DataFormat = DataFormat.TwosComplement)]
        public int disPrice
        {
            get { return _disPrice ?? default(int); }
            set { _disPrice = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool disPriceSpecified
        {
            get { return _disPrice != null; }
            set
            {
                if (value == (_disPrice == null))
                    _disPrice = value ? disPrice : (int?)null;
            }
        }
        private bool ShouldSerializedisPrice() { return disPriceSpecified; }
        private void ResetdisPrice() { disPriceSpecified = false; }
        /// <summary>
        /// Each message class keeps its own extension holder, so unknown fields are kept per
        /// instance and are not shared with the nested SoulData.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"s_c_soul_active")]
    public class s_c_soul_active : IExtensible
    {
        public s_c_soul_active() { }
        /// <summary>
        /// In this message even field 1 is optional, so a received instance may carry none of its
        /// fields at all.
        /// </summary>
        private int? _style;
        [ProtoMember(1, IsRequired = false, Name = @"style", DataFormat = DataFormat.TwosComplement)]
        public int style
        {
            get { return _style ?? default(int); }
            set { _style = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool styleSpecified
        {
            get { return _style != null; }
            set
            {
                if (value == (_style == null))
                    _style = value ? style : (int?)null;
            }
        }
        private bool ShouldSerializestyle() { return styleSpecified; }
        private void Resetstyle() { styleSpecified = false; }
        /// <summary>
        /// Unlike in s_c_soul_base_data, data is optional here; DefaultValue(null) declares null as
        /// its default state, so code reading this message must handle a missing SoulData.
        /// </summary>
        private SoulData _data;
        [ProtoMember(2, IsRequired = false, Name = @"data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SoulData data
        {
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>
        /// newskillLv uses the nullable pattern, so newskillLvSpecified is the only way to see
        /// whether the sender included it rather than sending 0.
        /// </summary>
        private int? _newskillLv;
        [ProtoMember(3, IsRequired = false, Name = @"newskillLv", DataFormat = DataFormat.TwosComplement)]
        public int newskillLv
        {
            get { return _newskillLv ?? default(int); }
            set { _newskillLv = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool newskillLvSpecified
        {
            get { return _newskillLv != null; }
            set
            {
                if (value == (_newskillLv == null))
                    _newskillLv = value ? newskillLv : (int?)null;
            }
        }
        private bool ShouldSerializenewskillLv() { return newskillLvSpecified; }
        private void ResetnewskillLv() { newskillLvSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"s_c_soul_upgrade")]
    public class s_c_soul_upgrade : IExtensible
    {
        public s_c_soul_upgrade() { }
        /// <summary>
        /// As in s_c_soul_base_data, data is a required field 1 here and nothing in the class fills
        /// it, so it must be assigned before the message is written.
        /// </summary>
        private SoulData _data;
        [ProtoMember(1, IsRequired = true, Name = @"data", DataFormat = DataFormat.Default)]
        public SoulData data
        {
            get { return _data; }
            set { _data = value; }
        }
        /// <summary>
        /// This field has the same optional layout as in s_c_soul_active, but it is numbered 2 here
        /// rather than 3, so the numbers are not interchangeable between the two messages.
        /// </summary>
        private int? _newskillLv;
        [ProtoMember(2, IsRequired = false, Name = @"newskillLv", DataFormat = DataFormat.TwosComplement)]
        public int newskillLv
        {
            get { return _newskillLv ?? default(int); }
            set { _newskillLv = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool newskillLvSpecified
        {
            get { return _newskillLv != null; }
            set
            {
                if (value == (_newskillLv == null))
                    _newskillLv = value ? newskillLv : (int?)null;
            }
        }
        private bool ShouldSerializenewskillLv() { return newskillLvSpecified; }
        private void ResetnewskillLv() { newskillLvSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
