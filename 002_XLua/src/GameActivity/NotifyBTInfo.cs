/*
 * Defines a protobuf-net message with one required Lua string and six optional fields. Each
 * optional value sits in a nullable backing field, so "never set" stays distinct from a set value
 * equal to the default. The getters hide that difference by returning a fallback. The paired
 * Specified property, ShouldSerialize method and Reset method expose and control whether the field
 * is present. Only fields whose backing value is non-null are written, and unknown fields read
 * from the wire are kept in an extension object so they survive a round trip.
 */
using ProtoBuf;
using System;

namespace GameActivity
{
    [Serializable]
    [ProtoContract(Name = "NotifybtInfo")]
    public class NotifybtInfo : IExtensible
    {
        public NotifybtInfo() { }

        /// <summary>
        /// Field 1 is required and has no fallback or presence check, so its getter returns null if
        /// it was never assigned.
        /// </summary>
        private string _strLua;
        [ProtoMember(1, IsRequired = true, Name = "strLua", DataFormat = DataFormat.Default)]
        public string strLua
        {
            get { return _strLua; }
            set { _strLua = value; }
        }

        /// <summary>
        /// Null means field 2 was absent, and the getter then reports 0; use btIDSpecified to tell
        /// absence from an explicit 0.
        /// </summary>
        private int? _btID;
        [ProtoMember(2, IsRequired = false, Name = "btID", DataFormat = DataFormat.TwosComplement)]
        public int btID
        {
            get { return _btID ?? default(int); }
            set { _btID = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool btIDSpecified
        {
            get { return _btID != null; }
            // Acts only when the requested state differs from the current one. True stores the
            // current getter value (0 here) to mark the field present, and false clears it to null
            // so it is omitted.
            set { if (value == (_btID == null)) _btID = value ? this.btID : (int?)null; }
        }
        /// <summary>
        /// protobuf-net calls this before writing field 2 and skips the field while the backing
        /// value is null.
        /// </summary>
        private bool ShouldSerializebtID() { return btIDSpecified; }
        /// <summary>
        /// Clearing presence through the Specified setter drops any stored value, so a later read
        /// returns the fallback again.
        /// </summary>
        private void ResetbtID() { btIDSpecified = false; }

        private string _btText;
        [ProtoMember(3, IsRequired = false, Name = "btText", DataFormat = DataFormat.Default)]
        public string btText
        {
            // An absent string reads as empty, so through this getter a missing field looks the
            // same as an explicitly empty one; btTextSpecified separates them.
            get { return _btText ?? ""; }
            set { _btText = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool btTextSpecified
        {
            get { return _btText != null; }
            // Setting true while unset stores the empty string from the getter, which makes the
            // field present with empty content.
            set { if (value == (_btText == null)) _btText = value ? this.btText : (string)null; }
        }
        private bool ShouldSerializebtText() { return btTextSpecified; }
        private void ResetbtText() { btTextSpecified = false; }

        private string _btBG;
        [ProtoMember(4, IsRequired = false, Name = "btBG", DataFormat = DataFormat.Default)]
        public string btBG
        {
            get { return _btBG ?? ""; }
            set { _btBG = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool btBGSpecified
        {
            get { return _btBG != null; }
            set { if (value == (_btBG == null)) _btBG = value ? this.btBG : (string)null; }
        }
        private bool ShouldSerializebtBG() { return btBGSpecified; }
        private void ResetbtBG() { btBGSpecified = false; }

        private string _btPic;
        [ProtoMember(5, IsRequired = false, Name = "btPic", DataFormat = DataFormat.Default)]
        public string btPic
        {
            get { return _btPic ?? ""; }
            set { _btPic = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool btPicSpecified
        {
            get { return _btPic != null; }
            set { if (value == (_btPic == null)) _btPic = value ? this.btPic : (string)null; }
        }
        private bool ShouldSerializebtPic() { return btPicSpecified; }
        private void ResetbtPic() { btPicSpecified = false; }

        private int? _btLock;
        [ProtoMember(6, IsRequired = false, Name = "btLock", DataFormat = DataFormat.TwosComplement)]
        public int btLock
        {
            // Unlike the other integers, an absent lock value reads as 1, not 0.
            get { return _btLock ?? 1; }
            set { _btLock = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool btLockSpecified
        {
            get { return _btLock != null; }
            // Example: with _btLock null, setting true makes value equal (null == null), so
            // _btLock becomes btLock, which is 1. With _btLock at 5, setting true changes nothing,
            // and setting false resets it to null.
            set { if (value == (_btLock == null)) _btLock = value ? this.btLock : (int?)null; }
        }
        private bool ShouldSerializebtLock() { return btLockSpecified; }
        private void ResetbtLock() { btLockSpecified = false; }

        private int? _nRedPoint;
        [ProtoMember(7, IsRequired = false, Name = "nRedPoint", DataFormat = DataFormat.TwosComplement)]
        public int nRedPoint
        {
            // As with btID, an absent red point value reads as 0.
            get { return _nRedPoint ?? default(int); }
            set { _nRedPoint = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRedPointSpecified
        {
            get { return _nRedPoint != null; }
            set { if (value == (_nRedPoint == null)) _nRedPoint = value ? this.nRedPoint : (int?)null; }
        }
        private bool ShouldSerializenRedPoint() { return nRedPointSpecified; }
        private void ResetnRedPoint() { nRedPointSpecified = false; }

        /// <summary>
        /// Holds fields not declared in this class; Extensible.GetExtensionObject creates it
        /// lazily, and only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
