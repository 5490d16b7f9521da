using System;
using System.Collections.Generic;
using global::ProtoBuf;
using XLua;
using UnityEngine;

namespace alchemy
{
    /// <summary>
    /// Message carrying three required integers, an id, a level and a running count, plus a
    /// repeated list of ScheduleStruct entries under tag 3. The integers are always serialized,
    /// including zeros. The list exists from construction and has no setter, so deserialization and
    /// callers both add to the same instance.
    /// </summary>
    [Serializable, ProtoContract(Name="S_C_UpdateLeachInfo")]
    public class S_C_UpdateLeachInfo : IExtensible
    {
        private int _nId;
        private int _nLeachLv;
        /// <summary>
        /// This field is readonly, so resetting the list means calling Clear rather than assigning
        /// a new one.
        /// </summary>
        private readonly List<ScheduleStruct> _NeiDanInfo = new List<ScheduleStruct>();
        private int _nLeachCountSum;
        private ProtoBuf.IExtension extensionObject;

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

        [ProtoMember(2, IsRequired=true, Name="nLeachLv", DataFormat=DataFormat.TwosComplement)]
        public int nLeachLv
        {
            get
            {
                return this._nLeachLv;
            }
            set
            {
                this._nLeachLv = value;
            }
        }

        [ProtoMember(3, Name="NeiDanInfo", DataFormat=DataFormat.Default)]
        public List<ScheduleStruct> NeiDanInfo
        {
            get
            {
                return this._NeiDanInfo;
            }
        }

        /// <summary>
        /// Tag 4 is required, so a 0 count is still written. The field is a 32-bit int, so a sum
        /// above int.MaxValue cannot be represented here.
        /// </summary>
        [ProtoMember(4, IsRequired=true, Name="nLeachCountSum", DataFormat=DataFormat.TwosComplement)]
        public int nLeachCountSum
        {
            get
            {
                return this._nLeachCountSum;
            }
            set
            {
                this._nLeachCountSum = value;
            }
        }

        /// <summary>
        /// protobuf-net uses this lazily created extension object to keep fields with tags the
        /// contract does not declare. When a message is decoded and re-encoded, those unknown
        /// fields are not lost.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
