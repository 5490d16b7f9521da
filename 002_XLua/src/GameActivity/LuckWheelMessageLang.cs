/*
 * Defines protobuf-net message contracts for a luck wheel activity. SingleInfo holds two nested
 * UseInfo messages, several optional integers and two repeated lists of RecordInfo and
 * SendRewardInfo items; LuckWheelButtonInfo stands alone. Each optional scalar keeps a nullable
 * backing field, so a field that is absent on the wire stays distinct from an explicit zero. Each
 * one also has a Specified flag and private ShouldSerialize and Reset methods that serializers
 * find by name. Required scalars in SendRewardInfo and LuckWheelButtonInfo are plain ints, and
 * every class keeps an extension object so unknown fields survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity
{
    /// <summary>
    /// Top-level message whose field numbers 1 to 8 are its wire identity, so renumbering or
    /// reusing a number breaks compatibility with peers that encode this message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SingleInfo")]
    public class SingleInfo : global::ProtoBuf.IExtensible
    {
        public SingleInfo() {}
        
        /// <summary>
        /// Null means the nested message is absent and nothing is written for field 1;
        /// DefaultValue(null) tells reflection-based tools the same.
        /// </summary>
        private UseInfo _mNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public UseInfo mNum
        {
            get { return _mNum; }
            set { _mNum = value; }
        }
        /// <summary>
        /// A null backing value marks field 2 as not received, and the public getter hides this by
        /// returning 0.
        /// </summary>
        private int? _nCountDown;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountDown
        {
            // Reading 0 here cannot tell "sent as 0" from "not sent"; check nCountDownSpecified
            // for that.
            get { return _nCountDown ?? default(int); }
            set { _nCountDown = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountDownSpecified
        {
          get { return _nCountDown != null; }
          // Acts only when the flag would change: setting true on an unset field stores the
          // getter's current value, 0, and setting false on a set field clears it to null.
          // Example: after nCountDown = 5, setting the flag true keeps 5, setting it false drops
          // it, and a later true gives 0, not 5.
          set { if (value == (_nCountDown == null)) _nCountDown = value ? this.nCountDown : (int?)null; }
        }
        /// <summary>
        /// Private, yet protobuf-net finds it through reflection and uses it to skip writing field
        /// 2 when it was never set.
        /// </summary>
        private bool ShouldSerializenCountDown() { return nCountDownSpecified; }
        private void ResetnCountDown() { nCountDownSpecified = false; }

        private int? _nHaveMoney;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nHaveMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHaveMoney
        {
            get { return _nHaveMoney ?? default(int); }
            set { _nHaveMoney = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nHaveMoneySpecified
        {
          get { return _nHaveMoney != null; }
          set { if (value == (_nHaveMoney == null)) _nHaveMoney = value ? this.nHaveMoney : (int?)null; }
        }
        private bool ShouldSerializenHaveMoney() { return nHaveMoneySpecified; }
        private void ResetnHaveMoney() { nHaveMoneySpecified = false; }

        /// <summary>
        /// Readonly with only a getter, so deserialization adds items to this existing list instead
        /// of replacing it; merging into a reused instance appends to any entries already there.
        /// </summary>
        private readonly List<RecordInfo> _ListRecord = new List<RecordInfo>();
        [global::ProtoBuf.ProtoMember(4, Name = @"ListRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<RecordInfo> ListRecord
        {
            get { return _ListRecord; }
        }

        /// <summary>
        /// Follows the same append-on-read rule as ListRecord; each entry is a SendRewardInfo whose
        /// three fields are required.
        /// </summary>
        private readonly List<SendRewardInfo> _ListReward = new List<SendRewardInfo>();
        [global::ProtoBuf.ProtoMember(5, Name = @"ListReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SendRewardInfo> ListReward
        {
            get { return _ListReward; }
        }

        /// <summary>
        /// Follows the nCountDown pattern: a null backing value for field 6 means unset, and the
        /// getter yields 0.
        /// </summary>
        private int? _nPondMoney;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nPondMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPondMoney
        {
            get { return _nPondMoney ?? default(int); }
            set { _nPondMoney = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPondMoneySpecified
        {
          get { return _nPondMoney != null; }
          set { if (value == (_nPondMoney == null)) _nPondMoney = value ? this.nPondMoney : (int?)null; }
        }
        private bool ShouldSerializenPondMoney() { return nPondMoneySpecified; }
        private void ResetnPondMoney() { nPondMoneySpecified = false; }

        /// <summary>
        /// Second nested UseInfo at field 7; null leaves it off the wire.
        /// </summary>
        private UseInfo _rExtraGift;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"rExtraGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public UseInfo rExtraGift
        {
            get { return _rExtraGift; }
            set { _rExtraGift = value; }
        }
        /// <summary>
        /// Field 8 uses the same nullable optional pattern, and TwosComplement writes a plain
        /// varint, so a negative value takes ten bytes.
        /// </summary>
        private int? _nPassFlash;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nPassFlash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPassFlash
        {
            get { return _nPassFlash ?? default(int); }
            set { _nPassFlash = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nPassFlashSpecified
        {
          get { return _nPassFlash != null; }
          set { if (value == (_nPassFlash == null)) _nPassFlash = value ? this.nPassFlash : (int?)null; }
        }
        private bool ShouldSerializenPassFlash() { return nPassFlashSpecified; }
        private void ResetnPassFlash() { nPassFlashSpecified = false; }

        /// <summary>
        /// The library creates this lazily to hold fields the contract does not declare, so they
        /// round-trip when the object is written back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false this returns the current store, which is null if no unknown
        /// fields were seen, rather than allocating one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One entry of SingleInfo.ListRecord, with all three fields optional.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RecordInfo")]
    public class RecordInfo : global::ProtoBuf.IExtensible
    {
        public RecordInfo() {}
        
        private string _strName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            // Yields "" for an unset name, matching DefaultValue(""), so callers never see null;
            // strNameSpecified reports whether field 1 was actually present.
            get { return _strName ?? ""; }
            set { _strName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strNameSpecified
        {
          get { return _strName != null; }
          // Setting the flag true on an unset name stores "", so an empty string is written on the
          // next serialize.
          set { if (value == (_strName == null)) _strName = value ? this.strName : (string)null; }
        }
        private bool ShouldSerializestrName() { return strNameSpecified; }
        private void ResetstrName() { strNameSpecified = false; }

        /// <summary>
        /// Optional int at field 2; an unset value reads as 0.
        /// </summary>
        private int? _nReward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nReward
        {
            get { return _nReward ?? default(int); }
            set { _nReward = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nRewardSpecified
        {
          get { return _nReward != null; }
          set { if (value == (_nReward == null)) _nReward = value ? this.nReward : (int?)null; }
        }
        private bool ShouldSerializenReward() { return nRewardSpecified; }
        private void ResetnReward() { nRewardSpecified = false; }

        /// <summary>
        /// Field 3 follows the same pattern as nReward.
        /// </summary>
        private int? _nCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
          set { if (value == (_nCount == null)) _nCount = value ? this.nCount : (int?)null; }
        }
        private bool ShouldSerializenCount() { return nCountSpecified; }
        private void ResetnCount() { nCountSpecified = false; }

        /// <summary>
        /// Same per-instance unknown-field store as in SingleInfo.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


        /// <summary>
        /// Reward entry carried in SingleInfo.ListReward; all its fields are required.
        /// </summary>
        [Serializable, ProtoContract(Name = @"SendRewardInfo")]
    public class SendRewardInfo : global::ProtoBuf.IExtensible
    {
        public SendRewardInfo() {}
        
        /// <summary>
        /// Required field stored as a plain int with no Specified flag, so it is always written,
        /// including when 0.
        /// </summary>
        private int _nRewardID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nRewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRewardID
        {
            get { return _nRewardID; }
            set { _nRewardID = value; }
        }
        private int _nRewardCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nRewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRewardCount
        {
            get { return _nRewardCount; }
            set { _nRewardCount = value; }
        }
        /// <summary>
        /// Field 3 is written on every serialize, like the two fields above it.
        /// </summary>
        private int _nRewardItem;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nRewardItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRewardItem
        {
            get { return _nRewardItem; }
            set { _nRewardItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

        /// <summary>
        /// Not referenced by the other messages here; both of its fields are required and always
        /// encoded.
        /// </summary>
        [Serializable, ProtoContract(Name = @"LuckWheelButtonInfo")]
    public class LuckWheelButtonInfo : global::ProtoBuf.IExtensible
    {
        public LuckWheelButtonInfo() {}
        
        /// <summary>
        /// Field 1 is required, so a default instance still serializes nTimes as 0.
        /// </summary>
        private int _nTimes;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTimes
        {
            get { return _nTimes; }
            set { _nTimes = value; }
        }
        private int _nNeedMoney;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nNeedMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNeedMoney
        {
            get { return _nNeedMoney; }
            set { _nNeedMoney = value; }
        }
        /// <summary>
        /// Unknown-field store, as in the other contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
