/*
 * Defines ButtonState, a protobuf-net message with one optional nState int whose presence is
 * tracked apart from its value. The nullable backing field records whether nState was set.
 * nStateSpecified, ShouldSerializenState and ResetnState expose that to serializers, so an unset
 * value is left off the wire.
 */
namespace SevenDayPacket
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using XLua;

    [Hotfix, Serializable, ProtoContract(Name="ButtonState")]
    public class ButtonState : IExtensible
    {
        private int? _nState;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=false, Name="nState", DataFormat=DataFormat.TwosComplement)]
        public int nState
        {
            get
            {
                // An unset field reads as 0, so this getter cannot tell absent from an explicit
                // zero; check nStateSpecified.
                return (int) (this._nState ?? 0);
            }
            set
            {
                this._nState = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool nStateSpecified
        {
            get
            {
                return (this._nState != null);
            }
            set
            {
                int? nullable;
                // Acts only when the state would change. Setting true while unset stores the
                // getter's current value, 0. Setting false clears the field to null. Assigning the
                // state it already has does nothing.
                if (value == (this._nState == null))
                {
                    ButtonState state = this;
                    if (!value)
                    {
                        nullable = null;
                    }
                    else
                    {
                        nullable = new int?(this.nState);
                    }
                    state._nState = nullable;
                }
            }
        }

        private bool ShouldSerializenState()
        {
            return this.nStateSpecified;
        }

        private void ResetnState()
        {
            this.nStateSpecified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
