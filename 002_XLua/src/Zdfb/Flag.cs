/*
 * Holds one optional integer for protobuf-net and tracks whether it was ever set. An unset value
 * is left out of the encoded message instead of being written as 0. The value property, its
 * Specified flag and the ShouldSerialize and Reset hooks all read and write the same nullable
 * backing field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using global::ProtoBuf;
using XLua;
using UnityEngine;

namespace Zdfb
{
    [Serializable, ProtoContract(Name="Flag")]
    public class Flag : IExtensible
    {
        /// <summary>
        /// Null means the field is absent. The getter hides this by returning 0, so absent and 0
        /// only differ through mFlagSpecified.
        /// </summary>
        private int? _mFlag;
        private ProtoBuf.IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="mFlag", DataFormat=DataFormat.TwosComplement)]
        public int mFlag
        {
            get
            {
                return this._mFlag.GetValueOrDefault();
            }
            set
            {
                this._mFlag = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool mFlagSpecified
        {
            get
            {
                return this._mFlag != null;
            }
            set
            {
                // This is true only when the call changes state. Setting true while empty stores
                // 0, and setting false while set clears the value. Every other call does nothing,
                // so an existing value survives mFlagSpecified = true.
                bool flag = value == (this._mFlag == null);
                if (flag)
                {
                    this._mFlag = (value ? new int?(this.mFlag) : null);
                }
            }
        }

        private bool ShouldSerializemFlag()
        {
            return this.mFlagSpecified;
        }

        private void ResetmFlag()
        {
            this.mFlagSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
