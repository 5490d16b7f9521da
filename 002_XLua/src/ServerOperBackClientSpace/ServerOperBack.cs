/*
 * Defines ServerOperBack, a protobuf-net message of two required ints, nFunc in field 1 and nSure
 * in field 2. The Hotfix attribute lets XLua patch its members.
 */
namespace ServerOperBackClientSpace
{
    using ProtoBuf;
    using System;
    using System.Xml.Serialization;
    using XLua;

    [Hotfix, Serializable, ProtoContract(Name="ServerOperBack")]
    public class ServerOperBack : IExtensible
    {
        private int _nFunc;
        private int _nSure;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="nFunc", DataFormat=DataFormat.TwosComplement)]
        public int nFunc
        {
            get
            {
                return this._nFunc;
            }
            set
            {
                this._nFunc = value;
            }
        }

        /// <summary>
        /// Required, so a value of 0 is still written to the wire rather than omitted.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nSure", DataFormat=DataFormat.TwosComplement)]
        public int nSure
        {
            get
            {
                return this._nSure;
            }
            set
            {
                this._nSure = value;
            }
        }

        /// <summary>
        /// Holds fields this type does not declare, created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
