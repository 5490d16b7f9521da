/*
 * Declares protobuf-net contracts for a cumulative-recharge exchange. S_C_OpenPanel carries a
 * recharge total, a countdown and a list of rewardState entries, and C_S_ClickReward carries a
 * single id. All scalar fields are required and are written even at zero. Each class keeps unknown
 * wire fields in an extension object, so they survive re-serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;

namespace RegressCumulativeRecharge
{
    [Serializable, ProtoContract(Name = @"S_C_OpenPanel")]
    public class S_C_OpenPanel : IExtensible
    {
        public S_C_OpenPanel()
        {

        }
        private int _nCumulativeRecharge;

        [ProtoMember(1, IsRequired = true, Name = @"nCumulativeRecharge", DataFormat = DataFormat.TwosComplement)]
        public int nCumulativeRecharge
        {
            get { return _nCumulativeRecharge; }
            set { _nCumulativeRecharge = value; }
        }

        private int _nCountDown;

        [ProtoMember(2, IsRequired = true, Name = @"nCountDown", DataFormat = DataFormat.TwosComplement)]
        public int nCountDown
        {
            get { return _nCountDown; }
            set { _nCountDown = value; }
        }

        /// <summary>
        /// The reward list has no setter and starts empty, so deserialized entries are appended to
        /// this instance and readers never see null.
        /// </summary>
        private readonly List<rewardState> _rewardList = new List<rewardState>();

        [ProtoMember(3, Name = @"rewardList", DataFormat = DataFormat.Default)]
        public List<rewardState> rewardList
        {
            get { return _rewardList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    [Serializable, ProtoContract(Name = @"C_S_ClickReward")]
    public class C_S_ClickReward : IExtensible
    {
        public C_S_ClickReward()
        {

        }
        /// <summary>
        /// nId is the only payload. As a required field, it is sent even when it is 0.
        /// </summary>
        private int _nId;

        [ProtoMember(1, IsRequired = true, Name = @"nId", DataFormat = DataFormat.TwosComplement)]
        public int nId
        {
            get { return _nId; }
            set { _nId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
