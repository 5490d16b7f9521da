/*
 * Declares the protobuf-net message contracts for the red packet feature: client-to-server (C2S)
 * requests and server-to-client (S2C) replies for history, thanks, add results, notifications and
 * the send panel. Each class only stores values, and the ProtoMember attributes bind each property
 * to a wire field number, so the serializer reads and writes through these properties. Each class
 * also keeps an extension object so that fields this contract does not declare survive a decode
 * and re-encode. Msg_S2C_RedPacket_Have is the one class that tracks whether its field was
 * actually sent.
 */
using ProtoBuf;
using RedPacket;
using System;
using System.Collections.Generic;

namespace RedPacket
{
    /// <summary>
    /// C2S 请求历史记录
    /// </summary>
    [ProtoContract(Name = "Msg_C2S_RedPacket_Notify_History")]
    [Serializable]
    public class Msg_C2S_RedPacket_Notify_History : IExtensible
    {
        private int _nPacketID;

        /// <summary>
        /// Holds wire fields with numbers this contract does not declare. It stays null until
        /// Extensible.GetExtensionObject creates it on a request with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired makes the serializer write this field even when it is 0. TwosComplement
        /// encodes it as a plain varint, so a negative id takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nPacketID", DataFormat = DataFormat.TwosComplement)]
        public int nPacketID
        {
            get
            {
                return this._nPacketID;
            }
            set
            {
                this._nPacketID = value;
            }
        }

        /// <summary>
        /// This is an explicit interface implementation, so it is only reachable through
        /// IExtensible. The field is passed by ref so the helper can store a newly created
        /// extension back into this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// S2C 回复历史记录
    /// </summary>
    [ProtoContract(Name = "Msg_S2C_RedPacket_Answer_History")]
    [Serializable]
    public class Msg_S2C_RedPacket_Answer_History : IExtensible
    {
        private string _strSenderName;

        private string _strContent;

        private int _nSelfMoney;

        /// <summary>
        /// The list is readonly and exposed without a setter, so protobuf-net decodes by adding
        /// items into this same instance. Callers must fill it with Add instead of replacing it.
        /// </summary>
        private readonly List<sRedPacketSubInfo> _subList = new List<sRedPacketSubInfo>();

        private int _nTotalNum;

        private int _nTotalMoney;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = "strSenderName", DataFormat = DataFormat.Default)]
        public string strSenderName
        {
            get
            {
                return this._strSenderName;
            }
            set
            {
                this._strSenderName = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "strContent", DataFormat = DataFormat.Default)]
        public string strContent
        {
            get
            {
                return this._strContent;
            }
            set
            {
                this._strContent = value;
            }
        }

        [ProtoMember(3, IsRequired = true, Name = "nSelfMoney", DataFormat = DataFormat.TwosComplement)]
        public int nSelfMoney
        {
            get
            {
                return this._nSelfMoney;
            }
            set
            {
                this._nSelfMoney = value;
            }
        }

        /// <summary>
        /// This field has no IsRequired, so an empty list puts nothing on the wire and decodes back
        /// to an empty list, not null.
        /// </summary>
        [ProtoMember(4, Name = "subList", DataFormat = DataFormat.Default)]
        public List<sRedPacketSubInfo> subList
        {
            get
            {
                return this._subList;
            }
        }

        [ProtoMember(5, IsRequired = true, Name = "nTotalNum", DataFormat = DataFormat.TwosComplement)]
        public int nTotalNum
        {
            get
            {
                return this._nTotalNum;
            }
            set
            {
                this._nTotalNum = value;
            }
        }

        [ProtoMember(6, IsRequired = true, Name = "nTotalMoney", DataFormat = DataFormat.TwosComplement)]
        public int nTotalMoney
        {
            get
            {
                return this._nTotalMoney;
            }
            set
            {
                this._nTotalMoney = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = "Msg_S2C_RedPacket_Add_Result")]
    [Serializable]
    public class Msg_S2C_RedPacket_Add_Result : IExtensible
    {
        private bool _bSuccess;

        private IExtension extensionObject;

