/*
 * Pairs a list of ItemData entries with a required string in a protobuf message. Deserialized
 * items are added to the list, which the class creates once and never replaces.
 */
namespace RaisePigs
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;

    [ProtoContract(Name="S_C_KillPigAwards")]
    [Serializable]
    public class S_C_KillPigAwards : IExtensible
    {
        /// <summary>
        /// Readonly and exposed without a setter, so the serializer fills this instance and the
        /// getter never returns null.
        /// </summary>
        private readonly List<ItemData> _itemList = new List<ItemData>();
        private string _sDesc;
        private IExtension extensionObject;

        [ProtoMember(1, Name="itemList", DataFormat=DataFormat.Default)]
        public List<ItemData> itemList
        {
            get
            {
                return this._itemList;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="sDesc", DataFormat=DataFormat.Default)]
        public string sDesc
        {
            get
            {
                return this._sDesc;
            }
            set
            {
                this._sDesc = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
