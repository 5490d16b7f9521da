/*
 * Declares protobuf-net message contracts for guild skills. GuildSkillNode carries a skill id and
 * two levels. A panel message holds an integer level plus a list of nodes, an update message holds
 * a list of nodes, and two further messages each carry only a skill id. GuildSkillNode is embedded
 * as a length-prefixed sub-message in both list-carrying messages, so a change to the node alters
 * both. Every scalar field is required, which makes protobuf-net write it even when zero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GuildSkill
{
    /// 
    /// 公会技能信息
    /// 
    [Serializable, ProtoContract(Name = @"GuildSkillNode")]
    public class GuildSkillNode : IExtensible
    {
        private int _nSkillId;

        /// <summary>
        /// IsRequired forces the field onto the wire even at its default, so an id of 0 still costs
        /// two bytes: tag 8, then 0. TwosComplement is a plain varint, so a negative id takes ten
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nSkillId", DataFormat = DataFormat.TwosComplement)]
        public int nSkillId
        {
            get { return _nSkillId; }
            set { _nSkillId = value; }
        }

        private int _nMySkillLv;

        [ProtoMember(2, IsRequired = true, Name = @"nMySkillLv", DataFormat = DataFormat.TwosComplement)]
        public int nMySkillLv
        {
            get { return _nMySkillLv; }
            set { _nMySkillLv = value; }
        }

        private int _nSkillStudyLv;

        [ProtoMember(3, IsRequired = true, Name = @"nSkillStudyLv", DataFormat = DataFormat.TwosComplement)]
        public int nSkillStudyLv
        {
            get { return _nSkillStudyLv; }
            set { _nSkillStudyLv = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Extensible.GetExtensionObject creates the store only when createIfMissing is true.
            // An object that holds no unknown fields gets null back on a plain read.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// 
    /// 公会技能面板
    /// 
    [Serializable, ProtoContract(Name = @"S_C_GuildSkillPanel")]
    public class S_C_GuildSkillPanel : IExtensible
    {
        private int _nInteriorLevel;

        [ProtoMember(1, IsRequired = true, Name = @"nInteriorLevel", DataFormat = DataFormat.TwosComplement)]
        public int nInteriorLevel
        {
            get { return _nInteriorLevel; }
            set { _nInteriorLevel = value; }
        }

        /// <summary>
        /// Each element is written under tag 2 as its own length-prefixed GuildSkillNode. Because
        /// the list is readonly, deserializing into an existing instance adds to what is already
        /// there rather than replacing it.
        /// </summary>
        private readonly List<GuildSkillNode> _skillList = new List<GuildSkillNode>();

        [ProtoMember(2, Name = @"skillList", DataFormat = DataFormat.Default)]
        public List<GuildSkillNode> skillList
        {
            get { return _skillList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// 
    /// 战盟学习新技能
    /// 
    [Serializable, ProtoContract(Name = @"C_S_GuildStudyGuildSkill")]
    public class C_S_GuildStudyGuildSkill : IExtensible
    {
        /// <summary>
        /// The wire layout matches C_S_PlayerLearnGuildSkill, a single required int under tag 1.
        /// Only the contract name differs, so the bytes alone cannot tell the two messages apart.
        /// </summary>
        private int _nSkillId;

        [ProtoMember(1, IsRequired = true, Name = @"nSkillId", DataFormat = DataFormat.TwosComplement)]
        public int nSkillId
        {
            get { return _nSkillId; }
            set { _nSkillId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// 
    /// 玩家学习新技能
    /// 
    [Serializable, ProtoContract(Name = @"C_S_PlayerLearnGuildSkill")]
    public class C_S_PlayerLearnGuildSkill : IExtensible
    {
        private int _nSkillId;

        [ProtoMember(1, IsRequired = true, Name = @"nSkillId", DataFormat = DataFormat.TwosComplement)]
        public int nSkillId
        {
            get { return _nSkillId; }
            set { _nSkillId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// 
    /// 更新公会技能
    /// 
    [Serializable, ProtoContract(Name = @"S_C_UpdateGuildSkill")]
    public class S_C_UpdateGuildSkill : IExtensible
    {
        /// <summary>
        /// The node list is field 1 here but field 2 in S_C_GuildSkillPanel. The two messages
        /// therefore do not share a wire layout, even though both hold GuildSkillNode entries.
        /// </summary>
        private readonly List<GuildSkillNode> _skillList = new List<GuildSkillNode>();

        [ProtoMember(1, Name = @"skillList", DataFormat = DataFormat.Default)]
        public List<GuildSkillNode> skillList
        {
            get { return _skillList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
