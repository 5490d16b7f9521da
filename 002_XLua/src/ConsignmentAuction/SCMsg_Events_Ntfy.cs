/*
 * Defines two protobuf-net messages: SCMsg_Events_Ntfy carries a required event type and a
 * repeated list of SCMsg_Event entries. Each SCMsg_Event has a required flag and three optional
 * integers held in nullable fields, so "never set" and "set to zero" stay distinct on the wire.
 * For each optional integer, the plain property reads 0 when absent and the Specified property
 * reports and toggles presence. The ShouldSerialize and Reset methods are found by their names and
 * let serializers skip or clear the field.
 */
namespace ConsignmentAuction
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [ProtoContract(Name="SCMsg_Event"), Serializable]
    public class SCMsg_Event : IExtensible
    {
        private int _iOptFlag;
        /// <summary>
        /// Null means the field was absent from the message or has been cleared; any assignment
        /// through the int property, even of 0, makes it present.
        /// </summary>
        private int? _iParam1;
        private int? _iParam2;
        private int? _iParam3;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="iOptFlag", DataFormat=DataFormat.TwosComplement)]
        public int iOptFlag
        {
            get
            {
                return this._iOptFlag;
            }
            set
            {
                this._iOptFlag = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="iParam1", DataFormat=DataFormat.TwosComplement)]
        public int iParam1
        {
            get
            {
                return (this._iParam1 ?? 0);
            }
            set
            {
                this._iParam1 = new int?(value);
            }
        }

        [XmlIgnore, Browsable(false)]
        public bool iParam1Specified
        {
            get
            {
                return this._iParam1.HasValue;
            }
            set
            {
                // The branch runs only when the requested state differs from the current one.
                // Setting true on an absent field stores the getter's result, which is 0, so a
                // fresh event then serializes iParam1 = 0. Setting false on a present field drops
                // its value, and a request that matches the current state changes nothing.
                if (value == !this._iParam1.HasValue)
                {
                    this._iParam1 = value ? new int?(this.iParam1) : null;
                }
            }
        }

        /// <summary>
        /// Serializers that honour the ShouldSerialize naming pattern consult this and omit tag 2
        /// when the value is absent.
        /// </summary>
        private bool ShouldSerializeiParam1()
        {
            return this.iParam1Specified;
        }

        /// <summary>
        /// Clearing through iParam1Specified returns the field to its absent state rather than to
        /// 0.
        /// </summary>
        private void ResetiParam1()
        {
            this.iParam1Specified = false;
        }

        [ProtoMember(3, IsRequired=false, Name="iParam2", DataFormat=DataFormat.TwosComplement)]
        public int iParam2
        {
            get
            {
                return (this._iParam2 ?? 0);
            }
            set
            {
                this._iParam2 = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool iParam2Specified
        {
            get
            {
                return this._iParam2.HasValue;
            }
            set
            {
                if (value == !this._iParam2.HasValue)
                {
                    this._iParam2 = value ? new int?(this.iParam2) : null;
                }
            }
        }

        private bool ShouldSerializeiParam2()
        {
            return this.iParam2Specified;
        }

        private void ResetiParam2()
        {
            this.iParam2Specified = false;
        }

        [ProtoMember(4, IsRequired=false, Name="iParam3", DataFormat=DataFormat.TwosComplement)]
        public int iParam3
        {
            get
            {
                return (this._iParam3 ?? 0);
            }
            set
            {
                this._iParam3 = new int?(value);
            }
        }

        [Browsable(false), XmlIgnore]
        public bool iParam3Specified
        {
            get
            {
                return this._iParam3.HasValue;
            }
            set
            {
                if (value == !this._iParam3.HasValue)
                {
                    this._iParam3 = value ? new int?(this.iParam3) : null;
                }
            }
        }

        private bool ShouldSerializeiParam3()
        {
            return this.iParam3Specified;
        }

        private void ResetiParam3()
        {
            this.iParam3Specified = false;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name="SCMsg_Events_Ntfy"), Serializable]
    public class SCMsg_Events_Ntfy : IExtensible
    {
        private int _iEventType;
        private readonly List<SCMsg_Event> _Events;
        private IExtension extensionObject;

        /// <summary>
        /// Events is get-only, so the list is created here and is never null. Deserialized entries
        /// are appended to it, and an empty list writes nothing for tag 2.
        /// </summary>
        public SCMsg_Events_Ntfy()
        {
            this._Events = new List<SCMsg_Event>();
        }

        [ProtoMember(1, IsRequired=true, Name="iEventType", DataFormat=DataFormat.TwosComplement)]
        public int iEventType
        {
            get
            {
                return this._iEventType;
            }
            set
            {
                this._iEventType = value;
            }
        }

        [ProtoMember(2, Name="Events", DataFormat=DataFormat.Default)]
        public List<SCMsg_Event> Events
        {
            get
            {
                return this._Events;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
