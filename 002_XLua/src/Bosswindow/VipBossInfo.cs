/*
 * Protobuf message describing one boss entry: two required integers plus an optional flag and an
 * optional integer. The optional members use nullable backing fields so that absence is distinct
 * from false or 0. Each optional member has Specified, ShouldSerialize and Reset members that
 * protobuf-net uses to decide what to write.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Bosswindow
{
    [ProtoContract(Name = @"VipBossInfo")]
    [Serializable]
    public class VipBossInfo : IExtensible
    {
        /// <summary>
        /// Required, so it is written on every serialization, even when 0.
        /// </summary>
        private int _nBossID;

        private int _nCount;

        /// <summary>
        /// Null means absent; the bNeedCost getter turns that into false.
        /// </summary>
        private bool? _bNeedCost;

        private int? _nRedPoint;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"nBossID", DataFormat = DataFormat.TwosComplement)]
        public int nBossID
        {
            get { return this._nBossID; }
            set { this._nBossID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"nCount", DataFormat = DataFormat.TwosComplement)]
        public int nCount
        {
            get { return this._nCount; }
            set { this._nCount = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"bNeedCost", DataFormat = DataFormat.Default)]
        public bool bNeedCost
        {
            get { return this._bNeedCost ?? default(bool); }
            set { this._bNeedCost = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool bNeedCostSpecified
        {
            get { return this._bNeedCost != null; }
            set
            {
                if (value == (this._bNeedCost == null))
                {
                    // Setting true while null stores false; setting false clears the field to
                    // null; a request matching the current state does nothing.
                    this._bNeedCost = value ? this.bNeedCost : (bool?)null;
                }
            }
        }

        /// <summary>
        /// When this is false the field is skipped, so a reader sees it as absent rather than
        /// false.
        /// </summary>
        private bool ShouldSerializebNeedCost()
        {
            return this.bNeedCostSpecified;
        }

        private void ResetbNeedCost()
        {
            this.bNeedCostSpecified = false;
        }

        [ProtoMember(4, IsRequired = false, Name = @"nRedPoint", DataFormat = DataFormat.TwosComplement)]
        public int nRedPoint
        {
            get { return this._nRedPoint ?? default(int); }
            set { this._nRedPoint = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool nRedPointSpecified
        {
            get { return this._nRedPoint != null; }
            set
            {
                if (value == (this._nRedPoint == null))
                {
                    // Same toggle as bNeedCostSpecified: turning presence on from null yields 0.
                    this._nRedPoint = value ? this.nRedPoint : (int?)null;
                }
            }
        }

        private bool ShouldSerializenRedPoint()
        {
            return this.nRedPointSpecified;
        }

        private void ResetnRedPoint()
        {
            this.nRedPointSpecified = false;
        }

        /// <summary>
        /// Returns the extension store holding fields this contract does not define, creating it
        /// only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        public VipBossInfo()
        {
        }
    }
}
