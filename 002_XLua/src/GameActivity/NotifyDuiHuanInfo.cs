/*
 * Carries an exchange notification as a protobuf-net message. It holds two optional counts, an
 * optional type number and a repeated list of NotifyItemInfo entries. Each optional int is kept in
 * a nullable backing field, so "never set" and "set to 0" stay distinct. The public getter hides
 * that difference by returning 0, while the matching Specified, ShouldSerialize and Reset members
 * expose and control it. Fields the contract does not declare are held in an extension object, so
 * they survive a read and rewrite.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity
{
    /// <summary>
    /// The contract name and the field numbers 1 to 4 below define the wire layout, so changing a
    /// number breaks compatibility with peers that use the old one.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NotifyDuiHuanInfo")]
    public class NotifyDuiHuanInfo : IExtensible
    {
        /// <summary>
        /// The list is created here and its property has no setter, so deserialized items are added
        /// into this same instance and callers never see null.
        /// </summary>
        public NotifyDuiHuanInfo()
        {
            this._sourceList = new List<NotifyItemInfo>();
        }

        /// <summary>
        /// Null means the field was neither received nor set: a message with no field 1 reads back
        /// as leftCount 0 with leftCountSpecified false.
        /// </summary>
        private int? _leftCount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"leftCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int leftCount
        {
            get { return _leftCount ?? default(int); }
            set { _leftCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leftCountSpecified
        {
            get { return _leftCount != null; }
            set
            {
                // Only acts when the requested state differs from the current one. Setting true on
                // an unset field stores the current value, 0, making it explicit. Setting false on
                // a set field, for example 5, drops it to null. A matching request leaves the
                // field untouched.
                if (value == (_leftCount == null))
                    _leftCount = value ? this.leftCount : (int?) null;
            }
        }

        /// <summary>
        /// Lets protobuf-net skip field 1 when it was never set, so an explicitly set 0 is still
        /// written but an unset value is not.
        /// </summary>
        private bool ShouldSerializeleftCount()
        {
            return leftCountSpecified;
        }

        /// <summary>
        /// Clears the value through the Specified setter, returning the field to the unset state.
        /// </summary>
        private void ResetleftCount()
        {
            leftCountSpecified = false;
        }
        private int? _totalCount;
        /// <summary>
        /// TwosComplement is plain varint encoding, so a negative count costs ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"totalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalCount
        {
            get { return _totalCount ?? default(int); }
            set { _totalCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool totalCountSpecified
        {
            get { return _totalCount != null; }
            set
            {
                if (value == (_totalCount == null))
                    _totalCount = value ? this.totalCount : (int?) null;
            }
        }

        private bool ShouldSerializetotalCount()
        {
            return totalCountSpecified;
        }

        private void ResettotalCount()
        {
            totalCountSpecified = false;
        }
        private readonly List<NotifyItemInfo> _sourceList;
        /// <summary>
        /// Repeated field 3 has no Specified pair, and an empty list writes no entries.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"sourceList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NotifyItemInfo> sourceList
        {
            get { return _sourceList; }
        }

        private int? _nDuiHuanType;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"nDuiHuanType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDuiHuanType
        {
            get { return _nDuiHuanType ?? default(int); }
            set { _nDuiHuanType = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDuiHuanTypeSpecified
        {
            get { return _nDuiHuanType != null; }
            set
            {
                if (value == (_nDuiHuanType == null))
                    _nDuiHuanType = value ? this.nDuiHuanType : (int?) null;
            }
        }

        private bool ShouldSerializenDuiHuanType()
        {
            return nDuiHuanTypeSpecified;
        }

        private void ResetnDuiHuanType()
        {
            nDuiHuanTypeSpecified = false;
        }

        /// <summary>
        /// Holds undeclared fields and is created lazily by the call below.
        /// </summary>
        IExtension extensionObject;

        /// <summary>
        /// With createIfMissing false this can return null when no unknown fields were stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
