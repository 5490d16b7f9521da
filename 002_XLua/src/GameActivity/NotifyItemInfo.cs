/*
 * Describes one item entry of a notification as a protobuf-net message, used here as the element
 * type of NotifyDuiHuanInfo.sourceList. Each of its three optional fields keeps a nullable backing
 * value, so the getters return 0 or an empty string when the field is unset. The Specified
 * property and the ShouldSerialize and Reset methods tell these cases apart and control whether
 * the field is present on the wire.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity
{
    [Serializable, ProtoContract(Name = @"NotifyItemInfo")]
    public class NotifyItemInfo : IExtensible
    {
        /// <summary>
        /// Null marks field 1 as absent, and only nTypeidSpecified distinguishes that from an
        /// explicit 0.
        /// </summary>
        private int? _nTypeid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"nTypeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTypeid
        {
            get { return _nTypeid ?? default(int); }
            set { _nTypeid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTypeidSpecified
        {
            get { return _nTypeid != null; }
            set
            {
                // Switching to true from unset stores 0 explicitly, switching to false from a set
                // value clears it, and a request that matches the present state changes nothing.
                if (value == (_nTypeid == null))
                    _nTypeid = value ? this.nTypeid : (int?) null;
            }
        }

        private bool ShouldSerializenTypeid()
        {
            return nTypeidSpecified;
        }

        private void ResetnTypeid()
        {
            nTypeidSpecified = false;
        }

        private int? _zipNum;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"zipNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int zipNum
        {
            get { return _zipNum ?? default(int); }
            set { _zipNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool zipNumSpecified
        {
            get { return _zipNum != null; }
            set
            {
                if (value == (_zipNum == null))
                    _zipNum = value ? this.zipNum : (int?) null;
            }
        }

        private bool ShouldSerializezipNum()
        {
            return zipNumSpecified;
        }

        private void ResetzipNum()
        {
            zipNumSpecified = false;
        }
        /// <summary>
        /// Unlike the int fields, assigning null through the public setter also clears this one,
        /// since the setter stores the value as given.
        /// </summary>
        private string _showModelParam;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"showModelParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string showModelParam
        {
            // Readers of an absent field get "" rather than null, so test showModelParamSpecified
            // to tell absent from empty.
            get { return _showModelParam ?? ""; }
            set { _showModelParam = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool showModelParamSpecified
        {
            get { return _showModelParam != null; }
            set
            {
                // Setting true on an unset field stores the empty string, so an empty value is
                // then written as field 3; setting false drops any text.
                if (value == (_showModelParam == null))
                    _showModelParam = value ? this.showModelParam : (string) null;
            }
        }

        /// <summary>
        /// Field 3 is written only when a value, including an empty string, has been set.
        /// </summary>
        private bool ShouldSerializeshowModelParam()
        {
            return showModelParamSpecified;
        }

        private void ResetshowModelParam()
        {
            showModelParamSpecified = false;
        }

        /// <summary>
        /// Unknown fields from the wire are stored here through the explicit interface method
        /// below.
        /// </summary>
        IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
