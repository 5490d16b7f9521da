/*
 * Holds a protobuf-net message with a repeated list of DisplayInfo entries at tag 1 and two
 * optional integers, nChooseId at tag 2 and npageState at tag 3. Each optional integer keeps its
 * presence in a nullable backing field, so readers get 0 when the field is absent. The Specified,
 * ShouldSerialize and Reset members let the serializer tell an absent field from an explicit 0.
 */
using System;
using System.Collections.Generic;

#pragma warning disable
namespace Activitywindow {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Display_panel")]
    public class Display_panel : global::ProtoBuf.IExtensible
    {
        public Display_panel()
        {
            // The list is created here and has no setter, so every reader and the deserializer
            // work on this one instance.
            this._listDisplayInfo = new global::System.Collections.Generic.List<DisplayInfo>();
        }
        

        private readonly global::System.Collections.Generic.List<DisplayInfo> _listDisplayInfo;
        [global::ProtoBuf.ProtoMember(1, Name = @"listDisplayInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DisplayInfo> listDisplayInfo
        {
            get
            {
                return _listDisplayInfo;
            }
        }

        /// <summary>
        /// Null means the value was never set or was reset; the getter below maps that to 0.
        /// </summary>
        private int? _nChooseId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nChooseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChooseId
        {
            get
            {
                return _nChooseId ?? default(int);
            }
            set
            {
                _nChooseId = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nChooseIdSpecified
        {
            get
            {
                return this._nChooseId != null;
            }
            set
            {
                // Acts only when the requested state differs from the current one: Specified =
                // true on an unset field stores 0, Specified = false on a field holding 5 clears
                // it, and Specified = true on that 5 leaves it as it is.
                if (value == (this._nChooseId == null))
                    this._nChooseId = value ? this.nChooseId : (int? )null;
            }
        }
        /// <summary>
        /// protobuf-net looks for this method by name and skips writing tag 2 when no value was
        /// set.
        /// </summary>
        private bool ShouldSerializenChooseId()
        {
            return nChooseIdSpecified;
        }
        private void ResetnChooseId()
        {
            nChooseIdSpecified = false;
        }

        private int? _npageState;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"npageState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int npageState
        {
            get
            {
                return _npageState ?? default(int);
            }
            set
            {
                _npageState = value;
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool npageStateSpecified
        {
            get
            {
                return this._npageState != null;
            }
            set
            {
                if (value == (this._npageState == null))
                    this._npageState = value ? this.npageState : (int? )null;
            }
        }
        /// <summary>
        /// Same rule as for nChooseId: tag 3 is written only when _npageState holds a value.
        /// </summary>
        private bool ShouldSerializenpageState()
        {
            return npageStateSpecified;
        }
        private void ResetnpageState()
        {
            npageStateSpecified = false;
        }
        /// <summary>
        /// Created on demand by Extensible.GetExtensionObject when createIfMissing is true, and
        /// holds fields read from the wire that this contract does not map.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
