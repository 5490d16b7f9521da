/*
 * Defines three protobuf-net message contracts: DisplayInfo, FindBack_panel, and FindBackData,
 * which FindBack_panel holds as a list next to two required integers. Optional scalars sit in
 * nullable fields, so "unset" is distinct from a value. The getters hide that difference by
 * returning 0 or an empty string. Each optional field's Specified, ShouldSerialize and Reset
 * members let the serializer and callers see and control whether the field is written. Each class
 * also keeps an extension object, through which protobuf-net can hold fields it reads but does not
 * map to a member.
 */
namespace Activitywindow
{
    /// <summary>
    /// Carries seven optional fields on tags 1 to 7; a freshly constructed instance has none of
    /// them set and serializes to an empty message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DisplayInfo")]
    public class DisplayInfo : global::ProtoBuf.IExtensible
    {
        public DisplayInfo() { }

        /// <summary>
        /// Null means the field is absent on the wire; any assigned value, including 0, makes it
        /// present.
        /// </summary>
        private int? _nFbId;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A negative value such as -1 therefore
        /// costs ten bytes on the wire rather than being zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nFbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFbId
        {
            // An unset field reads as 0, so a reader cannot tell "absent" from an explicit 0 here;
            // check nFbIdSpecified for that.
            get { return _nFbId ?? default(int); }
            set { _nFbId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nFbIdSpecified
        {
            get { return _nFbId != null; }
            // Acts only when the requested state differs from the current one. Setting true while
            // null stores the getter's fallback 0, making the field present with value 0. Setting
            // false while a value such as 5 is held clears it to null. Setting true while 5 is
            // held changes nothing.
            set { if (value == (_nFbId == null)) _nFbId = value ? this.nFbId : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by name and writes tag 1 only when it returns true, so an
        /// unset field is left out of the output.
        /// </summary>
        private bool ShouldSerializenFbId() { return nFbIdSpecified; }
        /// <summary>
        /// Found by name as well; resetting routes through the Specified setter, which nulls the
        /// backing field.
        /// </summary>
        private void ResetnFbId() { nFbIdSpecified = false; }

        private int? _nLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLevel
        {
            // Like nFbId, an unset nLevel reads as 0, and assigning 0 marks it present.
            get { return _nLevel ?? default(int); }
            set { _nLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nLevelSpecified
        {
            get { return _nLevel != null; }
            set { if (value == (_nLevel == null)) _nLevel = value ? this.nLevel : (int?)null; }
        }
        private bool ShouldSerializenLevel() { return nLevelSpecified; }
        private void ResetnLevel() { nLevelSpecified = false; }

        private string _strLeftText;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strLeftText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strLeftText
        {
            // An unset string reads as "" rather than null. Assigning null through this setter
            // makes the field absent again, the same as Reset.
            get { return _strLeftText ?? ""; }
            set { _strLeftText = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strLeftTextSpecified
        {
            get { return _strLeftText != null; }
            // For strings, setting true while absent stores "" and so emits an empty string under
            // tag 3; setting false drops the text.
            set { if (value == (_strLeftText == null)) _strLeftText = value ? this.strLeftText : (string)null; }
        }
        private bool ShouldSerializestrLeftText() { return strLeftTextSpecified; }
        private void ResetstrLeftText() { strLeftTextSpecified = false; }

        private string _strRightText;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strRightText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strRightText
        {
            get { return _strRightText ?? ""; }
            set { _strRightText = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strRightTextSpecified
        {
            get { return _strRightText != null; }
            // Same presence rules as strLeftText, applied to tag 4.
            set { if (value == (_strRightText == null)) _strRightText = value ? this.strRightText : (string)null; }
        }
        private bool ShouldSerializestrRightText() { return strRightTextSpecified; }
        private void ResetstrRightText() { strRightTextSpecified = false; }

        private string _strDes;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"strDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strDes
        {
            get { return _strDes ?? ""; }
            set { _strDes = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strDesSpecified
        {
            get { return _strDes != null; }
            // Same presence rules, applied to tag 5; reading strDes never yields null.
            set { if (value == (_strDes == null)) _strDes = value ? this.strDes : (string)null; }
        }
        private bool ShouldSerializestrDes() { return strDesSpecified; }
        private void ResetstrDes() { strDesSpecified = false; }

        private int? _nHdAction;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"nHdAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHdAction
        {
            get { return _nHdAction ?? default(int); }
            set { _nHdAction = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nHdActionSpecified
        {
            get { return _nHdAction != null; }
            // Same toggle rules as the other ints: true on an absent field stores 0, false
            // discards the held value.
            set { if (value == (_nHdAction == null)) _nHdAction = value ? this.nHdAction : (int?)null; }
        }
        private bool ShouldSerializenHdAction() { return nHdActionSpecified; }
        private void ResetnHdAction() { nHdActionSpecified = false; }

        private int? _nDisState;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nDisState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDisState
        {
            get { return _nDisState ?? default(int); }
            set { _nDisState = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDisStateSpecified
        {
            get { return _nDisState != null; }
            // The last optional int; like the others, it is left out of the output while unset.
            set { if (value == (_nDisState == null)) _nDisState = value ? this.nDisState : (int?)null; }
        }
        private bool ShouldSerializenDisState() { return nDisStateSpecified; }
        private void ResetnDisState() { nDisStateSpecified = false; }

        /// <summary>
        /// Stays null until protobuf-net or a caller asks for it with createIfMissing set, so
        /// messages without extra data carry no extension store.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The helper returns the existing store, creates one into this field when asked, or
            // otherwise returns what is held, which may be null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps a list of FindBackData entries together with two integers that are written on every
    /// serialization.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FindBack_panel")]
    public class FindBack_panel : global::ProtoBuf.IExtensible
    {
        public FindBack_panel() { }

        /// <summary>
        /// The list is created once and exposed without a setter. Deserializing into an existing
        /// instance therefore appends entries to what it already holds, and an empty list writes
        /// nothing under tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FindBackData> _listFindBack = new global::System.Collections.Generic.List<FindBackData>();
        [global::ProtoBuf.ProtoMember(1, Name = @"listFindBack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FindBackData> listFindBack
        {
            get { return _listFindBack; }
        }

        private int _nNeedMoney;
        /// <summary>
        /// Required and backed by a plain int, so it is written even when 0 and has no Specified
        /// companion; a message lacking tag 2 fails to deserialize.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nNeedMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nNeedMoney
        {
            get { return _nNeedMoney; }
            set { _nNeedMoney = value; }
        }

        private int _nDiamond;
        /// <summary>
        /// Required like nNeedMoney; its default of 0 is still emitted on every serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDiamond
        {
            get { return _nDiamond; }
            set { _nDiamond = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds two optional ints, four repeated number lists, and one required flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FindBackData")]
    public class FindBackData : global::ProtoBuf.IExtensible
    {
        public FindBackData() { }

        private int? _nId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nId
        {
            get { return _nId ?? default(int); }
            set { _nId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nIdSpecified
        {
            get { return _nId != null; }
            // Same presence toggle as in DisplayInfo: true on an absent nId stores 0, false clears
            // it.
            set { if (value == (_nId == null)) _nId = value ? this.nId : (int?)null; }
        }
        private bool ShouldSerializenId() { return nIdSpecified; }
        private void ResetnId() { nIdSpecified = false; }

        private int? _nUnDoneNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nUnDoneNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nUnDoneNum
        {
            get { return _nUnDoneNum ?? default(int); }
            set { _nUnDoneNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nUnDoneNumSpecified
        {
            get { return _nUnDoneNum != null; }
            // Clearing through this setter, or through ResetnUnDoneNum, makes the count read as 0
            // again while leaving it off the wire.
            set { if (value == (_nUnDoneNum == null)) _nUnDoneNum = value ? this.nUnDoneNum : (int?)null; }
        }
        private bool ShouldSerializenUnDoneNum() { return nUnDoneNumSpecified; }
        private void ResetnUnDoneNum() { nUnDoneNumSpecified = false; }

        private readonly global::System.Collections.Generic.List<int> _nItemId_seven = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// No IsPacked is set, so each element is written as its own tag-4 entry. The list starts
        /// empty and, having no setter, is filled in place by the deserializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"nItemId_seven", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> nItemId_seven
        {
            get { return _nItemId_seven; }
        }

        private readonly global::System.Collections.Generic.List<double> _nCount_seven = new global::System.Collections.Generic.List<double>();
        /// <summary>
        /// Holds doubles and, like the other lists, is exposed read-only so callers add and remove
        /// items in place rather than replacing the list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"nCount_seven", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<double> nCount_seven
        {
            get { return _nCount_seven; }
        }

        private readonly global::System.Collections.Generic.List<int> _nItemId_ten = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Same in-place, unpacked list behaviour as nItemId_seven, on tag 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"nItemId_ten", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> nItemId_ten
        {
            get { return _nItemId_ten; }
        }

        private readonly global::System.Collections.Generic.List<double> _nCount_ten = new global::System.Collections.Generic.List<double>();
        [global::ProtoBuf.ProtoMember(7, Name = @"nCount_ten", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<double> nCount_ten
        {
            get { return _nCount_ten; }
        }

        private int _nFlag;
        /// <summary>
        /// Required: always written, and demanded when reading, even when left at its default of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFlag
        {
            get { return _nFlag; }
            set { _nFlag = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same lazy extension-store lookup as the other two classes; each instance keeps its own
        /// store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
