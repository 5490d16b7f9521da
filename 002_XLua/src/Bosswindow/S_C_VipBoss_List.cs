/*
 * Protobuf message holding a repeated list of nested VipBossInfo messages and an optional count.
 * The list is read-only and created with the object, so it is never null and is filled in place.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Bosswindow
{
    [ProtoContract(Name = @"S_C_VipBoss_List")]
    [Serializable]
    public class S_C_VipBoss_List : IExtensible
    {
        private readonly List<VipBossInfo> _list = new List<VipBossInfo>();

        private int? _nCount;

        private IExtension extensionObject;

        [ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
        public List<VipBossInfo> list
        {
            get { return this._list; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"nCount", DataFormat = DataFormat.TwosComplement)]
        public int nCount
        {
            // Reads 0 when absent; the count is stored apart from list, and nothing here checks
            // that it matches list.Count.
            get { return this._nCount ?? default(int); }
            set { this._nCount = value; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool nCountSpecified
        {
            get { return this._nCount != null; }
            set
            {
                if (value == (this._nCount == null))
                {
                    // Example: after nCount = 7, setting nCountSpecified = false clears it to
                    // null, and setting it true again restores 0, not 7.
                    this._nCount = value ? this.nCount : (int?)null;
                }
            }
        }

        private bool ShouldSerializenCount()
        {
            return this.nCountSpecified;
        }

        private void ResetnCount()
        {
            this.nCountSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        public S_C_VipBoss_List()
        {
        }
    }
}