        /// <summary>
        /// Because the field is required, a false result is still written explicitly, not left out
        /// as a default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "bSuccess", DataFormat = DataFormat.Default)]
        public bool bSuccess
        {
            get
            {
                return this._bSuccess;
            }
            set
            {
                this._bSuccess = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// S2C 有红包
    /// </summary>
    [ProtoContract(Name = "Msg_S2C_RedPacket_Have")]
    [Serializable]
    public class Msg_S2C_RedPacket_Have : IExtensible
    {
        /// <summary>
        /// The nullable backing field tells "not sent" apart from a sent value of 0.
        /// </summary>
        private int? _nNum;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = "nNum", DataFormat = DataFormat.TwosComplement)]
        public int nNum
        {
            get
            {
                // Reading an absent value returns 0, so check nNumSpecified when 0 and absent must
                // be told apart.
                return this._nNum.GetValueOrDefault();
            }
            set
            {
                // Any assignment marks the field as present, even an assignment of 0.
                this._nNum = new int?(value);
            }
        }

        /// <summary>
        /// protobuf-net recognizes the "Specified" suffix paired with nNum. XmlIgnore and
        /// Browsable(false) keep this flag out of XML serialization and property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nNumSpecified
        {
            get
            {
                return this._nNum != null;
            }
            set
            {
                // The flag is true only when the request changes state. If _nNum is 5, setting
                // false gives false == false, so the value is cleared to null. Setting true gives
                // true == false, so 5 is kept. If _nNum is null, setting true stores 0.
                bool flag = value == (this._nNum == null);
                if (flag)
                {
                    this._nNum = (value ? new int?(this.nNum) : default(int?));
                }
            }
        }

        /// <summary>
        /// protobuf-net calls this by naming convention and skips field 1 while no value has been
        /// set.
        /// </summary>
        private bool ShouldSerializenNum()
        {
            return this.nNumSpecified;
        }

        /// <summary>
        /// protobuf-net calls this by naming convention to return the field to the absent state,
        /// not to 0.
        /// </summary>
        private void ResetnNum()
        {
            this.nNumSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 领取感谢
    /// </summary>
    [ProtoContract(Name = "Msg_C2S_RedPacket_Notify_Thank")]
    [Serializable]
    public class Msg_C2S_RedPacket_Notify_Thank : IExtensible
    {
        private string _sSendRoleId;

        private int _nPacketID;

        private string _sWordsOfThanks;

        private IExtension extensionObject;

        /// <summary>
        /// The role id travels as a string, not an int like the packet id. Both are required, so
        /// each must be set before sending.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "sSendRoleId", DataFormat = DataFormat.Default)]
        public string sSendRoleId
        {
            get
            {
                return this._sSendRoleId;
            }
            set
            {
                this._sSendRoleId = value;
            }
        }

        [ProtoMember(2, IsRequired = true, Name = "nPacketID", DataFormat = DataFormat.TwosComplement)]
        public int nPacketID
        {
            get
            {
                return this._nPacketID;
            }
            set
            {
                this._nPacketID = value;
            }
        }

        [ProtoMember(3, IsRequired = true, Name = "sWordsOfThanks", DataFormat = DataFormat.Default)]
        public string sWordsOfThanks
        {
            get
            {
                return this._sWordsOfThanks;
            }
            set
            {
                this._sWordsOfThanks = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 感谢结果
    /// </summary>
    [ProtoContract(Name = "Msg_S2C_RedPacket_Notify_ThankResult")]
    [Serializable]
    public class Msg_S2C_RedPacket_Notify_ThankResult : IExtensible
    {
        private int _nResult;

        private IExtension extensionObject;

        /// <summary>
        /// The result is an int code, not a bool. Because it is required, a 0 is always written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nResult", DataFormat = DataFormat.TwosComplement)]
        public int nResult
        {
            get
            {
                return this._nResult;
            }
            set
            {
                this._nResult = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = "Msg_S2C_RedPacket_SendPanel")]
    [Serializable]
    public class Msg_S2C_RedPacket_SendPanel : IExtensible
    {
        /// <summary>
        /// As with subList, protobuf-net fills this existing list in place, and an empty list
        /// writes no field 1.
        /// </summary>
        private readonly List<SendRedPacketPanelNode> _data = new List<SendRedPacketPanelNode>();

        private IExtension extensionObject;

        [ProtoMember(1, Name = "data", DataFormat = DataFormat.Default)]
        public List<SendRedPacketPanelNode> data
        {
            get
            {
                return this._data;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
