/*
 * Protobuf-net contract for one soul entry, used both as an element of S_C_Ring_Panel's list and
 * as the single payload of S_C_Use_Soul_Item; it has five required integers under tags 1 to 5.
 */
using ProtoBuf;
using System;

namespace MarriageRing
{
    [ProtoContract(Name="sRingSoul"), Serializable]
    public class sRingSoul : IExtensible
    {
        private int _nSoulID;
        private int _nHaveNum;
        private int _nCanUse;
        private int _nNowUse;
        private int _nNextLevelAdd;
        private IExtension extensionObject;
        public sRingSoul()
        {
        }

        /// <summary>
        /// All five fields use TwosComplement, a plain varint: counts from 0 to 127 take one byte,
        /// while any negative value takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nSoulID", DataFormat=DataFormat.TwosComplement)]
        public int nSoulID
        {
            get
            {
                return this._nSoulID;
            }
            set
            {
                this._nSoulID = value;
            }
        }

        /// <summary>
        /// Required fields are written even when zero, so a zero count is still present on the
        /// wire.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nHaveNum", DataFormat=DataFormat.TwosComplement)]
        public int nHaveNum
        {
            get
            {
                return this._nHaveNum;
            }
            set
            {
                this._nHaveNum = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="nCanUse", DataFormat=DataFormat.TwosComplement)]
        public int nCanUse
        {
            get
            {
                return this._nCanUse;
            }
            set
            {
                this._nCanUse = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="nNowUse", DataFormat=DataFormat.TwosComplement)]
        public int nNowUse
        {
            get
            {
                return this._nNowUse;
            }
            set
            {
                this._nNowUse = value;
            }
        }

        [ProtoMember(5, IsRequired=true, Name="nNextLevelAdd", DataFormat=DataFormat.TwosComplement)]
        public int nNextLevelAdd
        {
            get
            {
                return this._nNextLevelAdd;
            }
            set
            {
                this._nNextLevelAdd = value;
            }
        }

        /// <summary>
        /// Lazily creates protobuf-net's extension store when asked, keeping unrecognised fields of
        /// a nested entry so re-encoding the parent message does not drop them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
