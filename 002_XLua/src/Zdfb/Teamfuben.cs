using System;
using System.Collections.Generic;
using global::ProtoBuf;
using XLua;
using UnityEngine;

namespace Zdfb
{
    /// <summary>
    /// Message of six repeated fields: five integer lists and one boolean list, tagged 1 to 6.
    /// Every list is created once with the object and exposed without a setter. Callers and the
    /// deserializer therefore fill the same instances in place and can never swap them for null.
    /// </summary>
    [Serializable, ProtoContract(Name="Teamfuben")]
    public class Teamfuben : IExtensible
    {
        /// <summary>
        /// These fields are readonly, so a list can only be cleared or appended to. Deserializing
        /// into an already filled instance appends to what is there.
        /// </summary>
        private readonly List<int> _windowparam = new List<int>();
        private readonly List<int> _mFree = new List<int>();
        private readonly List<int> _mBuy = new List<int>();
        private readonly List<int> _state = new List<int>();
        private readonly List<int> _mPrice = new List<int>();
        private readonly List<bool> _bPass = new List<bool>();
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// IsPacked is not set, so each element goes out under its own field-1 tag. An empty list
        /// writes nothing at all.
        /// </summary>
        [ProtoMember(1, Name="windowparam", DataFormat=DataFormat.TwosComplement)]
        public List<int> windowparam
        {
            get
            {
                return this._windowparam;
            }
        }

        [ProtoMember(2, Name="mFree", DataFormat=DataFormat.TwosComplement)]
        public List<int> mFree
        {
            get
            {
                return this._mFree;
            }
        }

        [ProtoMember(3, Name="mBuy", DataFormat=DataFormat.TwosComplement)]
        public List<int> mBuy
        {
            get
            {
                return this._mBuy;
            }
        }

        [ProtoMember(4, Name="state", DataFormat=DataFormat.TwosComplement)]
        public List<int> state
        {
            get
            {
                return this._state;
            }
        }

        [ProtoMember(5, Name="mPrice", DataFormat=DataFormat.TwosComplement)]
        public List<int> mPrice
        {
            get
            {
                return this._mPrice;
            }
        }

        /// <summary>
        /// Each bool is encoded as a varint 0 or 1, one entry per element.
        /// </summary>
        [ProtoMember(6, Name="bPass", DataFormat=DataFormat.Default)]
        public List<bool> bPass
        {
            get
            {
                return this._bPass;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
