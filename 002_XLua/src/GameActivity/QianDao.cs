/*
 * Defines protobuf-net message contracts for activity notifications. NotifyActivitybt wraps one
 * repeated list of NotifybtInfo entries. NotifyPanelInfo bundles an optional activity record, a
 * repeated list of reward entries and an optional goods record under tags 1 to 3. Each class keeps
 * an extension object so that fields with tags it does not declare can be held by the serializer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameActivity
{

    [global::ProtoBuf.ProtoContract(Name = @"NotifyActivitybt")]
    [global::System.Serializable]
    public class NotifyActivitybt : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The list is created with the object and is readonly behind a getter-only property, so it
        /// is never null. The deserializer fills it by adding items, and callers change it with Add
        /// or Clear rather than by replacing it. An empty list writes no tag 1 entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NotifybtInfo> _btList = new global::System.Collections.Generic.List<NotifybtInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"btList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotifybtInfo> btList => _btList;

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net stores here any incoming fields whose tags match no ProtoMember, creating
        /// the store only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"NotifyPanelInfo")]
    [global::System.Serializable]
    public class NotifyPanelInfo : global::ProtoBuf.IExtensible
    {
        private NotifyActivityInfo _nInfo;
        /// <summary>
        /// Optional with a null default: a null nInfo writes nothing for tag 1, and a message
        /// without tag 1 leaves it null, so readers must check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotifyActivityInfo nInfo
        {
            get { return _nInfo; }
            set { _nInfo = value; }
        }
        /// <summary>
        /// Same readonly, never-null pattern as btList; each reward entry becomes its own tag 2
        /// record.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NotifyRewardInfo> _rewardInfo = new global::System.Collections.Generic.List<NotifyRewardInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"rewardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotifyRewardInfo> rewardInfo => _rewardInfo;

        private NotifyGoodInfo _goodInfo;
        /// <summary>
        /// Like nInfo, goodInfo stays null when tag 3 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"goodInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NotifyGoodInfo goodInfo
        {
            get { return _goodInfo; }
            set { _goodInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
