/*
 * A protobuf-net contract for one signed-up player, made of six required fields numbered 1 to 6:
 * job, name, gender, head icon, head background and country. Msg_S2C_GetSignUpPlayerInfo carries a
 * list of these entries. The integers use plain varint encoding, and unknown fields are stored in
 * extensionObject.
 */
using System;
using ProtoBuf;

namespace GrabFlagWar
{
    [Serializable]
    [ProtoContract(Name = "sSignUpPlayerInfo")]
    public class sSignUpPlayerInfo : IExtensible
    {
        private int _nJob;
        private string _strName;
        private int _gender;
        private int _nHeadIcon;
        private int _nHeadBackground;
        private int _nCountry;
        private IExtension extensionObject;

        /// <summary>
        /// Tags 1 to 6 fix the wire layout, so renumbering any ProtoMember breaks compatibility
        /// with peers that exchange this message.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "nJob", DataFormat = DataFormat.TwosComplement)]
        public int nJob
        {
            get => this._nJob;
            set => this._nJob = value;
        }

        /// <summary>
        /// Tag 2 is the only string in the contract and is written as length-prefixed UTF-8, as
        /// protobuf encodes strings.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "strName", DataFormat = DataFormat.Default)]
        public string strName
        {
            get => this._strName;
            set => this._strName = value;
        }

        [ProtoMember(3, IsRequired = true, Name = "gender", DataFormat = DataFormat.TwosComplement)]
        public int gender
        {
            get => this._gender;
            set => this._gender = value;
        }

        [ProtoMember(4, IsRequired = true, Name = "nHeadIcon", DataFormat = DataFormat.TwosComplement)]
        public int nHeadIcon
        {
            get => this._nHeadIcon;
            set => this._nHeadIcon = value;
        }

        [ProtoMember(5, IsRequired = true, Name = "nHeadBackground", DataFormat = DataFormat.TwosComplement)]
        public int nHeadBackground
        {
            get => this._nHeadBackground;
            set => this._nHeadBackground = value;
        }

        [ProtoMember(6, IsRequired = true, Name = "nCountry", DataFormat = DataFormat.TwosComplement)]
        public int nCountry
        {
            get => this._nCountry;
            set => this._nCountry = value;
        }

        /// <summary>
        /// When createIfMissing is true, this creates the extension store on first request;
        /// otherwise it can return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
