/*
 * Response message with a total value, an attribute list, a list of housePetNode entries and two
 * ids, serialized with protobuf-net. Both lists are made in the constructor and have no setters,
 * so callers and the deserializer fill them in place. Tags the contract does not know are kept in
 * the extension object for re-serialization.
 */
namespace HousePet
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="ResHousePetData")]
    public class ResHousePetData : IExtensible
    {
        private int _nUiId;
        private long _nAllCe;
        /// <summary>
        /// HousePet.sAttribute is a separate type from HiddenWeapon.sAttribute despite the same
        /// contract, so entries cannot be moved between the two messages.
        /// </summary>
        private readonly List<sAttribute> _attr;
        private readonly List<housePetNode> _list;
        private int _nBattlePetId;
        private IExtension extensionObject;

        public ResHousePetData()
        {
            this._attr = new List<sAttribute>();
            this._list = new List<housePetNode>();
        }

        [ProtoMember(2, IsRequired=true, Name="nAllCe", DataFormat=DataFormat.TwosComplement)]
        public long nAllCe
        {
            get
            {
                return this._nAllCe;
            }
            set
            {
                this._nAllCe = value;
            }
        }

        /// <summary>
        /// Required int, so the field is present on the wire even when it is 0.
        /// </summary>
        [ProtoMember(5, IsRequired=true, Name="nBattlePetId", DataFormat=DataFormat.TwosComplement)]
        public int nBattlePetId
        {
            get
            {
                return this._nBattlePetId;
            }
            set
            {
                this._nBattlePetId = value;
            }
        }

        [ProtoMember(1, IsRequired=true, Name="nUiId", DataFormat=DataFormat.TwosComplement)]
        public int nUiId
        {
            get
            {
                return this._nUiId;
            }
            set
            {
                this._nUiId = value;
            }
        }

        [ProtoMember(3, Name="attr", DataFormat=DataFormat.Default)]
        public List<sAttribute> attr
        {
            get
            {
                return this._attr;
            }
        }

        [ProtoMember(4, Name="list", DataFormat=DataFormat.Default)]
        public List<housePetNode> list
        {
            get
            {
                return this._list;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
