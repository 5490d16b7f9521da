/*
 * Holds one entry's record for protobuf-net. Most fields are required ints and longs, and there is
 * a list of superAttr groups. The three suit fields are optional and backed by nullable ints. Each
 * suit field has an XxxSpecified property and a ShouldSerialize/Reset pair, so an unset value
 * reads as 0 but is left off the wire.
 */
namespace HiddenWeapon
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="HiddenWeaponInfo")]
    public class HiddenWeaponInfo : IExtensible
    {
        private int _nId;
        private int _nQuality;
        private int _nLevel;
        private long _nCe;
        /// <summary>
        /// Set only in the constructor, so it is never null. Deserialization adds decoded entries
        /// to this list rather than assigning a new one.
        /// </summary>
        private readonly List<superAttr> _superAttrNode;
        /// <summary>
        /// Null means never set or reset, which keeps the tag off the wire; a stored 0 is still
        /// written.
        /// </summary>
        private int? _nSuitType;
        private int? _nSuitLv;
        private int? _nSuitExp;
        private int _nQualityLv;
        /// <summary>
        /// Created lazily to hold fields with tags this contract does not know, so they survive a
        /// re-serialization.
        /// </summary>
        private IExtension extensionObject;

        public HiddenWeaponInfo()
        {
            this._superAttrNode = new List<superAttr>();
        }

        /// <summary>
        /// Tag numbers, not declaration order, fix the wire layout, so both ends must agree on
        /// them. IsRequired makes the value be written even when it is 0.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="nCe", DataFormat=DataFormat.TwosComplement)]
        public long nCe
        {
            get
            {
                return this._nCe;
            }
            set
            {
                this._nCe = value;
            }
        }

        [ProtoMember(1, IsRequired=true, Name="nId", DataFormat=DataFormat.TwosComplement)]
        public int nId
        {
            get
            {
                return this._nId;
            }
            set
            {
                this._nId = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="nLevel", DataFormat=DataFormat.TwosComplement)]
        public int nLevel
        {
            get
            {
                return this._nLevel;
            }
            set
            {
                this._nLevel = value;
            }
        }

        [ProtoMember(0x7, IsRequired=false, Name="nSuitLv", DataFormat=DataFormat.TwosComplement)]
        public int nSuitLv
        {
            get
            {
                // Unset reads as 0, the same as an explicit 0; only nSuitLvSpecified tells them
                // apart.
                return (this._nSuitLv.HasValue ? this._nSuitLv.GetValueOrDefault() : 0);
            }
            set
            {
                // Any write, 0 included, marks the field present so it is serialized.
                this._nSuitLv = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nSuitLvSpecified
        {
            get
            {
                return this._nSuitLv.HasValue;
            }
            set
            {
                // Acts only when the request differs from the current state: true while null, or
                // false while a value is held.
                if (value == (this._nSuitLv == null))
                {
                    // Turning it on while unset stores nSuitLv, which is 0 here. Turning it off
                    // drops the old value, so 5, then false, then true gives 0.
                    int? nullable = value ? new int?(this.nSuitLv) : null;
                    this._nSuitLv = nullable;
                }
            }
        }

        /// <summary>
        /// Found by protobuf-net by name; when false, tag 7 is skipped.
        /// </summary>
        private bool ShouldSerializenSuitLv()
        {
            return this.nSuitLvSpecified;
        }

        private void ResetnSuitLv()
        {
            this.nSuitLvSpecified = false;
        }

        /// <summary>
        /// Same set and unset behaviour as nSuitLv, on tag 8.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="nSuitExp", DataFormat=DataFormat.TwosComplement)]
        public int nSuitExp
        {
            get
            {
                return (this._nSuitExp.HasValue ? this._nSuitExp.GetValueOrDefault() : 0);
            }
            set
            {
                this._nSuitExp = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool nSuitExpSpecified
        {
            get
            {
                return this._nSuitExp.HasValue;
            }
            set
            {
                if (value == (this._nSuitExp == null))
                {
                    int? nullable = value ? new int?(this.nSuitExp) : null;
                    this._nSuitExp = nullable;
                }
            }
        }

        private bool ShouldSerializenSuitExp()
        {
            return this.nSuitExpSpecified;
        }

        private void ResetnSuitExp()
        {
            this.nSuitExpSpecified = false;
        }

        /// <summary>
        /// Same set and unset behaviour as nSuitLv, on tag 6.
        /// </summary>
        [ProtoMember(6, IsRequired=false, Name="nSuitType", DataFormat=DataFormat.TwosComplement)]
        public int nSuitType
        {
            get
            {
                return (this._nSuitType.HasValue ? this._nSuitType.GetValueOrDefault() : 0);
            }
            set
            {
                this._nSuitType = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nSuitTypeSpecified
        {
            get
            {
                return this._nSuitType.HasValue;
            }
            set
            {
                if (value == (this._nSuitType == null))
                {
                    int? nullable = value ? new int?(this.nSuitType) : null;
                    this._nSuitType = nullable;
                }
            }
        }

        private bool ShouldSerializenSuitType()
        {
            return this.nSuitTypeSpecified;
        }

        private void ResetnSuitType()
        {
            this.nSuitTypeSpecified = false;
        }

        [ProtoMember(2, IsRequired=true, Name="nQuality", DataFormat=DataFormat.TwosComplement)]
        public int nQuality
        {
            get
            {
                return this._nQuality;
            }
            set
            {
                this._nQuality = value;
            }
        }

        [ProtoMember(9, IsRequired=true, Name="nQualityLv", DataFormat=DataFormat.TwosComplement)]
        public int nQualityLv
        {
            get
            {
                return this._nQualityLv;
            }
            set
            {
                this._nQualityLv = value;
            }
        }

        /// <summary>
        /// Each superAttr is written as a nested message, one per list entry.
        /// </summary>
        [ProtoMember(5, Name="superAttrNode", DataFormat=DataFormat.Default)]
        public List<superAttr> superAttrNode
        {
            get
            {
                return this._superAttrNode;
            }
        }

        /// <summary>
        /// With createIfMissing false this returns the existing store or null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
