/*
 * Protobuf-net message contract with one required integer, two optional integers and a repeated
 * integer list. Each optional value sits in a nullable field, and its getter turns absence into 0.
 * A matching Specified property reports and toggles whether the value is present. Private
 * ShouldSerialize and Reset methods, which protobuf-net finds by naming pattern, read that flag so
 * an unset field is left out of the output. Assigning any value, 0 included, marks the field
 * present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GodWeapon
{
    [Serializable]
    [ProtoContract(Name = "C_S_SpiritSymbol")]
    public class C_S_SpiritSymbol : IExtensible
    {
        private int _nType;

        /// <summary>
        /// Null means absent from the message. A present 0 and an absent value read the same
        /// through nStarPos, so only nStarPosSpecified tells them apart.
        /// </summary>
        private int? _nStarPos;

        private int? _nTargetPos;

        private List<int> _nDecomType = new List<int>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
        public int nType
        {
            get
            {
                return _nType;
            }
            set
            {
                _nType = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name = "nStarPos", DataFormat = DataFormat.TwosComplement)]
        public int nStarPos
        {
            get
            {
                return _nStarPos.GetValueOrDefault();
            }
            set
            {
                _nStarPos = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nStarPosSpecified
        {
            get
            {
                return _nStarPos != null;
            }
            set
            {
                // This acts only when the requested state differs from the current one. Turning
                // presence on stores the getter's result, which is 0 because the field was null.
                // So setting nStarPos to 5, then Specified to false, then to true leaves 0, not 5.
                if (value == (_nStarPos == null))
                {
                    _nStarPos = (value ? new int?(nStarPos) : default(int?));
                }
            }
        }

        /// <summary>
        /// Protobuf-net consults this before writing tag 2; false skips the field entirely.
        /// </summary>
        private bool ShouldSerializenStarPos()
        {
            return nStarPosSpecified;
        }

        private void ResetnStarPos()
        {
            nStarPosSpecified = false;
        }

        [ProtoMember(3, IsRequired = false, Name = "nTargetPos", DataFormat = DataFormat.TwosComplement)]
        public int nTargetPos
        {
            get
            {
                return _nTargetPos.GetValueOrDefault();
            }
            set
            {
                _nTargetPos = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nTargetPosSpecified
        {
            get
            {
                return _nTargetPos != null;
            }
            set
            {
                if (value == (_nTargetPos == null))
                {
                    // Same toggle rule as nStarPosSpecified: turning presence back on after
                    // clearing yields 0, not the earlier value.
                    _nTargetPos = (value ? new int?(nTargetPos) : default(int?));
                }
            }
        }

        private bool ShouldSerializenTargetPos()
        {
            return nTargetPosSpecified;
        }

        private void ResetnTargetPos()
        {
            nTargetPosSpecified = false;
        }

        /// <summary>
        /// IsPacked is not set, so each element is written with its own tag-4 header, and an empty
        /// list writes nothing.
        /// </summary>
        [ProtoMember(4, Name = "nDecomType", DataFormat = DataFormat.TwosComplement)]
        public List<int> nDecomType
        {
            // There is no setter, so deserialization appends into this existing list. Callers fill
            // it with Add instead of replacing it.
            get
            {
                return _nDecomType;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
