/*
 * Protobuf-net message contract grouping four required integers with a repeated list of sRingSoul
 * entries. Each entry is encoded with sRingSoul's own contract, so changing that class changes
 * this message's payload too.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace MarriageRing
{
    [ProtoContract(Name="S_C_Ring_Panel"), Serializable]
    public class S_C_Ring_Panel : IExtensible
    {
        private int _nRingID;
        private int _nLoveAdd;
        private int _nUpgradeValue;
        private int _nRingLevel;
        /// <summary>
        /// Readonly and created up front, so the list is never null: a new instance exposes an
        /// empty list, and deserialization adds into this same list rather than replacing it.
        /// </summary>
        private readonly List<sRingSoul> _listSoulInfo = new List<sRingSoul>();
        private IExtension extensionObject;
        public S_C_Ring_Panel()
        {
        }

        /// <summary>
        /// Decoding matches fields by these tag numbers, so changing any of tags 1 to 4 stops
        /// existing encoded data from mapping to the same properties.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nRingID", DataFormat=DataFormat.TwosComplement)]
        public int nRingID
        {
            get
            {
                return this._nRingID;
            }
            set
            {
                this._nRingID = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="nLoveAdd", DataFormat=DataFormat.TwosComplement)]
        public int nLoveAdd
        {
            get
            {
                return this._nLoveAdd;
            }
            set
            {
                this._nLoveAdd = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="nUpgradeValue", DataFormat=DataFormat.TwosComplement)]
        public int nUpgradeValue
        {
            get
            {
                return this._nUpgradeValue;
            }
            set
            {
                this._nUpgradeValue = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="nRingLevel", DataFormat=DataFormat.TwosComplement)]
        public int nRingLevel
        {
            get
            {
                return this._nRingLevel;
            }
            set
            {
                this._nRingLevel = value;
            }
        }

        /// <summary>
        /// Not required and with no setter: an empty list writes nothing, and each element is
        /// written as its own length-delimited tag-5 entry.
        /// </summary>
        [ProtoMember(5, Name="listSoulInfo", DataFormat=DataFormat.Default)]
        public List<sRingSoul> listSoulInfo
        {
            get
            {
                return this._listSoulInfo;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
