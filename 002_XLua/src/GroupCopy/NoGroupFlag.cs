/*
 * A protobuf-net message with one optional int, mNoGroupFlag, held in a nullable so that an unset
 * field differs from zero. protobuf-net finds the Specified property and the ShouldSerialize/Reset
 * pair by name and uses them to leave the field out when it is unset.
 */
using System;
using ProtoBuf;
using XLua;

namespace GroupCopy
{
    [Serializable]
    [ProtoContract(Name = "NoGroupFlag")]
    public class NoGroupFlag : IExtensible
    {
        private int? _mNoGroupFlag;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = "mNoGroupFlag", DataFormat = DataFormat.TwosComplement)]
        public int mNoGroupFlag
        {
            get
            {
                // An unset field reads as 0, so callers must check mNoGroupFlagSpecified to tell
                // an absent value from zero.
                return this._mNoGroupFlag ?? 0;
            }
            set
            {
                this._mNoGroupFlag = new int?(value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool mNoGroupFlagSpecified
        {
            get
            {
                return this._mNoGroupFlag != null;
            }
            set
            {
                // It acts only when the request changes state: true with no value stores the
                // current 0, false clears the value, and setting true after a value of 5 leaves 5.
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
