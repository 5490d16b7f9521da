/*
 * Declares protobuf-net contracts for a group of request and reply messages. Most fields are
 * required ints. S_C_OpenPanel adds a repeated int list. C_S_ClickButton has one optional field,
 * nGradeType, which tracks presence through a nullable backing field plus the Specified,
 * ShouldSerialize and Reset members that protobuf-net looks up by name. ProtoContract and
 * ProtoContractAttribute are the same attribute, and both spellings appear here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace StarPulse
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_OpenPanel")]
    public class S_C_OpenPanel : global::ProtoBuf.IExtensible
    {
        private int _SumPulseUnlockHold;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SumPulseUnlockHold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SumPulseUnlockHold
        {
            get { return _SumPulseUnlockHold; }
            set { _SumPulseUnlockHold = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _nAttriId = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// IsPacked is not set, so each element is written with its own field-2 tag rather than in
        /// one packed block. List order is kept on the round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"nAttriId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> nAttriId
        {
            get { return _nAttriId; }
        }

        private int _nAirBlood;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nAirBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAirBlood
        {
            get { return _nAirBlood; }
            set { _nAirBlood = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"C_S_ClickButton")]
    public class C_S_ClickButton : global::ProtoBuf.IExtensible
    {
        private int _nAttriId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nAttriId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAttriId
        {
            get { return _nAttriId; }
            set { _nAttriId = value; }
        }

        private int _nClickType;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nClickType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nClickType
        {
            get { return _nClickType; }
            set { _nClickType = value; }
        }

        /// <summary>
        /// Null means the optional field is absent and will not be written. A value means it is
        /// present, even when that value is 0.
        /// </summary>
        private int? _nGradeType;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"nGradeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGradeType
        {
            // The getter returns 0 when the field is absent, so the property alone cannot tell an
            // unset field from an explicit 0. Check nGradeTypeSpecified for that.
            get { return _nGradeType ?? default(int); }
            set { _nGradeType = value; }
        }
        /// <summary>
        /// These attributes hide the presence flag from XML serialization and from property grids,
        /// so it is not treated as a data field.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nGradeTypeSpecified
        {
            get { return _nGradeType != null; }
            set
            {
                // The assignment runs only when the requested state differs from the current one.
                // Setting true while the field is unset stores this.nGradeType, which is 0, so the
                // field becomes present with value 0. Setting true while it holds 5 leaves 5 in
                // place. Setting false clears it to null.
                if (value == (_nGradeType == null))
                    _nGradeType = value ? this.nGradeType : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializenGradeType and ResetnGradeType by their names, so
        /// renaming the property without renaming these two breaks optional handling. The first
        /// decides whether field 3 is written, and the second clears it.
        /// </summary>
        private bool ShouldSerializenGradeType() { return nGradeTypeSpecified; }
        private void ResetnGradeType() { nGradeTypeSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_ClickButton")]
    public class S_C_ClickButton : global::ProtoBuf.IExtensible
    {
        private int _bSuccess;
        /// <summary>
        /// This is an int, not a bool, so any integer can arrive. All four fields of this reply are
        /// required and are always present when it is decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"bSuccess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bSuccess
        {
            get { return _bSuccess; }
            set { _bSuccess = value; }
        }

        private int _nAttriId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"nAttriId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAttriId
        {
            get { return _nAttriId; }
            set { _nAttriId = value; }
        }

        private int _nAllMtp;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"nAllMtp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAllMtp
        {
            get { return _nAllMtp; }
            set { _nAllMtp = value; }
        }

        private int _nAirBlood;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"nAirBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nAirBlood
        {
            get { return _nAirBlood; }
            set { _nAirBlood = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_SendMtpOnGame")]
    public class S_C_SendMtpOnGame : global::ProtoBuf.IExtensible
    {
        private int _nMtp;
        /// <summary>
        /// The single required field is always written, including when its value is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nMtp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMtp
        {
            get { return _nMtp; }
            set { _nMtp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
