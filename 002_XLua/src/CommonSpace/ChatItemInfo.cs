/*
 * Defines a protobuf-net message for a chat item. It has two required integers at tags 1 and 2 and
 * two optional nested messages at tags 3 and 4. A lazily created extension store keeps
 * unrecognised fields, so they survive a read-and-write round trip.
 */
namespace CommonSpace
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="ChatItemInfo"), Serializable]
    public class ChatItemInfo : IExtensible
    {
        private int _nID;
        private int _nType;
        private ItemDespInfo _tabItemInfo;
        private sSlaveInfo _tabSlave;
        private IExtension extensionObject;

        /// <summary>
        /// Required with TwosComplement, so the value is always written as a varint, even when it
        /// is zero; a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nID", DataFormat=DataFormat.TwosComplement)]
        public int nID
        {
            get
            {
                return this._nID;
            }
            set
            {
                this._nID = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="nType", DataFormat=DataFormat.TwosComplement)]
        public int nType
        {
            get
            {
                return this._nType;
            }
            set
            {
                this._nType = value;
            }
        }

        /// <summary>
        /// The null default means an unset item writes nothing for tag 3, and a message without tag
        /// 3 leaves this property null.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="tabItemInfo", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public ItemDespInfo tabItemInfo
        {
            get
            {
                return this._tabItemInfo;
            }
            set
            {
                this._tabItemInfo = value;
            }
        }

        [DefaultValue((string) null), ProtoMember(4, IsRequired=false, Name="tabSlave", DataFormat=DataFormat.Default)]
        public sSlaveInfo tabSlave
        {
            get
            {
                return this._tabSlave;
            }
            set
            {
                this._tabSlave = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
