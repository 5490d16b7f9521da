/*
 * Declares two protobuf-net messages whose optional fields track whether a value was set
 * separately from the value itself. Each optional field has a backing store that may be null, a
 * getter that returns a default (0 or an empty string) when the field is unset, and a Specified
 * property that tells whether it was set. ShouldSerialize and Reset methods, which protobuf-net
 * finds by name, keep unset fields out of the output. PushModel mixes three required ints with
 * three such optional strings.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO.Compression;
using ProtoBuf;

namespace PushPanelNamespace
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PushPanel")]
    public class PushPanel : global::ProtoBuf.IExtensible
    {
        public PushPanel() { }
        
        /// <summary>
        /// Example: a new PushPanel reads nId as 0 with nIdSpecified false and writes nothing;
        /// after nId = 0 the same 0 is read, but nIdSpecified is now true and field 1 is written.
        /// </summary>
        private int? _nId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Acts only when the requested state differs from the current one. Turning on an unset
            // field stores the getter's default of 0, and turning off a set field discards its
            // value by setting it to null. Setting true on a field that already has a value leaves
            // that value unchanged.
            set { if (value == (_nId == null)) _nId = value ? this.nId : (int?)null; }
        }
        /// <summary>
        /// Private and found by protobuf-net through its name pattern; returning false keeps field
        /// 1 out of the output.
        /// </summary>
        private bool ShouldSerializenId() { return nIdSpecified; }
        private void ResetnId() { nIdSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

namespace PushPanelNamespace
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "PushModel")]
    public class PushModel : global::ProtoBuf.IExtensible
    {
        public PushModel() { }
        
        private int _nModelId;
        /// <summary>
        /// Required, so nModelId, nFunc and nType are written even when they are 0, and they have
        /// no Specified or Reset companions.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nModelId
        {
            get { return _nModelId; }
            set { _nModelId = value; }
        }
        private int _nFunc;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nFunc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFunc
        {
            get { return _nFunc; }
            set { _nFunc = value; }
        }
        private int _nType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        private string _strTitlePic;
        /// <summary>
        /// An empty string assigned here still counts as set and is written, while null means the
        /// field is absent, although both read back as an empty string through the getter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "strTitlePic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTitlePic
        {
            get { return _strTitlePic ?? ""; }
            set { _strTitlePic = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strTitlePicSpecified
        {
            get { return _strTitlePic != null; }
            // Assigning null to strTitlePic directly has the same effect as setting this property
            // to false.
            set { if (value == (_strTitlePic == null)) _strTitlePic = value ? this.strTitlePic : (string)null; }
        }
        private bool ShouldSerializestrTitlePic() { return strTitlePicSpecified; }
        private void ResetstrTitlePic() { strTitlePicSpecified = false; }

        private string _strBtnPic;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "strBtnPic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strBtnPic
        {
            get { return _strBtnPic ?? ""; }
            set { _strBtnPic = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool strBtnPicSpecified
        {
            get { return _strBtnPic != null; }
            set { if (value == (_strBtnPic == null)) _strBtnPic = value ? this.strBtnPic : (string)null; }
        }
        private bool ShouldSerializestrBtnPic() { return strBtnPicSpecified; }
        private void ResetstrBtnPic() { strBtnPicSpecified = false; }

        private string _btEvent;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "btEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string btEvent
        {
            get { return _btEvent ?? ""; }
            set { _btEvent = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool btEventSpecified
        {
            get { return _btEvent != null; }
            set { if (value == (_btEvent == null)) _btEvent = value ? this.btEvent : (string)null; }
        }
        private bool ShouldSerializebtEvent() { return btEventSpecified; }
        private void ResetbtEvent() { btEventSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
