/*
 * Describes a protobuf-net reward notification with three optional strings, two optional nested
 * messages and a repeated list of NotifyItemInfo entries. Each string keeps a null backing field
 * to mean absent and returns an empty string from its getter. Its Specified, ShouldSerialize and
 * Reset members control presence. The nested messages are plain references with no fallback, and
 * unrecognized fields are retained through the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace GameActivity
{
    [Serializable]
    [ProtoContract(Name = "NotifyRewardInfo")]
    public class NotifyRewardInfo : IExtensible
    {
        public NotifyRewardInfo() { }

        private string _despText;
        [ProtoMember(1, IsRequired = false, Name = "despText", DataFormat = DataFormat.Default)]
        public string despText
        {
            // Null and empty both read as empty here; despTextSpecified is the only way to tell
            // them apart.
            get { return _despText ?? ""; }
            set { _despText = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool despTextSpecified
        {
            get { return _despText != null; }
            // Switching to true stores an empty string and switching to false clears the value to
            // null. A request for the state the field already has is ignored.
            set { if (value == (_despText == null)) _despText = value ? this.despText : (string)null; }
        }
        private bool ShouldSerializedespText() { return despTextSpecified; }
        private void ResetdespText() { despTextSpecified = false; }

        private string _coinType;
        [ProtoMember(2, IsRequired = false, Name = "coinType", DataFormat = DataFormat.Default)]
        public string coinType
        {
            get { return _coinType ?? ""; }
            set { _coinType = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool coinTypeSpecified
        {
            get { return _coinType != null; }
            set { if (value == (_coinType == null)) _coinType = value ? this.coinType : (string)null; }
        }
        private bool ShouldSerializecoinType() { return coinTypeSpecified; }
        private void ResetcoinType() { coinTypeSpecified = false; }

        /// <summary>
        /// coinNum is carried as a string, so any numeric meaning has to be parsed by the caller.
        /// </summary>
        private string _coinNum;
        [ProtoMember(3, IsRequired = false, Name = "coinNum", DataFormat = DataFormat.Default)]
        public string coinNum
        {
            get { return _coinNum ?? ""; }
            set { _coinNum = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool coinNumSpecified
        {
            get { return _coinNum != null; }
            set { if (value == (_coinNum == null)) _coinNum = value ? this.coinNum : (string)null; }
        }
        private bool ShouldSerializecoinNum() { return coinNumSpecified; }
        private void ResetcoinNum() { coinNumSpecified = false; }

        /// <summary>
        /// Field 4 has no Specified pair: null marks it absent, and the getter returns null rather
        /// than an empty instance, so callers must null-check it. The DefaultValue attribute marks
        /// null as the default.
        /// </summary>
        private NotifyDuiHuanInfo _duihuanInfo = null;
        [ProtoMember(4, IsRequired = false, Name = "duihuanInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public NotifyDuiHuanInfo duihuanInfo
        {
            get { return _duihuanInfo; }
            set { _duihuanInfo = value; }
        }

        /// <summary>
        /// Repeated field 5 is created once and has no setter, so deserialization and callers fill
        /// or clear this instance instead of replacing it. It is never null, and an empty list
        /// writes no entries.
        /// </summary>
        private readonly List<NotifyItemInfo> _rewardList = new List<NotifyItemInfo>();
        [ProtoMember(5, Name = "rewardList", DataFormat = DataFormat.Default)]
        public List<NotifyItemInfo> rewardList
        {
            get { return _rewardList; }
        }

        /// <summary>
        /// Field 6 follows the same null-means-absent rule as duihuanInfo.
        /// </summary>
        private NotifyActivityChange _changeInfo = null;
        [ProtoMember(6, IsRequired = false, Name = "changeInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public NotifyActivityChange changeInfo
        {
            get { return _changeInfo; }
            set { _changeInfo = value; }
        }

        /// <summary>
        /// Keeps fields this class does not declare, so re-serializing a received message can carry
        /// them forward.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
