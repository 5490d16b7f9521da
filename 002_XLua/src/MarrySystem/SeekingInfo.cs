/*
 * Defines SeekingInfo, the per-entry record inside S_C_MarriageSeekingPanel.listInfo. It holds a
 * numeric role id, a friend flag, a server id, a notice string, a pay flag, a posting time and two
 * nested messages: an sOnlineState and a CommonSpace.PlayerFacadeInfo. All eight fields are
 * required, so each is written even when it holds its default value.
 */
using System;
using ProtoBuf;
using XLua;

namespace MarrySystem
{
    [XLua.Hotfix]
    [Serializable][ProtoContract(Name = "SeekingInfo")]
    public class SeekingInfo : IExtensible
    {
        public SeekingInfo() { }

        /// <summary>
        /// A ulong varint. It differs from the string role id in S_C_MarriagePanel.
        /// </summary>
        private ulong _ullRoleId;

        [ProtoMember(1, IsRequired = true, Name = "ullRoleId", DataFormat = DataFormat.TwosComplement)]
        public ulong ullRoleId
        {
            get
            {
                return _ullRoleId;
            }

            set
            {
                _ullRoleId = value;
            }
        }

        /// <summary>
        /// Although stored as int rather than bool, it is still one varint byte for 0 or 1.
        /// </summary>
        private int _nIsFriend;

        [ProtoMember(2, IsRequired = true, Name = "nIsFriend", DataFormat = DataFormat.TwosComplement)]
        public int nIsFriend
        {
            get
            {
                return _nIsFriend;
            }

            set
            {
                _nIsFriend = value;
            }
        }

        private int _nServerId;

        [ProtoMember(3, IsRequired = true, Name = "nServerId", DataFormat = DataFormat.TwosComplement)]
        public int nServerId
        {
            get
            {
                return _nServerId;
            }

            set
            {
                _nServerId = value;
            }
        }

        private string _strNotice;

        [ProtoMember(4, IsRequired = true, Name = "strNotice", DataFormat = DataFormat.Default)]
        public string strNotice
        {
            get
            {
                return _strNotice;
            }

            set
            {
                _strNotice = value;
            }
        }

        private int _nPayFlag;

        [ProtoMember(5, IsRequired = true, Name = "nPayFlag", DataFormat = DataFormat.TwosComplement)]
        public int nPayFlag
        {
            get
            {
                return _nPayFlag;
            }

            set
            {
                _nPayFlag = value;
            }
        }

        /// <summary>
        /// A ulong varint, like the role id. Values are not range-checked, so any unit conversion
        /// is left to the reader.
        /// </summary>
        private ulong _nPostTime;

        [ProtoMember(6, IsRequired = true, Name = "nPostTime", DataFormat = DataFormat.TwosComplement)]
        public ulong nPostTime
        {
            get
            {
                return _nPostTime;
            }

            set
            {
                _nPostTime = value;
            }
        }

        /// <summary>
        /// The property shares its name with its type. Inside this class, C# resolves each use by
        /// context, so the field and property declarations still compile against the sOnlineState
        /// type.
        /// </summary>
        private sOnlineState _sOnlineState;

        /// <summary>
        /// The default data format on a class type makes this a nested sub-message under tag 7.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name = "sOnlineState", DataFormat = DataFormat.Default)]
        public sOnlineState sOnlineState
        {
            get
            {
                return _sOnlineState;
            }

            set
            {
                _sOnlineState = value;
            }
        }

        /// <summary>
        /// The type comes from the CommonSpace namespace, so SeekingInfo depends on that contract
        /// staying compatible.
        /// </summary>
        private CommonSpace.PlayerFacadeInfo _PlayerInfo;

        [ProtoMember(8, IsRequired = true, Name = "PlayerInfo", DataFormat = DataFormat.Default)]
        public CommonSpace.PlayerFacadeInfo PlayerInfo
        {
            get
            {
                return _PlayerInfo;
            }

            set
            {
                _PlayerInfo = value;
            }
        }

        #region Net_Utils
        /// <summary>
        /// Unknown tags beyond 1 to 8 land here and are written back unchanged when the entry is
        /// serialized again.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
