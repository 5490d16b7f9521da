/*
 * Declares protobuf-net message contracts for guild boss data. Guildboss holds a list of integers
 * and an optional weekday string. RankInfo holds a list of strings, and AwardInfo holds a list of
 * integers. Each class keeps its repeated field in a readonly list that deserialization appends
 * into. Each class also keeps unknown wire fields in an extension object that is created only when
 * asked for, so those fields are carried through a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace GuildHunt
{
    /// 
    /// 公会Boss信息
    /// 
    [Serializable, ProtoContract(Name = @"Guildboss")]
    public class Guildboss : IExtensible
    {
        /// <summary>
        /// The list is created up front and never replaced, so the property never returns null.
        /// protobuf-net adds decoded items to this same instance, and an empty list means no
        /// entries were on the wire.
        /// </summary>
        private readonly List<int> _windowparam = new List<int>();

        [ProtoMember(1, Name = @"windowparam", DataFormat = DataFormat.TwosComplement)]
        public List<int> windowparam
        {
            get { return _windowparam; }
        }

        private string _strWeekDay;

        [ProtoMember(2, IsRequired = false, Name = @"strWeekDay", DataFormat = DataFormat.Default)]
        public string strWeekDay
        {
            // An unset value reads as an empty string, so this getter alone cannot tell unset from
            // empty; strWeekDaySpecified tells them apart.
            get { return _strWeekDay ?? ""; }
            set { _strWeekDay = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool strWeekDaySpecified
        {
            get { return _strWeekDay != null; }
            set
            {
                // The setter acts only when the requested state differs from the current one. With
                // the field null, setting true stores the getter's empty string, making the field
                // present. With the field set, setting false clears it to null.
                if (value == (_strWeekDay == null))
                    _strWeekDay = value ? strWeekDay : default(string);
            }
        }
        /// <summary>
        /// protobuf-net finds this method by name and calls it to decide whether to write field 2,
        /// so a null weekday is left off the wire.
        /// </summary>
        private bool ShouldSerializestrWeekDay() { return strWeekDaySpecified; }
        private void ResetstrWeekDay() { strWeekDaySpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// 
    /// 排行
    /// 
    [Serializable, ProtoContract(Name = @"RankInfo")]
    public class RankInfo : IExtensible
    {
        private readonly List<string> _mRankInfo = new List<string>();

        [ProtoMember(1, Name = @"mRankInfo", DataFormat = DataFormat.Default)]
        public List<string> mRankInfo
        {
            get { return _mRankInfo; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// 
    /// 排行奖励
    /// 
    [Serializable, ProtoContract(Name = @"AwardInfo")]
    public class AwardInfo : IExtensible
    {
        private readonly List<int> _reward = new List<int>();

        [ProtoMember(1, Name = @"reward", DataFormat = DataFormat.TwosComplement)]
        public List<int> reward
        {
            get { return _reward; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
