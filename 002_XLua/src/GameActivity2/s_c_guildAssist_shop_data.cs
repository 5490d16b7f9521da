/*
 * Sends a list of GuildAssistShopItem entries under tag 2 together with a required remainTime int
 * under tag 1. Unknown fields are kept in the extension slot.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="s_c_guildAssist_shop_data")]
    [Serializable]
    public class s_c_guildAssist_shop_data : IExtensible
    {
        private int _remainTime;
        /// <summary>
        /// Readonly and without a setter. Each item is written as its own nested length-delimited
        /// message, and merging into an existing instance appends items.
        /// </summary>
        private readonly List<GuildAssistShopItem> _itemList = new List<GuildAssistShopItem>();
        private IExtension extensionObject;

        [ProtoMember(2, Name="itemList", DataFormat=DataFormat.Default)]
        public List<GuildAssistShopItem> itemList
        {
            get
            {
                return this._itemList;
            }
        }

        /// <summary>
        /// Because it is required, a remainTime of zero is still sent. TwosComplement means a
        /// negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="remainTime", DataFormat=DataFormat.TwosComplement)]
        public int remainTime
        {
            get
            {
                return this._remainTime;
            }
            set
            {
                this._remainTime = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
