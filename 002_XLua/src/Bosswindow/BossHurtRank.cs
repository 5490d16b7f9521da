/*
 * Protobuf message carrying three repeated fields and one optional string for a boss damage
 * ranking. The lists are created once and exposed only through getters, so deserialization and
 * callers fill them in place. The class does not keep the lists' lengths equal. strSelfRank reads
 * as an empty string when unset, and its Specified, ShouldSerialize and Reset members track
 * whether it is present.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Bosswindow
{
    [ProtoContract(Name = @"BossHurtRank")]
    [Serializable]
    public class BossHurtRank : IExtensible
    {
        private readonly List<int> _nIndex = new List<int>();

        private readonly List<string> _strName = new List<string>();

        /// <summary>
        /// Damage values are 64-bit, so totals beyond the int range are kept.
        /// </summary>
        private readonly List<long> _nHurt = new List<long>();

        private string _strSelfRank;

        private IExtension extensionObject;

        [ProtoMember(1, Name = @"nIndex", DataFormat = DataFormat.TwosComplement)]
        public List<int> nIndex
        {
            get { return this._nIndex; }
        }

        [ProtoMember(2, Name = @"strName", DataFormat = DataFormat.Default)]
        public List<string> strName
        {
            get { return this._strName; }
        }

        [ProtoMember(3, Name = @"nHurt", DataFormat = DataFormat.TwosComplement)]
        public List<long> nHurt
        {
            get { return this._nHurt; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"strSelfRank", DataFormat = DataFormat.Default)]
        public string strSelfRank
        {
            // Absent and empty both read as "", so use strSelfRankSpecified to tell them apart.
            get { return this._strSelfRank ?? ""; }
            set { this._strSelfRank = value; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool strSelfRankSpecified
        {
            get { return this._strSelfRank != null; }
            set
            {
                if (value == (this._strSelfRank == null))
                {
                    // Turning presence on while null stores "" through the getter; turning it off
                    // drops the value.
                    this._strSelfRank = value ? this.strSelfRank : null;
                }
            }
        }

        private bool ShouldSerializestrSelfRank()
        {
            return this.strSelfRankSpecified;
        }

        private void ResetstrSelfRank()
        {
            this.strSelfRankSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        public BossHurtRank()
        {
        }
    }
}
