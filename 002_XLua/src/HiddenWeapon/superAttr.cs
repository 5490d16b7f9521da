/*
 * Groups HiddenWeapon.sAttribute pairs under a position number. It is serialized by protobuf-net
 * as a nested message inside HiddenWeaponInfo.superAttrNode.
 */
namespace HiddenWeapon
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;

    [ProtoContract(Name="superAttr"), Serializable]
    public class superAttr : IExtensible
    {
        private int _nPos;
        /// <summary>
        /// Set only in the constructor, so it is never null. Decoded pairs are appended, and
        /// duplicate keys stay as separate entries.
        /// </summary>
        private readonly List<sAttribute> _attrNode;
        private IExtension extensionObject;

        public superAttr()
        {
            this._attrNode = new List<sAttribute>();
        }

        [ProtoMember(1, IsRequired=true, Name="nPos", DataFormat=DataFormat.TwosComplement)]
        public int nPos
        {
            get
            {
                return this._nPos;
            }
            set
            {
                this._nPos = value;
            }
        }

        [ProtoMember(2, Name="attrNode", DataFormat=DataFormat.Default)]
        public List<sAttribute> attrNode
        {
            get
            {
                return this._attrNode;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
