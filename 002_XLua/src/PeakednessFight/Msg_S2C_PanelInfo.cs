/*
 * Declares three protobuf-net contracts: one with no fields, one with three required integers, and
 * one with a single required integer. They share no state. Each maps its integers to fixed tag
 * numbers and keeps unknown fields in its extension object.
 */
using System;
using ProtoBuf;

namespace PeakednessFight
{
    /// <summary>
    /// With no members, it serializes to zero bytes unless unknown fields were kept from an earlier
    /// read.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Msg_C2S_QuickInvite")]
    public class Msg_C2S_QuickInvite : IExtensible
    {
        public Msg_C2S_QuickInvite() {}
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"Msg_S2C_PanelInfo")]
    public class Msg_S2C_PanelInfo : IExtensible
    {
        public Msg_S2C_PanelInfo() {}
        
        private int _nFirstWinState;
        /// <summary>
        /// Tag 1 here and tag 1 in Msg_S2C_GetFirstWinAwardResult are independent, because each
        /// contract numbers its own fields.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"nFirstWinState", DataFormat = DataFormat.TwosComplement)]
        public int nFirstWinState
        {
            get { return _nFirstWinState; }
            set { _nFirstWinState = value; }
        }
        private int _nGetPrestige;
        /// <summary>
        /// Required integers are written even when 0, so this message always carries tags 1 to 3
        /// when serialized.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"nGetPrestige", DataFormat = DataFormat.TwosComplement)]
        public int nGetPrestige
        {
            get { return _nGetPrestige; }
            set { _nGetPrestige = value; }
        }
        private int _nWinTimes;
        [ProtoMember(3, IsRequired = true, Name = @"nWinTimes", DataFormat = DataFormat.TwosComplement)]
        public int nWinTimes
        {
            get { return _nWinTimes; }
            set { _nWinTimes = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"Msg_S2C_GetFirstWinAwardResult")]
    public class Msg_S2C_GetFirstWinAwardResult : IExtensible
    {
        public Msg_S2C_GetFirstWinAwardResult() {}
        
        private int _nFirstWinState;
        [ProtoMember(1, IsRequired = true, Name = @"nFirstWinState", DataFormat = DataFormat.TwosComplement)]
        public int nFirstWinState
        {
            get { return _nFirstWinState; }
            set { _nFirstWinState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
