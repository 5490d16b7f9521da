/*
 * Has the same shape as c_s_guildAssist_invite, one required itemNo at tag 1. Bytes written by
 * either type deserialize as the other, though they are distinct C# types.
 */
namespace GameActivity2
{
    using ProtoBuf;
    using System;

    [ProtoContract(Name="s_c_guildAssist_invite")]
    [Serializable]
    public class s_c_guildAssist_invite : IExtensible
    {
        private int _itemNo;
        private IExtension extensionObject;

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

        /// <summary>
        /// The extension object is created only when protobuf-net passes createIfMissing as true,
        /// so messages without unknown fields allocate none.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
