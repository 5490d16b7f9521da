/*
 * Holds a player's outward-facing profile as a protobuf-net message: two required role strings,
 * then eighteen optional fields tagged 1 to 20 for the wire. Each optional field is kept in a
 * nullable backing field, where null means absent, and is exposed through a non-nullable property
 * plus a Specified flag. When writing, protobuf-net calls the private ShouldSerializeX methods to
 * skip absent fields, and it calls ResetX to clear them. Both go through the Specified setter, so
 * the backing field is the only presence state. Fields whose tags this contract does not declare
 * are kept in an extension object supplied through IExtensible.
 */
namespace CommonSpace
{
    using System;
    using System.Collections.Generic;
    using XLua;

    /// <summary>
    /// The ProtoContract name fixes the message name on the wire apart from the CLR type name, and
    /// the Hotfix attribute marks the class for XLua hotfix injection.
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract(Name="PlayerFacadeInfo")]
    [Hotfix]
    public class PlayerFacadeInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing stores for the two required strings, which have no Specified flag and no
        /// empty-string fallback, so their getters return null until something assigns them.
        /// </summary>
        private string _strRoleID;
        private string _strRoleName;
        /// <summary>
        /// Nullable backing fields for the optional members: null means absent or cleared, and any
        /// value, even 0, means present and written.
        /// </summary>
        private int? _nGender;
        private int? _nJob;
        private int? _nCloth;
        private int? _nWeapon;
        private int? _nMount;
        private int? _nWing;
        private int? _nStep;
        private int? _nAuratype;
        private int? _nMatrix;
        private int? _nTotems;
        /// <summary>
        /// The only 64-bit optional field; its property and flag follow the int pattern but wrap
        /// long?.
        /// </summary>
        private long? _nCE;
        private int? _nWeekCharm;
        private int? _nSumCharm;
        private int? _nHeadId;
        private int? _nHeadBgId;
        private int? _nLevel;
        /// <summary>
        /// Optional string field where absence is null here, while the public getter substitutes an
        /// empty string.
        /// </summary>
        private string _strParentRoleID;
        private int? _nCountry;
        /// <summary>
        /// Holds fields from the wire whose tags this contract does not declare; it starts null and
        /// is created on demand in GetExtensionObject.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Leaves every backing field null, so a new instance has no optional field specified and
        /// null in both required strings.
        /// </summary>
        public PlayerFacadeInfo()
        {
        }

        /// <summary>
        /// Tag 1 is required and has no Specified pair, so its presence is not tracked apart from
        /// its value.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="strRoleID", DataFormat=ProtoBuf.DataFormat.Default)]
        public string strRoleID
        {
            get
            {
                return this._strRoleID;
            }
            set
            {
                this._strRoleID = value;
            }
        }

        /// <summary>
        /// Tag 2, the second required string, is stored and read the same way as tag 1.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="strRoleName", DataFormat=ProtoBuf.DataFormat.Default)]
        public string strRoleName
        {
            get
            {
                return this._strRoleName;
            }
            set
            {
                this._strRoleName = value;
            }
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint, so small non-negative values take one
        /// or two bytes while any negative value takes ten.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="nGender", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nGender
        {
            get
            {
                // Reading an absent field gives 0 instead of failing, so callers that must tell 0
                // from absent need to check nGenderSpecified.
                return this._nGender.GetValueOrDefault();
            }
            set
            {
                // Any assignment, including 0, marks the field as present, so it will be written.
                this._nGender = new int?(value);
            }
        }

        /// <summary>
        /// Presence flag for tag 3; XmlIgnore and Browsable(false) keep it out of XML serialization
        /// and property grids, leaving it only as a protobuf-net presence hook.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nGenderSpecified
        {
            get
            {
                return this._nGender.HasValue;
            }
            set
            {
                // The condition value == !HasValue holds only when setting true on an absent field
                // or false on a present one, so repeated sets do nothing and an existing value is
                // never overwritten.
                if (value == !this._nGender.HasValue)
                {
                    // Turning presence on stores the getter's result, which is 0 because the field
                    // was absent, and turning it off drops the value. Example: with _nGender null,
                    // setting the flag true makes _nGender 0 and it is written; after nGender = 5,
                    // setting the flag false makes _nGender null, and the getter reads 0 again.
                    this._nGender = value ? new int?(this.nGender) : null;
                }
            }
        }

        /// <summary>
        /// protobuf-net calls this by naming convention before writing tag 3, and a false result
        /// skips the field, so an unset gender never reaches the wire.
        /// </summary>
        private bool ShouldSerializenGender()
        {
            return this.nGenderSpecified;
        }

        /// <summary>
        /// Goes through the Specified setter, so the backing field is cleared only if it currently
        /// holds a value.
        /// </summary>
        private void ResetnGender()
        {
            this.nGenderSpecified = false;
        }

        /// <summary>
        /// Tag 4 follows the nGender pattern: absent reads 0, and any assignment marks it present.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="nJob", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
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

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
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
                    // Same rule as every int flag here: turning presence on stores 0, and turning
                    // it off stores null.
                    this._nJob = value ? new int?(this.nJob) : null;
                }
            }
        }

        private bool ShouldSerializenJob()
        {
            return this.nJobSpecified;
        }

        /// <summary>
        /// Clearing nJob leaves the other fields untouched, because each Reset method touches only
        /// its own backing field.
        /// </summary>
        private void ResetnJob()
        {
            this.nJobSpecified = false;
        }

        /// <summary>
        /// Tag 5, an optional int stored in _nCloth.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="nCloth", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nCloth
        {
            get
            {
                return this._nCloth.GetValueOrDefault();
            }
            set
            {
                this._nCloth = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nClothSpecified
        {
            get
            {
                return this._nCloth.HasValue;
            }
            set
            {
                if (value == !this._nCloth.HasValue)
                {
                    this._nCloth = value ? new int?(this.nCloth) : null;
                }
            }
        }

        /// <summary>
        /// A false result keeps tag 5 off the wire, so a reader of the message sees nCloth as
        /// absent, not as 0.
        /// </summary>
        private bool ShouldSerializenCloth()
        {
            return this.nClothSpecified;
        }

        private void ResetnCloth()
        {
            this.nClothSpecified = false;
        }

        /// <summary>
        /// Tag 6, an optional int stored in _nWeapon.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name="nWeapon", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nWeapon
        {
            get
            {
                return this._nWeapon.GetValueOrDefault();
            }
            set
            {
                this._nWeapon = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nWeaponSpecified
        {
            get
            {
                return this._nWeapon.HasValue;
            }
            set
            {
                if (value == !this._nWeapon.HasValue)
                {
                    // If the flag is set to true while a weapon value is already stored, that
                    // value is kept.
                    this._nWeapon = value ? new int?(this.nWeapon) : null;
                }
            }
        }

        private bool ShouldSerializenWeapon()
        {
            return this.nWeaponSpecified;
        }

        private void ResetnWeapon()
        {
            this.nWeaponSpecified = false;
        }

        /// <summary>
        /// Tag 7, an optional int; its attribute order differs from its neighbours, which makes no
        /// difference to behaviour.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired=false, Name="nMount", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nMount
        {
            get
            {
                return this._nMount.GetValueOrDefault();
            }
            set
            {
                this._nMount = new int?(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool nMountSpecified
        {
            get
            {
                return this._nMount.HasValue;
            }
            set
            {
                if (value == !this._nMount.HasValue)
                {
                    this._nMount = value ? new int?(this.nMount) : null;
                }
            }
        }

        private bool ShouldSerializenMount()
        {
            return this.nMountSpecified;
        }

        private void ResetnMount()
        {
            // Reset and ShouldSerialize for tag 7 both read or write only _nMount.
            this.nMountSpecified = false;
        }

        /// <summary>
        /// Tag 8, an optional int stored in _nWing.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired=false, Name="nWing", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nWing
        {
            get
            {
                return this._nWing.GetValueOrDefault();
            }
            set
            {
                this._nWing = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nWingSpecified
        {
            get
            {
                return this._nWing.HasValue;
            }
            set
            {
                if (value == !this._nWing.HasValue)
                {
                    // Setting the flag true on an absent wing makes nWing 0, and that 0 is then
                    // written.
                    this._nWing = value ? new int?(this.nWing) : null;
                }
            }
        }

        private bool ShouldSerializenWing()
        {
            return this.nWingSpecified;
        }

        private void ResetnWing()
        {
            this.nWingSpecified = false;
        }

        /// <summary>
        /// Tag 9, an optional int stored in _nStep.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired=false, Name="nStep", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nStep
        {
            get
            {
                return this._nStep.GetValueOrDefault();
            }
            set
            {
                this._nStep = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nStepSpecified
        {
            get
            {
                return this._nStep.HasValue;
            }
            set
            {
                if (value == !this._nStep.HasValue)
                {
                    this._nStep = value ? new int?(this.nStep) : null;
                }
            }
        }

        private bool ShouldSerializenStep()
        {
            return this.nStepSpecified;
        }

        private void ResetnStep()
        {
            this.nStepSpecified = false;
        }

        /// <summary>
        /// Tag 10, an optional int stored in _nAuratype.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired=false, Name="nAuratype", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nAuratype
        {
            get
            {
                return this._nAuratype.GetValueOrDefault();
            }
            set
            {
                this._nAuratype = new int?(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool nAuratypeSpecified
        {
            get
            {
                return this._nAuratype.HasValue;
            }
            set
            {
                if (value == !this._nAuratype.HasValue)
                {
                    // Setting false clears the stored aura type, so nAuratype reads 0 afterward.
                    this._nAuratype = value ? new int?(this.nAuratype) : null;
                }
            }
        }

        private bool ShouldSerializenAuratype()
        {
            return this.nAuratypeSpecified;
        }

        private void ResetnAuratype()
        {
            this.nAuratypeSpecified = false;
        }

        /// <summary>
        /// Tag 11, an optional int stored in _nMatrix.
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired=false, Name="nMatrix", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nMatrix
        {
            get
            {
                return this._nMatrix.GetValueOrDefault();
            }
            set
            {
                this._nMatrix = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nMatrixSpecified
        {
            get
            {
                return this._nMatrix.HasValue;
            }
            set
            {
                if (value == !this._nMatrix.HasValue)
                {
                    this._nMatrix = value ? new int?(this.nMatrix) : null;
                }
            }
        }

        private bool ShouldSerializenMatrix()
        {
            return this.nMatrixSpecified;
        }

        private void ResetnMatrix()
        {
            this.nMatrixSpecified = false;
        }

        /// <summary>
        /// Tag 12, an optional int stored in _nTotems.
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired=false, Name="nTotems", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nTotems
        {
            get
            {
                return this._nTotems.GetValueOrDefault();
            }
            set
            {
                this._nTotems = new int?(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool nTotemsSpecified
        {
            get
            {
                return this._nTotems.HasValue;
            }
            set
            {
                if (value == !this._nTotems.HasValue)
                {
                    this._nTotems = value ? new int?(this.nTotems) : null;
                }
            }
        }

        private bool ShouldSerializenTotems()
        {
            return this.nTotemsSpecified;
        }

        private void ResetnTotems()
        {
            this.nTotemsSpecified = false;
        }

        /// <summary>
        /// Tag 13 is the only optional long; a large or negative value takes up to ten bytes as a
        /// varint.
        /// </summary>
        [ProtoBuf.ProtoMember(13, IsRequired=false, Name="nCE", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public long nCE
        {
            get
            {
                return this._nCE.GetValueOrDefault();
            }
            set
            {
                this._nCE = new long?(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool nCESpecified
        {
            get
            {
                return this._nCE.HasValue;
            }
            set
            {
                if (value == !this._nCE.HasValue)
                {
                    // Same rule as the int flags, but turning presence on stores 0L.
                    this._nCE = value ? new long?(this.nCE) : null;
                }
            }
        }

        private bool ShouldSerializenCE()
        {
            return this.nCESpecified;
        }

        private void ResetnCE()
        {
            this.nCESpecified = false;
        }

        /// <summary>
        /// Tag 14, an optional int stored in _nWeekCharm.
        /// </summary>
        [ProtoBuf.ProtoMember(14, IsRequired=false, Name="nWeekCharm", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nWeekCharm
        {
            get
            {
                return this._nWeekCharm.GetValueOrDefault();
            }
            set
            {
                this._nWeekCharm = new int?(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool nWeekCharmSpecified
        {
            get
            {
                return this._nWeekCharm.HasValue;
            }
            set
            {
                if (value == !this._nWeekCharm.HasValue)
                {
                    this._nWeekCharm = value ? new int?(this.nWeekCharm) : null;
                }
            }
        }

        private bool ShouldSerializenWeekCharm()
        {
            return this.nWeekCharmSpecified;
        }

        private void ResetnWeekCharm()
        {
            this.nWeekCharmSpecified = false;
        }

        /// <summary>
        /// Tag 15, an optional int stored in _nSumCharm; it is set apart from tag 14, and no value
        /// is derived from the other.
        /// </summary>
        [ProtoBuf.ProtoMember(15, IsRequired=false, Name="nSumCharm", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nSumCharm
        {
            get
            {
                return this._nSumCharm.GetValueOrDefault();
            }
            set
            {
                this._nSumCharm = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nSumCharmSpecified
        {
            get
            {
                return this._nSumCharm.HasValue;
            }
            set
            {
                if (value == !this._nSumCharm.HasValue)
                {
                    this._nSumCharm = value ? new int?(this.nSumCharm) : null;
                }
            }
        }

        private bool ShouldSerializenSumCharm()
        {
            return this.nSumCharmSpecified;
        }

        private void ResetnSumCharm()
        {
            this.nSumCharmSpecified = false;
        }

        /// <summary>
        /// Tags 0x10 to 0x13 are 16 to 19 written in hex; the sequence continues at decimal 20 for
        /// nCountry, so the tags run from 1 to 20 with no gaps.
        /// </summary>
        [ProtoBuf.ProtoMember(0x10, IsRequired=false, Name="nHeadId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nHeadId
        {
            get
            {
                return this._nHeadId.GetValueOrDefault();
            }
            set
            {
                this._nHeadId = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nHeadIdSpecified
        {
            get
            {
                return this._nHeadId.HasValue;
            }
            set
            {
                if (value == !this._nHeadId.HasValue)
                {
                    this._nHeadId = value ? new int?(this.nHeadId) : null;
                }
            }
        }

        private bool ShouldSerializenHeadId()
        {
            return this.nHeadIdSpecified;
        }

        private void ResetnHeadId()
        {
            this.nHeadIdSpecified = false;
        }

        /// <summary>
        /// Tag 17, an optional int stored in _nHeadBgId; its presence is separate from nHeadId.
        /// </summary>
        [ProtoBuf.ProtoMember(0x11, IsRequired=false, Name="nHeadBgId", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nHeadBgId
        {
            get
            {
                return this._nHeadBgId.GetValueOrDefault();
            }
            set
            {
                this._nHeadBgId = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nHeadBgIdSpecified
        {
            get
            {
                return this._nHeadBgId.HasValue;
            }
            set
            {
                if (value == !this._nHeadBgId.HasValue)
                {
                    this._nHeadBgId = value ? new int?(this.nHeadBgId) : null;
                }
            }
        }

        private bool ShouldSerializenHeadBgId()
        {
            return this.nHeadBgIdSpecified;
        }

        private void ResetnHeadBgId()
        {
            this.nHeadBgIdSpecified = false;
        }

        /// <summary>
        /// Tag 18, an optional int stored in _nLevel.
        /// </summary>
        [ProtoBuf.ProtoMember(0x12, IsRequired=false, Name="nLevel", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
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

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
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
        /// Tag 19, an optional string that is UTF-8 and length-prefixed on the wire under the
        /// Default format.
        /// </summary>
        [ProtoBuf.ProtoMember(0x13, IsRequired=false, Name="strParentRoleID", DataFormat=ProtoBuf.DataFormat.Default)]
        public string strParentRoleID
        {
            get
            {
                // Absence reads as an empty string, so this getter never returns null; assigning
                // null clears presence, while assigning an empty string counts as present.
                return this._strParentRoleID ?? "";
            }
            set
            {
                this._strParentRoleID = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool strParentRoleIDSpecified
        {
            get
            {
                return this._strParentRoleID != null;
            }
            set
            {
                // Here presence means non-null, not HasValue, and the setter acts only when the
                // requested state differs from the current one.
                if (value == (this._strParentRoleID == null))
                {
                    // Turning presence on stores the getter's fallback, so an absent parent ID
                    // becomes an empty string that will be written; turning it off stores null.
                    this._strParentRoleID = value ? this.strParentRoleID : null;
                }
            }
        }

        /// <summary>
        /// An empty-string parent ID still serializes, because the check is for null, not for
        /// length.
        /// </summary>
        private bool ShouldSerializestrParentRoleID()
        {
            return this.strParentRoleIDSpecified;
        }

        private void ResetstrParentRoleID()
        {
            this.strParentRoleIDSpecified = false;
        }

        /// <summary>
        /// Tag 20 is the last declared member and follows the same nullable int pattern, with an
        /// absent value reading 0.
        /// </summary>
        [ProtoBuf.ProtoMember(20, IsRequired=false, Name="nCountry", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int nCountry
        {
            get
            {
                return this._nCountry.GetValueOrDefault();
            }
            set
            {
                this._nCountry = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nCountrySpecified
        {
            get
            {
                return this._nCountry.HasValue;
            }
            set
            {
                if (value == !this._nCountry.HasValue)
                {
                    this._nCountry = value ? new int?(this.nCountry) : null;
                }
            }
        }

        private bool ShouldSerializenCountry()
        {
            return this.nCountrySpecified;
        }

        private void ResetnCountry()
        {
            // Clears only _nCountry, through the Specified setter.
            this.nCountrySpecified = false;
        }

        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls to store or read fields with
        /// undeclared tags; it stays off the public surface of the class.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passes the field by ref, so the helper can create and store the extension object
            // when createIfMissing is true and otherwise leave the field as it is.
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
