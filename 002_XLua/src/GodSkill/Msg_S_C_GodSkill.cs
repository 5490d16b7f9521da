/*
 * Declares protobuf-net contracts for god-skill messages. Several of them carry only an
 * nGodSkillID. Others carry full or single skill info, an advance-notice list, or two task-bar
 * integers. SingleAppearanceInfo and sGodSkillAdvanceNotice entries are nested as embedded
 * messages under their own field numbers. Repeated fields are exposed as get-only lists that the
 * deserializer fills in place. appearType is the only optional field: a nullable backing field,
 * together with the Specified, ShouldSerialize and Reset members, lets an absent value be told
 * apart from an explicit zero.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
namespace GodSkill
{
    [Serializable, ProtoContract(Name=@"Msg_S2C_God_Notify_SendGodSkillAllInfo")]
    public class Msg_S2C_God_Notify_SendGodSkillAllInfo : IExtensible
    {
        /// <summary>
        /// The list is readonly and created up front, so it is never null. protobuf-net appends
        /// each repeated element to it on read, and an empty list writes nothing for field 1.
        /// </summary>
        private readonly List<GodSkill.sGodSkillInfo> _godSkillInfo = new List<GodSkill.sGodSkillInfo>();
        [ProtoMember(1, Name=@"godSkillInfo", DataFormat = DataFormat.Default)]
        public List<GodSkill.sGodSkillInfo> godSkillInfo
        {
            get { return _godSkillInfo; }
        }

        private int _godSkillTargetAttrId;
        /// <summary>
        /// Because it is required, it is written even when zero. The same field number and encoding
        /// are used in Msg_S2C_God_Notify_UpGodSkillSingleInfo.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"godSkillTargetAttrId", DataFormat = DataFormat.TwosComplement)]
        public int godSkillTargetAttrId
        {
            get { return _godSkillTargetAttrId; }
            set { _godSkillTargetAttrId = value; }
        }
        /// <summary>
        /// This is the same get-only pattern as godSkillInfo. Each element is written as a
        /// length-prefixed SingleAppearanceInfo under field 3.
        /// </summary>
        private readonly List<GodSkill.SingleAppearanceInfo> _appearanceList = new List<GodSkill.SingleAppearanceInfo>();
        [ProtoMember(3, Name=@"appearanceList", DataFormat = DataFormat.Default)]
        public List<GodSkill.SingleAppearanceInfo> appearanceList
        {
            get { return _appearanceList; }
        }

        /// <summary>
        /// Null means field 4 was absent from the input or was never set. This is what allows an
        /// explicit 0 to be sent and detected.
        /// </summary>
        private int? _appearType = null;
        [ProtoMember(4, IsRequired = false, Name=@"appearType", DataFormat = DataFormat.TwosComplement)]
        public int appearType
        {
            // An absent value reads as 0, so check appearTypeSpecified before treating 0 as real
            // data.
            get { return _appearType ?? default(int); }
            // Assigning any value, including 0, makes the field specified, so it will be written.
            set { _appearType = value; }
        }
        /// <summary>
        /// Hidden from property grids and excluded from XmlSerializer, so only appearType itself
        /// shows up as data.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool appearTypeSpecified
        {
            get { return _appearType != null; }
            // The assignment runs only when the requested state differs from the current one. For
            // example, when null and set to true, the value becomes appearType, which is 0 at that
            // point. When holding 5 and set to true, nothing changes. Setting false clears the
            // value to null.
            set { if (value == (_appearType== null)) _appearType = value ? this.appearType : (int?)null; }
        }
        /// <summary>
        /// protobuf-net consults this by naming convention to decide whether field 4 is written.
        /// </summary>
        private bool ShouldSerializeappearType() { return appearTypeSpecified; }
        /// <summary>
        /// Clears the value back to absent, not to zero.
        /// </summary>
        private void ResetappearType() { appearTypeSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"Msg_S2C_God_Notify_UpGodSkillSingleInfo")]
    public class Msg_S2C_God_Notify_UpGodSkillSingleInfo : IExtensible
    {
        private GodSkill.sGodSkillInfo _godSkillInfo;
        /// <summary>
        /// Unlike the lists in the full-info message, this single item is a settable reference. It
        /// starts null until it is assigned or filled by deserialization.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"godSkillInfo", DataFormat = DataFormat.Default)]
        public GodSkill.sGodSkillInfo godSkillInfo
        {
            get { return _godSkillInfo; }
            set { _godSkillInfo = value; }
        }
        private int _godSkillTargetAttrId;
        [ProtoMember(2, IsRequired = true, Name=@"godSkillTargetAttrId", DataFormat = DataFormat.TwosComplement)]
        public int godSkillTargetAttrId
        {
            get { return _godSkillTargetAttrId; }
            set { _godSkillTargetAttrId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Msg_C2S_God_Notify_practice, ChallengeDemon, LearnPassivekill and Break all have the same
    /// layout: a required nGodSkillID in field 1. Only the contract name distinguishes them, so a
    /// handler has to dispatch on the message type.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Msg_C2S_God_Notify_practice")]
    public class Msg_C2S_God_Notify_practice : IExtensible
    {
        private int _nGodSkillID;
        [ProtoMember(1, IsRequired = true, Name=@"nGodSkillID", DataFormat = DataFormat.TwosComplement)]
        public int nGodSkillID
        {
            get { return _nGodSkillID; }
            set { _nGodSkillID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"Msg_C2S_God_Notify_ChallengeDemon")]
    public class Msg_C2S_God_Notify_ChallengeDemon : IExtensible
    {
        private int _nGodSkillID;
        [ProtoMember(1, IsRequired = true, Name=@"nGodSkillID", DataFormat = DataFormat.TwosComplement)]
        public int nGodSkillID
        {
            get { return _nGodSkillID; }
            set { _nGodSkillID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"Msg_C2S_God_Notify_LearnPassivekill")]
    public class Msg_C2S_God_Notify_LearnPassivekill : IExtensible
    {
        private int _nGodSkillID;
        [ProtoMember(1, IsRequired = true, Name=@"nGodSkillID", DataFormat = DataFormat.TwosComplement)]
        public int nGodSkillID
        {
            get { return _nGodSkillID; }
            set { _nGodSkillID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"Msg_S2C_God_Notify_AdvanceNotice")]
    public class Msg_S2C_God_Notify_AdvanceNotice : IExtensible
    {
        /// <summary>
        /// This is the same never-null, filled-in-place list pattern. Each entry is an
        /// sGodSkillAdvanceNotice written under field 1.
        /// </summary>
        private readonly List<GodSkill.sGodSkillAdvanceNotice> _list = new List<GodSkill.sGodSkillAdvanceNotice>();
        [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
        public List<GodSkill.sGodSkillAdvanceNotice> list
        {
            get { return _list; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"Msg_C2S_God_Notify_Break")]
    public class Msg_C2S_God_Notify_Break : IExtensible
    {
        private int _nGodSkillID;
        [ProtoMember(1, IsRequired = true, Name=@"nGodSkillID", DataFormat = DataFormat.TwosComplement)]
        public int nGodSkillID
        {
            get { return _nGodSkillID; }
            set { _nGodSkillID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"Msg_S2C_SendTaskBarActiveNotice")]
    public class Msg_S2C_SendTaskBarActiveNotice : IExtensible
    {
        /// <summary>
        /// Both fields are plain required ints encoded as varints. The code places no range on
        /// them, so any int value can arrive and round-trips unchanged.
        /// </summary>
        private int _nNeedHide;
        [ProtoMember(1, IsRequired = true, Name=@"nNeedHide", DataFormat = DataFormat.TwosComplement)]
        public int nNeedHide
        {
            get { return _nNeedHide; }
            set { _nNeedHide = value; }
        }
        private int _nNeedBubble;
        [ProtoMember(2, IsRequired = true, Name=@"nNeedBubble", DataFormat = DataFormat.TwosComplement)]
        public int nNeedBubble
        {
            get { return _nNeedBubble; }
            set { _nNeedBubble = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
