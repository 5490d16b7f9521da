/*
 * Defines a protobuf-net message that combines a repeated dayAward list, two required
 * highRechargeData sub-messages, two required ints and two optional ints. The optional ints use
 * nullable backing fields with Specified flags and ShouldSerialize hooks, so they are written only
 * when set. The unknown-field store keeps tags this class does not declare.
 */
namespace CareerFirstRecharge
{
  using global::System;
  using global::System.Collections.Generic;
  
    [global::ProtoBuf.ProtoContract(Name=@"s_c_get_base_data")]
    [global::System.Serializable]
    public partial class s_c_get_base_data : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is get-only and never null. Decoded elements are appended, so decoding into an
        /// existing instance adds to any entries already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CareerFirstRecharge.dayAward> _infos = new global::System.Collections.Generic.List<CareerFirstRecharge.dayAward>();
        [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CareerFirstRecharge.dayAward> infos
        {
            get { return _infos; }
        }
  
        /// <summary>
        /// This stays null until it is set or decoded. The sub-message is written length-prefixed
        /// under tag 2.
        /// </summary>
        private CareerFirstRecharge.highRechargeData _mRechargeInfos = default(CareerFirstRecharge.highRechargeData);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mRechargeInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CareerFirstRecharge.highRechargeData mRechargeInfos
        {
            get { return _mRechargeInfos; }
            set { _mRechargeInfos = value; }
        }
  
        /// <summary>
        /// It has the same type as mRechargeInfos but a separate tag, so each keeps its own data;
        /// like it, it stays null until assigned.
        /// </summary>
        private CareerFirstRecharge.highRechargeData _sRechargeInfos = default(CareerFirstRecharge.highRechargeData);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sRechargeInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public CareerFirstRecharge.highRechargeData sRechargeInfos
        {
            get { return _sRechargeInfos; }
            set { _sRechargeInfos = value; }
        }
  
        private int _finishRecharge = default(int);
        /// <summary>
        /// Because it is required, it is always written as a varint, even at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"finishRecharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int finishRecharge
        {
            get { return _finishRecharge; }
            set { _finishRecharge = value; }
        }
  
        private int _nShowLimitReward = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nShowLimitReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nShowLimitReward
        {
            get { return _nShowLimitReward; }
            set { _nShowLimitReward = value; }
        }
  
        /// <summary>
        /// This is null until assigned. The getter falls back to 0, so check nCountDownSpecified to
        /// tell 0 from absent.
        /// </summary>
        private int? _nCountDown = default(int?);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCountDown
        {
            get { return _nCountDown ?? default(int); }
            set { _nCountDown = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountDownSpecified
        {
            get { return _nCountDown != null; }
            // For example, an absent value set to true stores 0 explicitly, and a present value
            // set to false is cleared; repeating the current state leaves it unchanged.
            set { if (value == (_nCountDown == null))_nCountDown = value ? this.nCountDown : (int?)null; }
        }
        private bool ShouldSerializenCountDown() { return nCountDownSpecified; }
        private void ResetnCountDown() { nCountDownSpecified = false; }
  
        /// <summary>
        /// Follows the same nullable pattern as nCountDown under tag 7, so the two optional values
        /// are independent.
        /// </summary>
        private int? _nLimitRewardState = default(int?);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nLimitRewardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLimitRewardState
        {
            get { return _nLimitRewardState ?? default(int); }
            set { _nLimitRewardState = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLimitRewardStateSpecified
        {
            get { return _nLimitRewardState != null; }
            set { if (value == (_nLimitRewardState == null))_nLimitRewardState = value ? this.nLimitRewardState : (int?)null; }
        }
        private bool ShouldSerializenLimitRewardState() { return nLimitRewardStateSpecified; }
        /// <summary>
        /// Reset clears the value through the Specified setter, which makes the field absent again.
        /// </summary>
        private void ResetnLimitRewardState() { nLimitRewardStateSpecified = false; }
  
        /// <summary>
        /// Unknown tags read during decoding are kept here, created on demand, and written back out
        /// on the next serialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
