/*
 * Carries a single required itemNo under tag 1. This matches s_c_guildAssist_invite and the itemNo
 * of GuildAssistShopItem.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="c_s_guildAssist_invite")]
    [Serializable]
    public class c_s_guildAssist_invite : IExtensible
    {
        private int _itemNo;
        private IExtension extensionObject;

        /// <summary>
        /// A zero itemNo is still written, because the field is required.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="itemNo", DataFormat=DataFormat.TwosComplement)]
        public int itemNo
        {
            get
            {
                return this._itemNo;
            }
            set
            {
                this._itemNo = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
