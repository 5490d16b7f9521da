/*
 * Declares a protobuf-net message contract that carries two card_info values at wire tags 1 and 2,
 * plus a store for fields the contract does not declare.
 */
using System;
namespace MonthCard
{    
    [global::ProtoBuf.ProtoContract(Name=@"S_C_OpenPanel")]
    [Serializable]
    public class S_C_OpenPanel : global::ProtoBuf.IExtensible
    {
        private card_info _monthCard;
        /// <summary>
        /// Tags 1 and 2 fix the wire identity of the two cards. Renaming the properties keeps old
        /// data readable, but renumbering the tags does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monthCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public card_info monthCard
        {
            get { return _monthCard; }
            set { _monthCard = value; }
        }
        private card_info _weekCard;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"weekCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public card_info weekCard
        {
            get { return _weekCard; }
            set { _weekCard = value; }
        }
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. It then holds
        /// unknown fields read from the wire, so they are written back out again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
