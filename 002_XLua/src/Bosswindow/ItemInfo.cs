/*
 * Protobuf message pairing an item ID with a count; both members are required, so they are always
 * written, even when 0. Unknown fields read from the wire are kept in the extension object so they
 * survive a read and rewrite.
 */
using ProtoBuf;
using System;

namespace Bosswindow
{
    [ProtoContract(Name = @"ItemInfo")]
    [Serializable]
    public class ItemInfo : IExtensible
    {
        private int _nItemID;

        private int _nItemNum;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"nItemID", DataFormat = DataFormat.TwosComplement)]
        public int nItemID
        {
            get { return this._nItemID; }
            set { this._nItemID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"nItemNum", DataFormat = DataFormat.TwosComplement)]
        public int nItemNum
        {
            get { return this._nItemNum; }
            set { this._nItemNum = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        public ItemInfo()
        {
        }
    }
}
