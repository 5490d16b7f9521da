/*
 * Carries a single optional integer field for protobuf-net. The value is kept in a nullable
 * backing field, so "never set" can be told apart from an explicit 0. The Specified property and
 * the ShouldSerialize and Reset hooks all work off that one field, so a cleared value is omitted
 * on the wire.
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
    [Serializable, ProtoContract(Name="NoGroupFlag")]
    public class NoGroupFlag : IExtensible
    {
        private int? _mNoGroupFlag;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value such as -1 takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="mNoGroupFlag", DataFormat=DataFormat.TwosComplement)]
        public int mNoGroupFlag
        {
            get
            {
                return this._mNoGroupFlag.GetValueOrDefault();
            }
            set
            {
                this._mNoGroupFlag = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool mNoGroupFlagSpecified
        {
            get
            {
                return this._mNoGroupFlag != null;
            }
            set
            {
                // The branch runs only on a real transition. Specified = true on an empty field
                // stores 0, taken from GetValueOrDefault, and Specified = false on a set field
                // nulls it.
                bool flag = value == (this._mNoGroupFlag == null);
                if (flag)
                {
                    this._mNoGroupFlag = (value ? new int?(this.mNoGroupFlag) : null);
                }
            }
        }

        private bool ShouldSerializemNoGroupFlag()
        {
            return this.mNoGroupFlagSpecified;
        }

        private void ResetmNoGroupFlag()
        {
            this.mNoGroupFlagSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
