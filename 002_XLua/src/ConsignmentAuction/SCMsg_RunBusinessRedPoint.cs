/*
 * Defines a protobuf-net message with a repeated integer list iType at tag 1 and a required
 * integer iListLen at tag 2.
 */
namespace ConsignmentAuction
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="SCMsg_RunBusinessRedPoint"), Serializable]
    public class SCMsg_RunBusinessRedPoint : IExtensible
    {
        private readonly List<int> _iType;
        private int _iListLen;
        private IExtension extensionObject;

        public SCMsg_RunBusinessRedPoint()
        {
            this._iType = new List<int>();
        }

        /// <summary>
        /// Not marked as packed, so each integer is written with its own tag and varint.
        /// </summary>
        [ProtoMember(1, Name="iType", DataFormat=DataFormat.TwosComplement)]
        public List<int> iType
        {
            get
            {
                return this._iType;
            }
        }

        /// <summary>
        /// Set independently of iType; the class neither derives it from iType.Count nor checks it
        /// against the list.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="iListLen", DataFormat=DataFormat.TwosComplement)]
        public int iListLen
        {
            get
            {
                return this._iListLen;
            }
            set
            {
                this._iListLen = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
