using System;
using System.Collections.Generic;
using global::ProtoBuf;
using XLua;
using UnityEngine;

namespace alchemy
{
    /// <summary>
    /// Message pairing a required id and a required grade with a repeated list of ScheduleStruct
    /// entries. The two integers are always written. The list is read-only, so it is filled in
    /// place on deserialize and written as one field-2 entry per element.
    /// </summary>
    [Serializable, ProtoContract(Name="S_C_UpdateAlchemyInfo")]
    public class S_C_UpdateAlchemyInfo : IExtensible
    {
        private int _nId;
        /// <summary>
        /// This list is never null. An empty list produces no field-2 bytes, which reads back as an
        /// empty list.
        /// </summary>
        private readonly List<ScheduleStruct> _YaoHunInfo = new List<ScheduleStruct>();
        private int _nGrade;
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

        [ProtoMember(2, Name="YaoHunInfo", DataFormat=DataFormat.Default)]
        public List<ScheduleStruct> YaoHunInfo
        {
            get
            {
                return this._YaoHunInfo;
            }
        }

        /// <summary>
        /// Tag 3 follows the list's tag 2. The field order on the wire comes from the tag numbers,
        /// not from the order in which properties are declared.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="nGrade", DataFormat=DataFormat.TwosComplement)]
        public int nGrade
        {
            get
            {
                return this._nGrade;
            }
            set
            {
                this._nGrade = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
