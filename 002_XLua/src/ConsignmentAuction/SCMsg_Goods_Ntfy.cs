/*
 * Defines a protobuf-net notification holding a repeated list of SCMsg_Good entries at tag 1 and
 * three required integers, iPage, iType and iAllNum, at tags 2 to 4. It also keeps an extension
 * store for unknown fields.
 */
namespace ConsignmentAuction
{
    using CommonSpace;
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [Serializable, ProtoContract(Name="SCMsg_Goods_Ntfy")]
    public class SCMsg_Goods_Ntfy : IExtensible
    {
        private readonly List<SCMsg_Good> _goods;
        private int _iPage;
        private int _iType;
        private int _iAllNum;
        private IExtension extensionObject;

        /// <summary>
        /// The list has no setter, so it is built here, is never null, and receives entries during
        /// deserialization; callers fill it with Add rather than replacing it.
        /// </summary>
        public SCMsg_Goods_Ntfy()
        {
            this._goods = new List<SCMsg_Good>();
        }

        [ProtoMember(1, Name="goods", DataFormat=DataFormat.Default)]
        public List<SCMsg_Good> goods
        {
            get
            {
                return this._goods;
            }
        }

        /// <summary>
        /// Being required, each of the three integers is written on every serialization, including
        /// when it is left at 0.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="iPage", DataFormat=DataFormat.TwosComplement)]
        public int iPage
        {
            get
            {
                return this._iPage;
            }
            set
            {
                this._iPage = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="iType", DataFormat=DataFormat.TwosComplement)]
        public int iType
        {
            get
            {
                return this._iType;
            }
            set
            {
                this._iType = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="iAllNum", DataFormat=DataFormat.TwosComplement)]
        public int iAllNum
        {
            get
            {
                return this._iAllNum;
            }
            set
            {
                this._iAllNum = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
