/*
 * Defines a protobuf-net message that carries map, position and player fields, and it can also be
 * written as XML. Fields 1 to 3 are required and are stored directly. Fields 4 to 16 are optional
 * and sit on nullable or reference backing fields. For each optional field, null means "not
 * present": the public getter hides that behind "" or 0, the matching Specified property exposes
 * and toggles it, and the ShouldSerialize and Reset methods forward to it. Tags the contract does
 * not know are kept through the IExtensible extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DeadHelpSysSpace
{
    /// <summary>
    /// The contract name is fixed here, so renaming the class does not change the message name
    /// protobuf-net uses.
    /// </summary>
    [Serializable, ProtoContract(Name="HelpPlayerData")]
    public class HelpPlayerData : IExtensible
    {
        /// <summary>
        /// The three required members have plain backing fields, so they have no "absent" state:
        /// the numbers start at 0 and the name starts at null.
        /// </summary>
        private string _strMapName;
        private int _nPosX;
        private int _nPosY;
        private string _strContent;
        private string _strMapID;
        /// <summary>
        /// Each nullable optional field uses null to mean "not received and not to be sent", which
        /// is different from a stored 0.
        /// </summary>
        private int? _nMapLevel;
        private int? _nTaskNum;
        private string _strPlayerName;
        private int? _nJob;
        private int? _nLevel;
        private int? _nAwakeLevel;
        private int? _nOsEndTime;
        private int? _nMapSpecialID;
        private int? _nGender;
        private int? _nHeadBackgroundID;
        private int? _nHeadIcon;
        /// <summary>
        /// Holds fields read from the wire whose tags this contract does not declare. It is created
        /// lazily by GetExtensionObject, so it stays null until protobuf-net needs it.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Unlike the optional strings, this getter returns the raw field with no "" fallback, so
        /// it reads as null until it is set or deserialized.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="strMapName", DataFormat=DataFormat.Default)]
        public string strMapName
        {
            get
            {
                return this._strMapName;
            }
            set
            {
                this._strMapName = value;
            }
        }

        /// <summary>
        /// TwosComplement writes the value as a plain varint rather than ZigZag. Small positive
        /// coordinates stay short, but a negative one such as -1 takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nPosX", DataFormat=DataFormat.TwosComplement)]
        public int nPosX
        {
            get
            {
                return this._nPosX;
            }
            set
            {
                this._nPosX = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="nPosY", DataFormat=DataFormat.TwosComplement)]
        public int nPosY
        {
            get
            {
                return this._nPosY;
            }
            set
            {
                this._nPosY = value;
            }
        }

        /// <summary>
        /// Reads give "" when nothing was set, so callers cannot tell absent from empty through
        /// this getter; use strContentSpecified for that. Assigning null makes the field absent
        /// again.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="strContent", DataFormat=DataFormat.Default)]
        public string strContent
        {
            get
            {
                return this._strContent ?? "";
            }
            set
            {
                this._strContent = value;
            }
        }

        /// <summary>
        /// Reports presence by testing the backing field, not the getter, because the getter never
        /// returns null. XmlIgnore keeps this flag out of XML output, and Browsable(false) hides it
        /// from property grids.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool strContentSpecified
        {
            get
            {
                return (this._strContent != null);
            }
            set
            {
                // The setter acts only when the requested state differs from the current one. For
                // example, setting true while the field is null stores "" (the getter's fallback),
                // so the field becomes present but empty. Setting false while it holds "abc"
                // clears it to null. Any other combination is left unchanged.
                if (value == (this._strContent == null))
                {
                    this._strContent = value ? this.strContent : null;
                }
            }
        }

        /// <summary>
        /// Found by name under the ShouldSerialize convention. It lets the serializer skip field 4
        /// whenever the backing field is null.
        /// </summary>
        private bool ShouldSerializestrContent()
        {
            return this.strContentSpecified;
        }

        /// <summary>
        /// Found by name under the Reset convention. It clears the value back to absent through the
        /// Specified setter rather than storing "".
        /// </summary>
        private void ResetstrContent()
        {
            this.strContentSpecified = false;
        }

        /// <summary>
        /// Follows the same pattern as strContent on tag 5: "" on read when absent, and null on
        /// write to clear.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="strMapID", DataFormat=DataFormat.Default)]
        public string strMapID
        {
            get
            {
                return this._strMapID ?? "";
            }
            set
            {
                this._strMapID = value;
            }
        }

        [Browsable(false), XmlIgnore]
        public bool strMapIDSpecified
        {
            get
            {
                return (this._strMapID != null);
            }
            set
            {
                if (value == (this._strMapID == null))
                {
                    this._strMapID = value ? this.strMapID : null;
                }
            }
        }

        private bool ShouldSerializestrMapID()
        {
            return this.strMapIDSpecified;
        }

        private void ResetstrMapID()
        {
            this.strMapIDSpecified = false;
        }

        /// <summary>
        /// Any assignment marks the field present, including 0. So nMapLevel = 0 is sent on the
        /// wire, while leaving it untouched is not, even though both read back as 0.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="nMapLevel", DataFormat=DataFormat.TwosComplement)]
        public int nMapLevel
        {
            get
            {
                return this._nMapLevel.GetValueOrDefault();
            }
            set
            {
                this._nMapLevel = new int?(value);
            }
        }

        /// <summary>
        /// Presence comes from HasValue on the nullable field.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool nMapLevelSpecified
        {
            get
            {
                return this._nMapLevel.HasValue;
            }
            set
            {
                // The setter changes state only when it flips presence. Setting true while null
                // stores 0 via GetValueOrDefault, so the field is then sent as 0. Setting false
                // drops whatever number was held.
                if (value == !this._nMapLevel.HasValue)
                {
                    this._nMapLevel = value ? new int?(this.nMapLevel) : null;
                }
            }
        }

        /// <summary>
        /// Lets the serializer omit tag 6 when no value was ever assigned.
        /// </summary>
        private bool ShouldSerializenMapLevel()
        {
            return this.nMapLevelSpecified;
        }

        /// <summary>
        /// Returns the field to the absent state, which is not the same as assigning 0.
        /// </summary>
        private void ResetnMapLevel()
        {
            this.nMapLevelSpecified = false;
        }

        /// <summary>
        /// Tag 7 uses the same nullable-int pattern: 0 on read when absent, and present after any
        /// assignment.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="nTaskNum", DataFormat=DataFormat.TwosComplement)]
        public int nTaskNum
        {
            get
            {
                return this._nTaskNum.GetValueOrDefault();
            }
            set
            {
                this._nTaskNum = new int?(value);
            }
        }

        /// <summary>
        /// The toggle works like nMapLevelSpecified: true materializes 0, and false clears.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool nTaskNumSpecified
        {
            get
            {
                return this._nTaskNum.HasValue;
            }
            set
            {
                if (value == !this._nTaskNum.HasValue)
                {
                    this._nTaskNum = value ? new int?(this.nTaskNum) : null;
                }
            }
        }

        private bool ShouldSerializenTaskNum()
        {
            return this.nTaskNumSpecified;
        }

        private void ResetnTaskNum()
        {
            this.nTaskNumSpecified = false;
        }

        /// <summary>
        /// Tag 8 follows the optional-string pattern: reads fall back to "", and null assignment
        /// clears.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="strPlayerName", DataFormat=DataFormat.Default)]
        public string strPlayerName
        {
            get
            {
                return this._strPlayerName ?? "";
            }
            set
            {
                this._strPlayerName = value;
            }
        }

        /// <summary>
        /// Turning this on while absent stores "", so an empty name is then written on the wire.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool strPlayerNameSpecified
        {
            get
            {
                return (this._strPlayerName != null);
            }
            set
            {
                if (value == (this._strPlayerName == null))
                {
                    this._strPlayerName = value ? this.strPlayerName : null;
                }
            }
        }

        private bool ShouldSerializestrPlayerName()
        {
            return this.strPlayerNameSpecified;
        }

        private void ResetstrPlayerName()
        {
            this.strPlayerNameSpecified = false;
        }

        /// <summary>
        /// Tag 9 is an optional int. Absent reads as 0, so a caller that needs to know whether it
        /// was received must check nJobSpecified.
        /// </summary>
        [ProtoMember(9, IsRequired=false, Name="nJob", DataFormat=DataFormat.TwosComplement)]
        public int nJob
        {
            get
            {
                return this._nJob.GetValueOrDefault();
            }
            set
            {
                this._nJob = new int?(value);
            }
        }

        /// <summary>
        /// Turning this off discards the stored value. Turning it on again later yields 0, not the
        /// old value.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool nJobSpecified
        {
            get
            {
                return this._nJob.HasValue;
            }
            set
            {
                if (value == !this._nJob.HasValue)
                {
                    this._nJob = value ? new int?(this.nJob) : null;
                }
            }
        }

        private bool ShouldSerializenJob()
        {
            return this.nJobSpecified;
        }

        private void ResetnJob()
        {
            this.nJobSpecified = false;
        }

        /// <summary>
        /// Tag 10 follows the same nullable-int pattern, with presence kept in _nLevel.HasValue.
        /// </summary>
        [ProtoMember(10, IsRequired=false, Name="nLevel", DataFormat=DataFormat.TwosComplement)]
        public int nLevel
        {
            get
            {
                return this._nLevel.GetValueOrDefault();
            }
            set
            {
                this._nLevel = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nLevelSpecified
        {
            get
            {
                return this._nLevel.HasValue;
            }
            set
            {
                if (value == !this._nLevel.HasValue)
                {
                    this._nLevel = value ? new int?(this.nLevel) : null;
                }
            }
        }

        private bool ShouldSerializenLevel()
        {
            return this.nLevelSpecified;
        }

        private void ResetnLevel()
        {
            this.nLevelSpecified = false;
        }

        /// <summary>
        /// Tag 11 works the same way: assigning any value, 0 included, marks it for output.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="nAwakeLevel", DataFormat=DataFormat.TwosComplement)]
        public int nAwakeLevel
        {
            get
            {
                return this._nAwakeLevel.GetValueOrDefault();
            }
            set
            {
                this._nAwakeLevel = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nAwakeLevelSpecified
        {
            get
            {
                return this._nAwakeLevel.HasValue;
            }
            set
            {
                if (value == !this._nAwakeLevel.HasValue)
                {
                    this._nAwakeLevel = value ? new int?(this.nAwakeLevel) : null;
                }
            }
        }

        private bool ShouldSerializenAwakeLevel()
        {
            return this.nAwakeLevelSpecified;
        }

        private void ResetnAwakeLevel()
        {
            this.nAwakeLevelSpecified = false;
        }

        /// <summary>
        /// Tag 12 is held as a plain int with TwosComplement encoding, so a negative value costs
        /// ten bytes.
        /// </summary>
        [ProtoMember(12, IsRequired=false, Name="nOsEndTime", DataFormat=DataFormat.TwosComplement)]
        public int nOsEndTime
        {
            get
            {
                return this._nOsEndTime.GetValueOrDefault();
            }
            set
            {
                this._nOsEndTime = new int?(value);
            }
        }

        /// <summary>
        /// Presence is separate from the value: false clears it, and true on an absent field stores
        /// 0.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool nOsEndTimeSpecified
        {
            get
            {
                return this._nOsEndTime.HasValue;
            }
            set
            {
                if (value == !this._nOsEndTime.HasValue)
                {
                    this._nOsEndTime = value ? new int?(this.nOsEndTime) : null;
                }
            }
        }

        private bool ShouldSerializenOsEndTime()
        {
            return this.nOsEndTimeSpecified;
        }

        private void ResetnOsEndTime()
        {
            this.nOsEndTimeSpecified = false;
        }

        /// <summary>
        /// Tag 13 uses the same nullable-int pattern as the fields above.
        /// </summary>
        [ProtoMember(13, IsRequired=false, Name="nMapSpecialID", DataFormat=DataFormat.TwosComplement)]
        public int nMapSpecialID
        {
            get
            {
                return this._nMapSpecialID.GetValueOrDefault();
            }
            set
            {
                this._nMapSpecialID = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nMapSpecialIDSpecified
        {
            get
            {
                return this._nMapSpecialID.HasValue;
            }
            set
            {
                if (value == !this._nMapSpecialID.HasValue)
                {
                    this._nMapSpecialID = value ? new int?(this.nMapSpecialID) : null;
                }
            }
        }

        private bool ShouldSerializenMapSpecialID()
        {
            return this.nMapSpecialIDSpecified;
        }

        private void ResetnMapSpecialID()
        {
            this.nMapSpecialIDSpecified = false;
        }

        /// <summary>
        /// Tag 14 works the same way: 0 on read when absent, and present after any set.
        /// </summary>
        [ProtoMember(14, IsRequired=false, Name="nGender", DataFormat=DataFormat.TwosComplement)]
        public int nGender
        {
            get
            {
                return this._nGender.GetValueOrDefault();
            }
            set
            {
                this._nGender = new int?(value);
            }
        }

        /// <summary>
        /// Only the attribute order differs from the other Specified properties; the behavior is
        /// the same.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public bool nGenderSpecified
        {
            get
            {
                return this._nGender.HasValue;
            }
            set
            {
                if (value == !this._nGender.HasValue)
                {
                    this._nGender = value ? new int?(this.nGender) : null;
                }
            }
        }

        private bool ShouldSerializenGender()
        {
            return this.nGenderSpecified;
        }

        private void ResetnGender()
        {
            this.nGenderSpecified = false;
        }

        /// <summary>
        /// Tag 15 follows the same nullable-int pattern.
        /// </summary>
        [ProtoMember(15, IsRequired=false, Name="nHeadBackgroundID", DataFormat=DataFormat.TwosComplement)]
        public int nHeadBackgroundID
        {
            get
            {
                return this._nHeadBackgroundID.GetValueOrDefault();
            }
            set
            {
                this._nHeadBackgroundID = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nHeadBackgroundIDSpecified
        {
            get
            {
                return this._nHeadBackgroundID.HasValue;
            }
            set
            {
                if (value == !this._nHeadBackgroundID.HasValue)
                {
                    this._nHeadBackgroundID = value ? new int?(this.nHeadBackgroundID) : null;
                }
            }
        }

        private bool ShouldSerializenHeadBackgroundID()
        {
            return this.nHeadBackgroundIDSpecified;
        }

        private void ResetnHeadBackgroundID()
        {
            this.nHeadBackgroundIDSpecified = false;
        }

        /// <summary>
        /// Tag 16 is the last declared tag, and any higher tag received goes into the extension
        /// object.
        /// </summary>
        [ProtoMember(16, IsRequired=false, Name="nHeadIcon", DataFormat=DataFormat.TwosComplement)]
        public int nHeadIcon
        {
            get
            {
                return this._nHeadIcon.GetValueOrDefault();
            }
            set
            {
                this._nHeadIcon = new int?(value);
            }
        }

        /// <summary>
        /// This toggle works like the other int Specified properties: true materializes 0, and
        /// false clears.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool nHeadIconSpecified
        {
            get
            {
                return this._nHeadIcon.HasValue;
            }
            set
            {
                if (value == !this._nHeadIcon.HasValue)
                {
                    this._nHeadIcon = value ? new int?(this.nHeadIcon) : null;
                }
            }
        }

        private bool ShouldSerializenHeadIcon()
        {
            return this.nHeadIconSpecified;
        }

        private void ResetnHeadIcon()
        {
            this.nHeadIconSpecified = false;
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface.
        /// Extensible.GetExtensionObject reads or fills the field by reference, and with
        /// createIfMissing false it can return null when no unknown fields were seen.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
