/*
 * Wraps a single optional string as its own protobuf message at tag 1. It uses the same
 * null-means-unset backing field, Specified flag and ShouldSerialize/Reset pair as the fields of
 * MoBaiPanel.
 */
namespace FuBenDisplayInfo
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using XLua;
    
    [Serializable, ProtoContract(Name="NoticeInfo"), Hotfix]
    public class NoticeInfo : IExtensible
    {
        private string _strNotice;
        private IExtension extensionObject;
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        private void ResetstrNotice()
        {
            this.strNoticeSpecified = false;
        }
        
        private bool ShouldSerializestrNotice()
        {
            return this.strNoticeSpecified;
        }
        
        [XmlIgnore, Browsable(false)]
        public bool strNoticeSpecified
        {
            get
            {
                return this._strNotice != null;
            }
            set
            {
                if (value == (this._strNotice == null))
                {
                    // Turning the flag on for an unset notice stores an empty string, so the
                    // message then serializes tag 1 with an empty value.
                    this._strNotice = value ? this.strNotice : null;
                }
            }
        }
        
        [ProtoMember(1, IsRequired=false, Name="strNotice", DataFormat=DataFormat.Default)]
        public string strNotice
        {
            get
            {
                // Reads an unset notice as an empty string; assign null to unset it.
                return (this._strNotice ?? "");
            }
            set
            {
                this._strNotice = value;
            }
        }
    }
}
