/*
 * Declares protobuf-net message contracts for guild war exchanges. The result message carries a
 * success flag, a winning guild name and a list of item entries. The init message carries two
 * integer times, an owner flag and a list of position entries. A ready message carries a time and
 * an owner flag, and a help message carries one integer. Scalars are marked required, so
 * protobuf-net writes them even at zero or false. Lists are readonly and filled in place, and
 * unknown fields go to a per-object extension store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GuildWar
{
    /// <summary>
    /// 所有公会战的战斗结果包
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_S2C_GuildWar_Send_Result")]
    public class Msg_S2C_GuildWar_Send_Result : IExtensible
    {
        private bool _bSuccess;

        /// <summary>
        /// A bool in Default format is a varint of 0 or 1. Because the field is required, false is
        /// still written as tag 8 followed by 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"bSuccess", DataFormat = DataFormat.Default)]
        public bool bSuccess
        {
            get { return _bSuccess; }
            set { _bSuccess = value; }
        }

        private string _strWinGuildName;

        [ProtoMember(2, IsRequired = true, Name = @"strWinGuildName", DataFormat = DataFormat.Default)]
        public string strWinGuildName
        {
            // The getter returns the stored value as is, so an unset name reads as null rather
            // than an empty string.
            get { return _strWinGuildName; }
            set { _strWinGuildName = value; }
        }

        private readonly List<sGuildWarItemInfo> _itemList = new List<sGuildWarItemInfo>();

        /// <summary>
        /// Each entry is written under tag 3 as its own length-prefixed sub-message. An empty list
        /// writes nothing for this field.
        /// </summary>
        [ProtoMember(3, Name = @"itemList", DataFormat = DataFormat.Default)]
        public List<sGuildWarItemInfo> itemList
        {
            get { return _itemList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 游戏准备界面数据
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_S2C_GuildWar_Send_Init")]
    public class Msg_S2C_GuildWar_Send_Init : IExtensible
    {
        private int _nRemainTime;

        /// <summary>
        /// This is a required varint without ZigZag encoding, so a negative remaining time takes
        /// ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nRemainTime", DataFormat = DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get { return _nRemainTime; }
            set { _nRemainTime = value; }
        }

        private int _nCostTime;

        [ProtoMember(2, IsRequired = true, Name = @"nCostTime", DataFormat = DataFormat.TwosComplement)]
        public int nCostTime
        {
            get { return _nCostTime; }
            set { _nCostTime = value; }
        }

        private bool _bHaveOwner;

        /// <summary>
        /// bHaveOwner uses tag 3 here but tag 2 in Msg_S2C_GuildWar_Send_Ready_Info, so bytes from
        /// one message do not decode correctly as the other.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"bHaveOwner", DataFormat = DataFormat.Default)]
        public bool bHaveOwner
        {
            get { return _bHaveOwner; }
            set { _bHaveOwner = value; }
        }

        private readonly List<sGuildWarColumnPosInfo> _posList = new List<sGuildWarColumnPosInfo>();

        /// <summary>
        /// Because the property is getter-only, protobuf-net fills the existing list. Reusing an
        /// instance for a second decode appends the new positions after the old ones.
        /// </summary>
        [ProtoMember(4, Name = @"posList", DataFormat = DataFormat.Default)]
        public List<sGuildWarColumnPosInfo> posList
        {
            get { return _posList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 准备列表
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_S2C_GuildWar_Send_Ready_Info")]
    public class Msg_S2C_GuildWar_Send_Ready_Info : IExtensible
    {
        private int _nRemainTime;

        [ProtoMember(1, IsRequired = true, Name = @"nRemainTime", DataFormat = DataFormat.TwosComplement)]
        public int nRemainTime
        {
            get { return _nRemainTime; }
            set { _nRemainTime = value; }
        }

        private bool _bHaveOwner;

        [ProtoMember(2, IsRequired = true, Name = @"bHaveOwner", DataFormat = DataFormat.Default)]
        public bool bHaveOwner
        {
            get { return _bHaveOwner; }
            set { _bHaveOwner = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 切换帮助信息
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_S2C_GuildWar_send_help_info")]
    public class Msg_S2C_GuildWar_send_help_info : IExtensible
    {
        private int _nHelpInfo;

        /// <summary>
        /// This is the message's only field. It is required, so a value of 0 is still sent as tag 8
        /// followed by a zero byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nHelpInfo", DataFormat = DataFormat.TwosComplement)]
        public int nHelpInfo
        {
            get { return _nHelpInfo; }
            set { _nHelpInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Every class in this file has this same accessor. It gives protobuf-net a place to
            // keep fields it does not recognise, so those fields are written back unchanged when
            // the object is serialized again.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
