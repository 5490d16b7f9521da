/*
 * A protobuf-net message describing one icon entry: tags 1–3 (nID, nPic, nPos) are required and
 * kept in plain fields, while tags 4–8 are optional and kept in nullable or nullable-reference
 * fields where null means absent. Each optional field pairs a value property, which reads as 0 or
 * "" when absent, with a Specified flag that reports and toggles presence. Private ShouldSerialize
 * and Reset methods, which protobuf-net matches by name, use that flag so absent fields are left
 * out of the output. Unknown tags met while reading are held in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity
{
    [Serializable]
    [ProtoContract(Name = "IconPic")]
    public class IconPic : IExtensible
    {
        /// <summary>
        /// Required fields have no presence tracking, so an unset nID or nPos is written as 0.
        /// </summary>
        private int _nID;
        private string _nPic;
        private int _nPos;
        /// <summary>
        /// Null here means the field is absent, which is how an explicit 0 stays distinct from not
        /// sent.
        /// </summary>
        private int? _nCountDown;
        private string _nEnterIconID;
        private int? _nPanelAwardFlag;
        private string _sActName;
        private int? _nActType;
        /// <summary>
        /// Filled only through GetExtensionObject; it holds unknown-field data for this instance.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes a plain varint, so negative values are sign-extended and take more
        /// bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nID", DataFormat = DataFormat.TwosComplement)]
        public int nID
        {
            get
            {
                return _nID;
            }
            set
            {
                _nID = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "nPic", DataFormat = DataFormat.Default)]
        public string nPic
        {
            get
            {
                return _nPic;
            }
            set
            {
                _nPic = value;
            }
        }

        [ProtoMember(3, IsRequired = true, Name = "nPos", DataFormat = DataFormat.TwosComplement)]
        public int nPos
        {
            get
            {
                return _nPos;
            }
            set
            {
                _nPos = value;
            }
        }

        [ProtoMember(4, IsRequired = false, Name = "nCountDown", DataFormat = DataFormat.TwosComplement)]
        public int nCountDown
        {
            get
            {
                // Absent reads as 0, so callers must check nCountDownSpecified to tell absent from
                // a sent 0.
                return _nCountDown ?? 0;
            }
            set
            {
                // Any assignment, including 0, makes the field present and therefore serialized.
                _nCountDown = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nCountDownSpecified
        {
            get
            {
                return _nCountDown != null;
            }
            set
            {
                // Acts only when the requested state differs from the current one. Example: absent
                // and set to true stores the getter's 0, making 0 present; present and set to
                // false stores null; matching requests change nothing.
                if (value == (_nCountDown == null))
                {
                    _nCountDown = (value ? nCountDown : (int?)null);
                }
            }
        }

        /// <summary>
        /// Returning false leaves the absent field out of the serialized message.
        /// </summary>
        private bool ShouldSerializenCountDown()
        {
            return nCountDownSpecified;
        }

        /// <summary>
        /// Clears through the Specified setter, so the field goes back to null.
        /// </summary>
        private void ResetnCountDown()
        {
            nCountDownSpecified = false;
        }

        [ProtoMember(5, IsRequired = false, Name = "nEnterIconID", DataFormat = DataFormat.Default)]
        public string nEnterIconID
        {
            get
            {
                // Absent reads as an empty string, never null.
                return _nEnterIconID ?? "";
            }
            set
            {
                _nEnterIconID = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nEnterIconIDSpecified
        {
            get
            {
                return _nEnterIconID != null;
            }
            set
            {
                if (value == (_nEnterIconID == null))
                {
                    // Turning this flag on while absent stores "", so an empty string is then
                    // written under tag 5.
                    _nEnterIconID = (value ? nEnterIconID : null);
                }
            }
        }

        private bool ShouldSerializenEnterIconID()
        {
            return nEnterIconIDSpecified;
        }

        private void ResetnEnterIconID()
        {
            nEnterIconIDSpecified = false;
        }

        [ProtoMember(6, IsRequired = false, Name = "nPanelAwardFlag", DataFormat = DataFormat.TwosComplement)]
        public int nPanelAwardFlag
        {
            get
            {
                // Defaults to 0 when absent, like the other optional integers.
                return _nPanelAwardFlag ?? 0;
            }
            set
            {
                _nPanelAwardFlag = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nPanelAwardFlagSpecified
        {
            get
            {
                return _nPanelAwardFlag != null;
            }
            set
            {
                if (value == (_nPanelAwardFlag == null))
                {
                    // Same toggle rule as nCountDownSpecified: true on an absent field stores 0.
                    _nPanelAwardFlag = (value ? nPanelAwardFlag : (int?)null);
                }
            }
        }

        private bool ShouldSerializenPanelAwardFlag()
        {
            return nPanelAwardFlagSpecified;
        }

        private void ResetnPanelAwardFlag()
        {
            nPanelAwardFlagSpecified = false;
        }

        [ProtoMember(7, IsRequired = false, Name = "sActName", DataFormat = DataFormat.Default)]
        public string sActName
        {
            get
            {
                return _sActName ?? "";
            }
            set
            {
                _sActName = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool sActNameSpecified
        {
            get
            {
                return _sActName != null;
            }
            set
            {
                if (value == (_sActName == null))
                {
                    // true on an absent field stores "", false drops the name to null.
                    _sActName = (value ? sActName : null);
                }
            }
        }

        private bool ShouldSerializesActName()
        {
            return sActNameSpecified;
        }

        private void ResetsActName()
        {
            sActNameSpecified = false;
        }

        [ProtoMember(8, IsRequired = false, Name = "nActType", DataFormat = DataFormat.TwosComplement)]
        public int nActType
        {
            get
            {
                // Tag 8 is the highest tag this class declares; any other tag read from the stream
                // goes to the extension object.
                return _nActType ?? 0;
            }
            set
            {
                _nActType = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nActTypeSpecified
        {
            get
            {
                return _nActType != null;
            }
            set
            {
                if (value == (_nActType == null))
                {
                    _nActType = (value ? nActType : (int?)null);
                }
            }
        }

        private bool ShouldSerializenActType()
        {
            return nActTypeSpecified;
        }

        private void ResetnActType()
        {
            nActTypeSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // With createIfMissing true, an extension object is created and kept in the field when
            // none exists; with false, a missing object is returned as null.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
