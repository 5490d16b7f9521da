/*
 * Defines three protobuf-net message classes for a luck wheel activity. LuckWheelInfo carries the
 * wheel state, including lists of buttons, records and RewardInfo entries; C_S_ClickLuckWheel
 * carries a button index and an icon id; RewardInfo pairs a reward id with a count. Each
 * constructor, accessor and helper first reads a static XLua delegate field; if it is set, every
 * member except the constructors returns the delegate's result instead of running its own body.
 * Optional scalars live in nullable backing fields, so whether a value was present survives a
 * round trip, and protobuf-net reads that through the Specified properties and the ShouldSerialize
 * and Reset methods it finds by name. Apart from those static delegate fields, instances share no
 * state.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
namespace GameActivity
{
    /// <summary>
    /// The contract name and the ProtoMember numbers below set the wire layout. Renumbering a
    /// member or reusing a number makes old payloads decode into the wrong property, so new fields
    /// need fresh numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckWheelInfo")]
	
    public class LuckWheelInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Static, so one assignment affects every LuckWheelInfo built afterwards. Unlike the
        /// member delegates, this one runs in addition to the constructor body, not in place of it.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public LuckWheelInfo() {
            // The three lists are readonly and have no setters, so they must exist before anything
            // reads them. protobuf-net adds decoded repeated elements to the existing instance.
            // Allocating them before the delegate call also means the delegate sees non-null
            // lists.
            this._listButtonInfo = new global::System.Collections.Generic.List<GameActivity.LuckWheelButtonInfo>();
            this._ListRecord = new global::System.Collections.Generic.List<GameActivity.RecordInfo>();
            this._ListRewardInfo = new global::System.Collections.Generic.List<GameActivity.RewardInfo>();
            
            // Copying the static field into a local before the null test means a concurrent reset
            // of the field to null between the test and the call cannot cause a null invocation.
            XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = LuckWheelInfo._c__Hotfix0_ctor;
            if (_c__Hotfix0_ctor != null) {
                _c__Hotfix0_ctor(this);
            }
        }
        
        /// <summary>
        /// A null reference here means the field is absent, so it is skipped when writing. Callers
        /// reading mNum must therefore handle null.
        /// </summary>
        private GameActivity.UseInfo _mNum = null;
        private static XLua.__XLua_Gen_Delegate2148 __Hotfix0_get_mNum;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mNum;
        /// <summary>
        /// Field 1 is optional. The DefaultValue of null matches the initializer, so only a
        /// non-null UseInfo is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GameActivity.UseInfo))]
        public GameActivity.UseInfo mNum
        {
            get {
                // When the getter delegate is set, its result is returned as is and _mNum is never
                // consulted. Code that writes _mNum directly is then invisible to readers of mNum.
                XLua.__XLua_Gen_Delegate2148 __Hotfix0_get_mNum = LuckWheelInfo.__Hotfix0_get_mNum;
                if (__Hotfix0_get_mNum != null) {
                    return __Hotfix0_get_mNum(this);
                }
                
                return _mNum;
            }            set {
                // A set setter delegate takes over the assignment completely, so _mNum stays
                // untouched unless the delegate itself changes the value.
                XLua.__XLua_Gen_Delegate5 __Hotfix0_set_mNum = LuckWheelInfo.__Hotfix0_set_mNum;
                if (__Hotfix0_set_mNum != null) {
                    __Hotfix0_set_mNum(this, value);
                    return;
                }
                
                _mNum = value;
            }
        }
        
        /// <summary>
        /// Null means strDes was not received or was cleared. An empty string is a real value that
        /// is present and will be written.
        /// </summary>
        private string _strDes;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strDes;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strDes;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strDes
        {
            get {
                XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strDes = LuckWheelInfo.__Hotfix0_get_strDes;
                if (__Hotfix0_get_strDes != null) {
                    return __Hotfix0_get_strDes(this);
                }
                
                // The getter turns null into an empty string, so readers never get null. They
                // cannot tell absence from an empty string through this property, which is what
                // strDesSpecified is for.
                return _strDes ?? "";
            }            set {
                XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strDes = LuckWheelInfo.__Hotfix0_set_strDes;
                if (__Hotfix0_set_strDes != null) {
                    __Hotfix0_set_strDes(this, value);
                    return;
                }
                
                _strDes = value;
            }
        }
        /// <summary>
        /// The Specified property exposes presence separately from the value. It is marked
        /// XmlIgnore and not Browsable, so XML serialization and property grids leave it out.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_strDesSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_strDesSpecified;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strDesSpecified
        {
            get {
                XLua.__XLua_Gen_Delegate1 __Hotfix0_get_strDesSpecified = LuckWheelInfo.__Hotfix0_get_strDesSpecified;
                if (__Hotfix0_get_strDesSpecified != null) {
                    return __Hotfix0_get_strDesSpecified(this);
                }
                
                // Presence is simply whether the backing field is non-null. An empty string counts
                // as present.
                return _strDes != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 __Hotfix0_set_strDesSpecified = LuckWheelInfo.__Hotfix0_set_strDesSpecified;
                if (__Hotfix0_set_strDesSpecified != null) {
                    __Hotfix0_set_strDesSpecified(this, value);
                    return;
                }
                
                // The field changes only when the request differs from the current state. Example:
                // with _strDes null, setting true reads this.strDes, which gives "", so the field
                // becomes "" and is now present. Setting false on "abc" nulls it. Setting true on
                // "abc" or false on null changes nothing.
                if (value == (_strDes == null)) 
                    _strDes = value ? this.strDes : (string)null;
            }
        
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrDes;
        /// <summary>
        /// protobuf-net calls this by name to decide whether field 2 is written. It is private
        /// because it is found by reflection, not by ordinary callers.
        /// </summary>
        private bool ShouldSerializestrDes()
        {
            XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializestrDes = LuckWheelInfo.__Hotfix0_ShouldSerializestrDes;
            if (__Hotfix0_ShouldSerializestrDes != null) {
                return __Hotfix0_ShouldSerializestrDes(this);
            }
            
            // Serialization is tied to presence, not to content. An explicitly set empty string is
            // still written.
            return this.strDesSpecified;
        }
        
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetstrDes;
        /// <summary>
        /// Reset clears presence through the Specified setter, so any installed strDesSpecified
        /// delegate also applies here.
        /// </summary>
        private void ResetstrDes()
        {
            XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetstrDes = LuckWheelInfo.__Hotfix0_ResetstrDes;
            if (__Hotfix0_ResetstrDes != null) {
                __Hotfix0_ResetstrDes(this);
                return;
            }
            
            this.strDesSpecified = false;
        }
        
        /// <summary>
        /// The nullable type keeps "never set" apart from an explicit zero. Only a non-null value
        /// is written.
        /// </summary>
        private int? _nCountDown = default(int?);
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCountDown;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCountDown;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint. Small non-negative values take one or
        /// a few bytes, while negative values take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountDown
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCountDown = LuckWheelInfo.__Hotfix0_get_nCountDown;
                if (__Hotfix0_get_nCountDown != null) {
                    return __Hotfix0_get_nCountDown(this);
                }
                
                // When absent, the getter returns 0. A zero read here may mean either "sent as 0"
                // or "not sent"; nCountDownSpecified tells them apart.
                return (int)(_nCountDown ?? default(int));
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCountDown = LuckWheelInfo.__Hotfix0_set_nCountDown;
                if (__Hotfix0_set_nCountDown != null) {
                    __Hotfix0_set_nCountDown(this, value);
                    return;
                }
                
                // Any assignment, including 0, makes the field present, so it will be written from
                // then on.
                _nCountDown = value;
            }
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nCountDownSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nCountDownSpecified;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountDownSpecified
        {
            get {
                XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nCountDownSpecified = LuckWheelInfo.__Hotfix0_get_nCountDownSpecified;
                if (__Hotfix0_get_nCountDownSpecified != null) {
                    return __Hotfix0_get_nCountDownSpecified(this);
                }
                
                // Presence is just a non-null test on the nullable field.
                return _nCountDown != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nCountDownSpecified = LuckWheelInfo.__Hotfix0_set_nCountDownSpecified;
                if (__Hotfix0_set_nCountDownSpecified != null) {
                    __Hotfix0_set_nCountDownSpecified(this, value);
                    return;
                }
                
                // This follows the same toggle as strDesSpecified. Example: with _nCountDown null,
                // setting true stores this.nCountDown, which is 0, making an explicit 0 present.
                // Setting false on 7 drops the value entirely.
                if (value == (_nCountDown == null)) 
                    _nCountDown = value ? this.nCountDown : (int?)null;
            }
        
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCountDown;
        /// <summary>
        /// protobuf-net checks this before writing field 3. It returns exactly nCountDownSpecified,
        /// so an explicitly set 0 is still written.
        /// </summary>
        private bool ShouldSerializenCountDown()
        {
            XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenCountDown = LuckWheelInfo.__Hotfix0_ShouldSerializenCountDown;
            if (__Hotfix0_ShouldSerializenCountDown != null) {
                return __Hotfix0_ShouldSerializenCountDown(this);
            }
            
            return this.nCountDownSpecified;
        }
        
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnCountDown;
        /// <summary>
        /// Reset marks the field absent by setting the Specified property to false, which nulls the
        /// backing field.
        /// </summary>
        private void ResetnCountDown()
        {
            XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnCountDown = LuckWheelInfo.__Hotfix0_ResetnCountDown;
            if (__Hotfix0_ResetnCountDown != null) {
                __Hotfix0_ResetnCountDown(this);
                return;
            }
            
            this.nCountDownSpecified = false;
        }
        
        /// <summary>
        /// Same nullable presence scheme as nCountDown, but for field 4. Unset reads as 0.
        /// </summary>
        private int? _nLuckWheelType = default(int?);
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLuckWheelType;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLuckWheelType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nLuckWheelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLuckWheelType
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLuckWheelType = LuckWheelInfo.__Hotfix0_get_nLuckWheelType;
                if (__Hotfix0_get_nLuckWheelType != null) {
                    return __Hotfix0_get_nLuckWheelType(this);
                }
                
                // Example: a message without field 4 leaves the backing field null, so the getter
                // returns 0 and nLuckWheelTypeSpecified is false.
                return (int)(_nLuckWheelType ?? default(int));
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLuckWheelType = LuckWheelInfo.__Hotfix0_set_nLuckWheelType;
                if (__Hotfix0_set_nLuckWheelType != null) {
                    __Hotfix0_set_nLuckWheelType(this, value);
                    return;
                }
                
                _nLuckWheelType = value;
            }
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nLuckWheelTypeSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nLuckWheelTypeSpecified;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLuckWheelTypeSpecified
        {
            get {
                XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nLuckWheelTypeSpecified = LuckWheelInfo.__Hotfix0_get_nLuckWheelTypeSpecified;
                if (__Hotfix0_get_nLuckWheelTypeSpecified != null) {
                    return __Hotfix0_get_nLuckWheelTypeSpecified(this);
                }
                
                return _nLuckWheelType != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nLuckWheelTypeSpecified = LuckWheelInfo.__Hotfix0_set_nLuckWheelTypeSpecified;
                if (__Hotfix0_set_nLuckWheelTypeSpecified != null) {
                    __Hotfix0_set_nLuckWheelTypeSpecified(this, value);
                    return;
                }
                
                // Setting true on an absent field stores 0, the getter default. Setting false
                // discards any stored value.
                if (value == (_nLuckWheelType == null)) 
                    _nLuckWheelType = value ? this.nLuckWheelType : (int?)null;
            }
        
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenLuckWheelType;
        /// <summary>
        /// Field 4 is written only while nLuckWheelTypeSpecified is true.
        /// </summary>
        private bool ShouldSerializenLuckWheelType()
        {
            XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenLuckWheelType = LuckWheelInfo.__Hotfix0_ShouldSerializenLuckWheelType;
            if (__Hotfix0_ShouldSerializenLuckWheelType != null) {
                return __Hotfix0_ShouldSerializenLuckWheelType(this);
            }
            
            return this.nLuckWheelTypeSpecified;
        }
        
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnLuckWheelType;
        /// <summary>
        /// Reset leaves nLuckWheelType reading 0 and makes the field absent, so it is omitted on
        /// the next write.
        /// </summary>
        private void ResetnLuckWheelType()
        {
            XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnLuckWheelType = LuckWheelInfo.__Hotfix0_ResetnLuckWheelType;
            if (__Hotfix0_ResetnLuckWheelType != null) {
                __Hotfix0_ResetnLuckWheelType(this);
                return;
            }
            
            this.nLuckWheelTypeSpecified = false;
        }
        
        /// <summary>
        /// Owned by this instance for its whole lifetime. Callers change its contents in place and
        /// can never replace it, since the property has no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameActivity.LuckWheelButtonInfo> _listButtonInfo;
        private static XLua.__XLua_Gen_Delegate2149 __Hotfix0_get_listButtonInfo;
        /// <summary>
        /// Field 5 is a repeated field. An empty list writes nothing, and decoding appends elements
        /// in the order received.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"listButtonInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameActivity.LuckWheelButtonInfo> listButtonInfo
        {
            get {
                XLua.__XLua_Gen_Delegate2149 __Hotfix0_get_listButtonInfo = LuckWheelInfo.__Hotfix0_get_listButtonInfo;
                if (__Hotfix0_get_listButtonInfo != null) {
                    // An installed delegate may hand back a different list. protobuf-net's appends
                    // then go wherever that delegate points, not necessarily into _listButtonInfo.
                    return __Hotfix0_get_listButtonInfo(this);
                }
                
                return _listButtonInfo;
            }
        }
        
        /// <summary>
        /// Optional field 6. It follows the same presence rules as the other nullable ints, and
        /// unset reads as 0.
        /// </summary>
        private int? _nHaveMoney = default(int?);
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHaveMoney;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHaveMoney;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nHaveMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHaveMoney
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHaveMoney = LuckWheelInfo.__Hotfix0_get_nHaveMoney;
                if (__Hotfix0_get_nHaveMoney != null) {
                    return __Hotfix0_get_nHaveMoney(this);
                }
                
                return (int)(_nHaveMoney ?? default(int));
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHaveMoney = LuckWheelInfo.__Hotfix0_set_nHaveMoney;
                if (__Hotfix0_set_nHaveMoney != null) {
                    __Hotfix0_set_nHaveMoney(this, value);
                    return;
                }
                
                // Assigning any value, including a negative one, makes field 6 present. Negative
                // values cost ten bytes as a varint.
                _nHaveMoney = value;
            }
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nHaveMoneySpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nHaveMoneySpecified;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nHaveMoneySpecified
        {
            get {
                XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nHaveMoneySpecified = LuckWheelInfo.__Hotfix0_get_nHaveMoneySpecified;
                if (__Hotfix0_get_nHaveMoneySpecified != null) {
                    return __Hotfix0_get_nHaveMoneySpecified(this);
                }
                
                return _nHaveMoney != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nHaveMoneySpecified = LuckWheelInfo.__Hotfix0_set_nHaveMoneySpecified;
                if (__Hotfix0_set_nHaveMoneySpecified != null) {
                    __Hotfix0_set_nHaveMoneySpecified(this, value);
                    return;
                }
                
                // Turning presence on stores the current getter value, 0 when absent. Turning it
                // off nulls the field.
                if (value == (_nHaveMoney == null)) 
                    _nHaveMoney = value ? this.nHaveMoney : (int?)null;
            }
        
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenHaveMoney;
        /// <summary>
        /// protobuf-net consults this by name before writing field 6.
        /// </summary>
        private bool ShouldSerializenHaveMoney()
        {
            XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenHaveMoney = LuckWheelInfo.__Hotfix0_ShouldSerializenHaveMoney;
            if (__Hotfix0_ShouldSerializenHaveMoney != null) {
                return __Hotfix0_ShouldSerializenHaveMoney(this);
            }
            
            return this.nHaveMoneySpecified;
        }
        
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnHaveMoney;
        /// <summary>
        /// Reset routes through nHaveMoneySpecified, so field 6 reads 0 and is not written after
        /// the call.
        /// </summary>
        private void ResetnHaveMoney()
        {
            XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnHaveMoney = LuckWheelInfo.__Hotfix0_ResetnHaveMoney;
            if (__Hotfix0_ResetnHaveMoney != null) {
                __Hotfix0_ResetnHaveMoney(this);
                return;
            }
            
            this.nHaveMoneySpecified = false;
        }
        
        /// <summary>
        /// Like _listButtonInfo, this is created once in the constructor and only ever mutated. It
        /// backs repeated field 7.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameActivity.RecordInfo> _ListRecord;
        private static XLua.__XLua_Gen_Delegate2150 __Hotfix0_get_ListRecord;
        [global::ProtoBuf.ProtoMember(7, Name=@"ListRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameActivity.RecordInfo> ListRecord
        {
            get {
                XLua.__XLua_Gen_Delegate2150 __Hotfix0_get_ListRecord = LuckWheelInfo.__Hotfix0_get_ListRecord;
                if (__Hotfix0_get_ListRecord != null) {
                    return __Hotfix0_get_ListRecord(this);
                }
                
                // Without a delegate, every call returns the same list instance, so references
                // held by callers see later additions.
                return _ListRecord;
            }
        }
        
        /// <summary>
        /// Backs repeated field 8. Each element is a RewardInfo, whose two fields are both marked
        /// required.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameActivity.RewardInfo> _ListRewardInfo;
        private static XLua.__XLua_Gen_Delegate2151 __Hotfix0_get_ListRewardInfo;
        [global::ProtoBuf.ProtoMember(8, Name=@"ListRewardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameActivity.RewardInfo> ListRewardInfo
        {
            get {
                XLua.__XLua_Gen_Delegate2151 __Hotfix0_get_ListRewardInfo = LuckWheelInfo.__Hotfix0_get_ListRewardInfo;
                if (__Hotfix0_get_ListRewardInfo != null) {
                    return __Hotfix0_get_ListRewardInfo(this);
                }
                
                // The list is never null on this path. An empty list is a valid state and is sent
                // as zero occurrences of field 8.
                return _ListRewardInfo;
            }
        }
        
        /// <summary>
        /// Optional field 9 with nullable presence tracking. Unset reads as 0.
        /// </summary>
        private int? _nMoneyType = default(int?);
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMoneyType;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMoneyType;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"nMoneyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMoneyType
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMoneyType = LuckWheelInfo.__Hotfix0_get_nMoneyType;
                if (__Hotfix0_get_nMoneyType != null) {
                    return __Hotfix0_get_nMoneyType(this);
                }
                
                return (int)(_nMoneyType ?? default(int));
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMoneyType = LuckWheelInfo.__Hotfix0_set_nMoneyType;
                if (__Hotfix0_set_nMoneyType != null) {
                    __Hotfix0_set_nMoneyType(this, value);
                    return;
                }
                
                _nMoneyType = value;
            }
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nMoneyTypeSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nMoneyTypeSpecified;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nMoneyTypeSpecified
        {
            get {
                XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nMoneyTypeSpecified = LuckWheelInfo.__Hotfix0_get_nMoneyTypeSpecified;
                if (__Hotfix0_get_nMoneyTypeSpecified != null) {
                    return __Hotfix0_get_nMoneyTypeSpecified(this);
                }
                
                // Presence is true only after an assignment or a decode that carried field 9.
                return _nMoneyType != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nMoneyTypeSpecified = LuckWheelInfo.__Hotfix0_set_nMoneyTypeSpecified;
                if (__Hotfix0_set_nMoneyTypeSpecified != null) {
                    __Hotfix0_set_nMoneyTypeSpecified(this, value);
                    return;
                }
                
                // Example: on a new instance, setting nMoneyTypeSpecified to true stores 0, so
                // field 9 will then be written as 0.
                if (value == (_nMoneyType == null)) 
                    _nMoneyType = value ? this.nMoneyType : (int?)null;
            }
        
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenMoneyType;
        /// <summary>
        /// Field 9 is written only while present.
        /// </summary>
        private bool ShouldSerializenMoneyType()
        {
            XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenMoneyType = LuckWheelInfo.__Hotfix0_ShouldSerializenMoneyType;
            if (__Hotfix0_ShouldSerializenMoneyType != null) {
                return __Hotfix0_ShouldSerializenMoneyType(this);
            }
            
            return this.nMoneyTypeSpecified;
        }
        
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnMoneyType;
        /// <summary>
        /// Reset nulls the backing field through nMoneyTypeSpecified, so field 9 is omitted
        /// afterwards.
        /// </summary>
        private void ResetnMoneyType()
        {
            XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnMoneyType = LuckWheelInfo.__Hotfix0_ResetnMoneyType;
            if (__Hotfix0_ResetnMoneyType != null) {
                __Hotfix0_ResetnMoneyType(this);
                return;
            }
            
            this.nMoneyTypeSpecified = false;
        }
        
        /// <summary>
        /// A plain int with no nullable wrapper and no Specified companion. It is always considered
        /// set and defaults to 0 on a new instance.
        /// </summary>
        private int _nModelId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nModelId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nModelId;
        /// <summary>
        /// IsRequired is true, so field 10 is written even when it holds 0. There is no way to mark
        /// it absent, so 0 and "not sent" cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"nModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nModelId
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nModelId = LuckWheelInfo.__Hotfix0_get_nModelId;
                if (__Hotfix0_get_nModelId != null) {
                    return __Hotfix0_get_nModelId(this);
                }
                
                return _nModelId;
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nModelId = LuckWheelInfo.__Hotfix0_set_nModelId;
                if (__Hotfix0_set_nModelId != null) {
                    __Hotfix0_set_nModelId(this, value);
                    return;
                }
                
                _nModelId = value;
            }
        }
        
        /// <summary>
        /// Optional field 11 with nullable presence. Unset reads as 0.
        /// </summary>
        private int? _nPondMoney = default(int?);
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPondMoney;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPondMoney;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nPondMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPondMoney
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPondMoney = LuckWheelInfo.__Hotfix0_get_nPondMoney;
                if (__Hotfix0_get_nPondMoney != null) {
                    return __Hotfix0_get_nPondMoney(this);
                }
                
                // Absent and zero both read as 0 here. Use nPondMoneySpecified to tell them apart.
                return (int)(_nPondMoney ?? default(int));
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPondMoney = LuckWheelInfo.__Hotfix0_set_nPondMoney;
                if (__Hotfix0_set_nPondMoney != null) {
                    __Hotfix0_set_nPondMoney(this, value);
                    return;
                }
                
                _nPondMoney = value;
            }
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nPondMoneySpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nPondMoneySpecified;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPondMoneySpecified
        {
            get {
                XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nPondMoneySpecified = LuckWheelInfo.__Hotfix0_get_nPondMoneySpecified;
                if (__Hotfix0_get_nPondMoneySpecified != null) {
                    return __Hotfix0_get_nPondMoneySpecified(this);
                }
                
                return _nPondMoney != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nPondMoneySpecified = LuckWheelInfo.__Hotfix0_set_nPondMoneySpecified;
                if (__Hotfix0_set_nPondMoneySpecified != null) {
                    __Hotfix0_set_nPondMoneySpecified(this, value);
                    return;
                }
                
                // Turning presence on for an absent field stores 0. Turning it off drops any
                // stored amount.
                if (value == (_nPondMoney == null)) 
                    _nPondMoney = value ? this.nPondMoney : (int?)null;
            }
        
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPondMoney;
        /// <summary>
        /// protobuf-net uses this to decide whether field 11 is emitted.
        /// </summary>
        private bool ShouldSerializenPondMoney()
        {
            XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPondMoney = LuckWheelInfo.__Hotfix0_ShouldSerializenPondMoney;
            if (__Hotfix0_ShouldSerializenPondMoney != null) {
                return __Hotfix0_ShouldSerializenPondMoney(this);
            }
            
            return this.nPondMoneySpecified;
        }
        
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnPondMoney;
        /// <summary>
        /// Reset routes through nPondMoneySpecified, so field 11 is omitted on the next write.
        /// </summary>
        private void ResetnPondMoney()
        {
            XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnPondMoney = LuckWheelInfo.__Hotfix0_ResetnPondMoney;
            if (__Hotfix0_ResetnPondMoney != null) {
                __Hotfix0_ResetnPondMoney(this);
                return;
            }
            
            this.nPondMoneySpecified = false;
        }
        
        /// <summary>
        /// Same UseInfo type as mNum but a separate field, 12. Null means absent, and the two
        /// references are independent.
        /// </summary>
        private GameActivity.UseInfo _rExtraGift = null;
        private static XLua.__XLua_Gen_Delegate2148 __Hotfix0_get_rExtraGift;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_rExtraGift;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"rExtraGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GameActivity.UseInfo))]
        public GameActivity.UseInfo rExtraGift
        {
            get {
                XLua.__XLua_Gen_Delegate2148 __Hotfix0_get_rExtraGift = LuckWheelInfo.__Hotfix0_get_rExtraGift;
                if (__Hotfix0_get_rExtraGift != null) {
                    return __Hotfix0_get_rExtraGift(this);
                }
                
                // This can return null on a freshly constructed or decoded message that lacked
                // field 12.
                return _rExtraGift;
            }            set {
                XLua.__XLua_Gen_Delegate5 __Hotfix0_set_rExtraGift = LuckWheelInfo.__Hotfix0_set_rExtraGift;
                if (__Hotfix0_set_rExtraGift != null) {
                    __Hotfix0_set_rExtraGift(this, value);
                    return;
                }
                
                _rExtraGift = value;
            }
        }
        
        /// <summary>
        /// Optional field 13 with nullable presence. Unset reads as 0.
        /// </summary>
        private int? _nPassFlash = default(int?);
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPassFlash;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPassFlash;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"nPassFlash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPassFlash
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPassFlash = LuckWheelInfo.__Hotfix0_get_nPassFlash;
                if (__Hotfix0_get_nPassFlash != null) {
                    return __Hotfix0_get_nPassFlash(this);
                }
                
                // The null-coalescing default keeps the getter from throwing on an absent field.
                // It yields 0 instead.
                return (int)(_nPassFlash ?? default(int));
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPassFlash = LuckWheelInfo.__Hotfix0_set_nPassFlash;
                if (__Hotfix0_set_nPassFlash != null) {
                    __Hotfix0_set_nPassFlash(this, value);
                    return;
                }
                
                _nPassFlash = value;
            }
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nPassFlashSpecified;
        private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nPassFlashSpecified;
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPassFlashSpecified
        {
            get {
                XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nPassFlashSpecified = LuckWheelInfo.__Hotfix0_get_nPassFlashSpecified;
                if (__Hotfix0_get_nPassFlashSpecified != null) {
                    return __Hotfix0_get_nPassFlashSpecified(this);
                }
                
                return _nPassFlash != null;
            }
            set {
                XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nPassFlashSpecified = LuckWheelInfo.__Hotfix0_set_nPassFlashSpecified;
                if (__Hotfix0_set_nPassFlashSpecified != null) {
                    __Hotfix0_set_nPassFlashSpecified(this, value);
                    return;
                }
                
                // Example: with _nPassFlash holding 2, setting false clears it to null, and
                // setting false again does nothing.
                if (value == (_nPassFlash == null)) 
                    _nPassFlash = value ? this.nPassFlash : (int?)null;
            }
        
        }
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPassFlash;
        /// <summary>
        /// protobuf-net checks this before emitting field 13.
        /// </summary>
        private bool ShouldSerializenPassFlash()
        {
            XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPassFlash = LuckWheelInfo.__Hotfix0_ShouldSerializenPassFlash;
            if (__Hotfix0_ShouldSerializenPassFlash != null) {
                return __Hotfix0_ShouldSerializenPassFlash(this);
            }
            
            return this.nPassFlashSpecified;
        }
        
        private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnPassFlash;
        /// <summary>
        /// Reset routes through nPassFlashSpecified, so field 13 is omitted afterwards.
        /// </summary>
        private void ResetnPassFlash()
        {
            XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnPassFlash = LuckWheelInfo.__Hotfix0_ResetnPassFlash;
            if (__Hotfix0_ResetnPassFlash != null) {
                __Hotfix0_ResetnPassFlash(this);
                return;
            }
            
            this.nPassFlashSpecified = false;
        }
        
        /// <summary>
        /// Storage for protobuf-net extension data, such as fields with numbers this class does not
        /// declare. It starts null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference, which is how protobuf-net calls it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = LuckWheelInfo.__Hotfix0_GetExtensionObject;
            if (__Hotfix0_GetExtensionObject != null) {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            
            // The ref parameter lets protobuf-net's helper create the store on demand and keep it
            // in extensionObject. When createIfMissing is false, no store is allocated.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// The contract name fixes the message identity, and the numbered fields below fix its layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ClickLuckWheel")]
	
    public class C_S_ClickLuckWheel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// When set, this delegate runs after the default constructor for every new
        /// C_S_ClickLuckWheel. It does not replace the constructor.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public C_S_ClickLuckWheel() {
            
            XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = C_S_ClickLuckWheel._c__Hotfix0_ctor;
            if (_c__Hotfix0_ctor != null) {
                _c__Hotfix0_ctor(this);
            }
        }
        
        /// <summary>
        /// A plain int with no presence tracking. It reads 0 until assigned.
        /// </summary>
        private int _nButtonIndex;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nButtonIndex;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nButtonIndex;
        /// <summary>
        /// Required, so field 1 is always written, including when it holds 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nButtonIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nButtonIndex
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nButtonIndex = C_S_ClickLuckWheel.__Hotfix0_get_nButtonIndex;
                if (__Hotfix0_get_nButtonIndex != null) {
                    return __Hotfix0_get_nButtonIndex(this);
                }
                
                // Returns the stored index as is. Nothing here checks it against the number of
                // entries in LuckWheelInfo.listButtonInfo.
                return _nButtonIndex;
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nButtonIndex = C_S_ClickLuckWheel.__Hotfix0_set_nButtonIndex;
                if (__Hotfix0_set_nButtonIndex != null) {
                    __Hotfix0_set_nButtonIndex(this, value);
                    return;
                }
                
                _nButtonIndex = value;
            }
        }
        
        /// <summary>
        /// Independent of nButtonIndex. Setting one does not touch the other.
        /// </summary>
        private int _nIconId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nIconId;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nIconId;
        /// <summary>
        /// Required field 2. It is always written and defaults to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIconId
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nIconId = C_S_ClickLuckWheel.__Hotfix0_get_nIconId;
                if (__Hotfix0_get_nIconId != null) {
                    return __Hotfix0_get_nIconId(this);
                }
                
                return _nIconId;
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nIconId = C_S_ClickLuckWheel.__Hotfix0_set_nIconId;
                if (__Hotfix0_set_nIconId != null) {
                    __Hotfix0_set_nIconId(this, value);
                    return;
                }
                
                _nIconId = value;
            }
        }
        
        /// <summary>
        /// This class has its own extension store, separate from LuckWheelInfo's, and it also
        /// starts null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = C_S_ClickLuckWheel.__Hotfix0_GetExtensionObject;
            if (__Hotfix0_GetExtensionObject != null) {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            
            // Same lazy-create behaviour as LuckWheelInfo: the store exists only after a call with
            // createIfMissing true.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Element type of LuckWheelInfo.ListRewardInfo. Each instance is encoded as a nested message
    /// within field 8.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardInfo")]
	
    public class RewardInfo : global::ProtoBuf.IExtensible
    {
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        public RewardInfo() {
            
            // The constructor body is empty apart from this check, so a set delegate is the only
            // thing that runs at construction.
            XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = RewardInfo._c__Hotfix0_ctor;
            if (_c__Hotfix0_ctor != null) {
                _c__Hotfix0_ctor(this);
            }
        }
        
        /// <summary>
        /// Required field 1. It reads 0 until assigned or decoded.
        /// </summary>
        private int _nRewardID;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRewardID;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRewardID;
        /// <summary>
        /// IsRequired makes protobuf-net write nRewardID even at 0, so each entry in ListRewardInfo
        /// carries an id on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRewardID
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRewardID = RewardInfo.__Hotfix0_get_nRewardID;
                if (__Hotfix0_get_nRewardID != null) {
                    return __Hotfix0_get_nRewardID(this);
                }
                
                return _nRewardID;
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRewardID = RewardInfo.__Hotfix0_set_nRewardID;
                if (__Hotfix0_set_nRewardID != null) {
                    __Hotfix0_set_nRewardID(this, value);
                    return;
                }
                
                _nRewardID = value;
            }
        }
        
        /// <summary>
        /// Required field 2, paired with nRewardID. The class does not check its sign or range.
        /// </summary>
        private int _nRewardCount;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRewardCount;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRewardCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nRewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRewardCount
        {
            get {
                XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRewardCount = RewardInfo.__Hotfix0_get_nRewardCount;
                if (__Hotfix0_get_nRewardCount != null) {
                    return __Hotfix0_get_nRewardCount(this);
                }
                
                return _nRewardCount;
            }            set {
                XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRewardCount = RewardInfo.__Hotfix0_set_nRewardCount;
                if (__Hotfix0_set_nRewardCount != null) {
                    __Hotfix0_set_nRewardCount(this, value);
                    return;
                }
                
                // A negative count is stored as given and sent as a ten-byte varint.
                _nRewardCount = value;
            }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
        /// <summary>
        /// The explicit implementation keeps GetExtensionObject off RewardInfo's public surface and
        /// available only through IExtensible.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject = RewardInfo.__Hotfix0_GetExtensionObject;
            if (__Hotfix0_GetExtensionObject != null) {
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            }
            
            // The store is created lazily in this instance's extensionObject field, so each
            // RewardInfo in a list keeps its own extension data.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    
}
#pragma warning restore
