/*
 * Protocol-buffer message for a single entry, read and written by protobuf-net. Two int fields are
 * required and always written. The other four are optional and keep a nullable backing field, so
 * absence differs from zero or an empty string. Each optional field has a Specified flag plus
 * ShouldSerialize and Reset methods that protobuf-net finds by name, and unknown fields are kept
 * in an extension object.
 */
using System;
using XLua;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace HelpSystem
{
    [Serializable, ProtoContract(Name = @"xuanShangInfo")]
    [Hotfix]
    public class xuanShangInfo : IExtensible
    {
        /// <summary>
        /// Required fields use plain ints, so they default to 0 and are always present, with no way
        /// to mark them unset.
        /// </summary>
        private int _xuanShangId;
        private int _xuanShangState;
        private int? _getExp;
        private string _canLevel;
        private int? _nPublishNum;
        private int? _nCountdown;
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when its value is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"xuanShangId", DataFormat = DataFormat.TwosComplement)]
        public int xuanShangId
        {
            get { return _xuanShangId; }
            set { _xuanShangId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"xuanShangState", DataFormat = DataFormat.TwosComplement)]
        public int xuanShangState
        {
            get { return _xuanShangState; }
            set { _xuanShangState = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"getExp", DataFormat = DataFormat.TwosComplement)]
        public int getExp
        {
            // Returns 0 when the field is absent.
            get { return _getExp ?? default(int); }
            set { _getExp = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool getExpSpecified
        {
            get { return _getExp != null; }
            set
            {
                // Example: with getExp unset, assigning true to getExpSpecified stores 0, and the
                // field is then written as 0.
                if (value == (_getExp == null))
                {
                    _getExp = value ? this.getExp : (int?)null;
                }
            }
        }
        private bool ShouldSerializegetExp()
        {
            return getExpSpecified;
        }
        private void ResetgetExp()
        {
            getExpSpecified = false;
        }

        [ProtoMember(4, IsRequired = false, Name = @"canLevel", DataFormat = DataFormat.Default)]
        public string canLevel
        {
            // An absent value reads as an empty string, so canLevelSpecified is the only way to
            // tell absence from an explicit empty string.
            get { return _canLevel ?? ""; }
            // Assigning null here makes the field absent again, the same as setting
            // canLevelSpecified to false.
            set { _canLevel = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool canLevelSpecified
        {
            get { return _canLevel != null; }
            set
            {
                // Setting true on an absent field stores an empty string, since this.canLevel
                // returns "" for null.
                if (value == (_canLevel == null))
                {
                    _canLevel = value ? this.canLevel : (string)null;
                }
            }
        }
        /// <summary>
        /// When this returns false, protobuf-net leaves canLevel out of the output.
        /// </summary>
        private bool ShouldSerializecanLevel()
        {
            return canLevelSpecified;
        }
        private void ResetcanLevel()
        {
            canLevelSpecified = false;
        }

        [ProtoMember(5, IsRequired = false, Name = @"nPublishNum", DataFormat = DataFormat.TwosComplement)]
        public int nPublishNum
        {
            get { return _nPublishNum ?? default(int); }
            set { _nPublishNum = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nPublishNumSpecified
        {
            get { return _nPublishNum != null; }
            set
            {
                if (value == (_nPublishNum == null))
                {
                    _nPublishNum = value ? this.nPublishNum : (int?)null;
                }
            }
        }
        private bool ShouldSerializenPublishNum()
        {
            return nPublishNumSpecified;
        }
        private void ResetnPublishNum()
        {
            nPublishNumSpecified = false;
        }

        /// <summary>
        /// Follows the same pattern: assigning any value, even 0, marks the field present.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"nCountdown", DataFormat = DataFormat.TwosComplement)]
        public int nCountdown
        {
            get { return _nCountdown ?? default(int); }
            set { _nCountdown = value; }
        }
        [XmlIgnore, Browsable(false)]
        public bool nCountdownSpecified
        {
            get { return _nCountdown != null; }
            set
            {
                if (value == (_nCountdown == null))
                {
                    _nCountdown = value ? this.nCountdown : (int?)null;
                }
            }
        }
        private bool ShouldSerializenCountdown()
        {
            return nCountdownSpecified;
        }
        private void ResetnCountdown()
        {
            nCountdownSpecified = false;
        }
        /// <summary>
        /// Exposes the lazily created store of unknown fields so they are written back when the
        /// message is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
