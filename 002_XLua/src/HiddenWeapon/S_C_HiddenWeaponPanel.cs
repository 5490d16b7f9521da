/*
 * Carries a panel's list of HiddenWeaponInfo records plus a total value and a combined attribute
 * list as one protobuf-net message. Both lists are created in the constructor and only filled in
 * place, never replaced.
 */
namespace HiddenWeapon
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="S_C_HiddenWeaponPanel")]
    public class S_C_HiddenWeaponPanel : IExtensible
    {
        private readonly List<HiddenWeaponInfo> _list;
        private long _nAllCe;
        private readonly List<sAttribute> _sAllAttr;
        private IExtension extensionObject;

        public S_C_HiddenWeaponPanel()
        {
            this._list = new List<HiddenWeaponInfo>();
            this._sAllAttr = new List<sAttribute>();
        }

        /// <summary>
        /// Repeated tag 1; an empty list writes nothing for this tag.
        /// </summary>
        [ProtoMember(1, Name="list", DataFormat=DataFormat.Default)]
        public List<HiddenWeaponInfo> list
        {
            get
            {
                return this._list;
            }
        }

        /// <summary>
        /// Required, so it is written even when the total is 0.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nAllCe", DataFormat=DataFormat.TwosComplement)]
        public long nAllCe
        {
            get
            {
                return this._nAllCe;
            }
            set
            {
                this._nAllCe = value;
            }
        }

        [ProtoMember(3, Name="sAllAttr", DataFormat=DataFormat.Default)]
        public List<sAttribute> sAllAttr
        {
            get
            {
                return this._sAllAttr;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
