/*
 * Holds one protobuf message with a required copy type ID and three optional integers, read and
 * written with protobuf-net. Each optional value is kept in a nullable field so that "never set"
 * differs from zero. Its public property reads 0 when unset, while the matching Specified property
 * and the ShouldSerialize and Reset pair, which protobuf-net finds by name, report and clear
 * presence. Fields the contract does not define are kept in the extension object instead of being
 * dropped.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Bosswindow
{
    [ProtoContract(Name = @"BossCopyInfo")]
    [Serializable]
    public class BossCopyInfo : IExtensible
    {
        /// <summary>
        /// Required member, so it is written on every serialization, including when it is 0.
        /// </summary>
        private int _nCopyTypeID;

        /// <summary>
        /// Null means the field is absent; assigning through nEnterCountSum makes it present, even
        /// when the value is 0.
        /// </summary>
        private int? _nEnterCountSum;

        private int? _nEnterCount;

        private int? _nBossID;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"nCopyTypeID", DataFormat = DataFormat.TwosComplement)]
        public int nCopyTypeID
        {
            get { return this._nCopyTypeID; }
            set { this._nCopyTypeID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"nEnterCountSum", DataFormat = DataFormat.TwosComplement)]
        public int nEnterCountSum
        {
            get { return this._nEnterCountSum ?? default(int); }
            set { this._nEnterCountSum = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nEnterCountSumSpecified
        {
            get { return this._nEnterCountSum != null; }
            set
            {
                // Acts only when the requested state differs from the current one: setting true
                // while null stores 0 (the getter's default), setting false while holding 4 stores
                // null, and setting true while holding 4 keeps 4.
                if (value == (this._nEnterCountSum == null))
                {
                    this._nEnterCountSum = value ? this.nEnterCountSum : (int?)null;
                }
            }
        }

        /// <summary>
        /// Only present values are written, so an unset field stays off the wire.
        /// </summary>
        private bool ShouldSerializenEnterCountSum()
        {
            return this.nEnterCountSumSpecified;
        }

        private void ResetnEnterCountSum()
        {
            this.nEnterCountSumSpecified = false;
        }

        [ProtoMember(3, IsRequired = false, Name = @"nEnterCount", DataFormat = DataFormat.TwosComplement)]
        public int nEnterCount
        {
            get { return this._nEnterCount ?? default(int); }
            set { this._nEnterCount = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nEnterCountSpecified
        {
            get { return this._nEnterCount != null; }
            set
            {
                if (value == (this._nEnterCount == null))
                {
                    this._nEnterCount = value ? this.nEnterCount : (int?)null;
                }
            }
        }

        private bool ShouldSerializenEnterCount()
        {
            return this.nEnterCountSpecified;
        }

        private void ResetnEnterCount()
        {
            this.nEnterCountSpecified = false;
        }

        [ProtoMember(4, IsRequired = false, Name = @"nBossID", DataFormat = DataFormat.TwosComplement)]
        public int nBossID
        {
            get { return this._nBossID ?? default(int); }
            set { this._nBossID = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nBossIDSpecified
        {
            get { return this._nBossID != null; }
            set
            {
                if (value == (this._nBossID == null))
                {
                    this._nBossID = value ? this.nBossID : (int?)null;
                }
            }
        }

        private bool ShouldSerializenBossID()
        {
            return this.nBossIDSpecified;
        }

        private void ResetnBossID()
        {
            this.nBossIDSpecified = false;
        }

        /// <summary>
        /// Creates the extension store on first use only when createIfMissing is true; otherwise an
        /// untouched object returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        public BossCopyInfo()
        {
        }
    }
}
