/*
 * Declares two protobuf-net contracts: a request carrying one required integer and a reply with
 * one required integer plus two optional ones. The optional fields use nullable backing fields, so
 * the message can tell an unset value from an explicit 0. Each optional field has a Specified flag
 * and ShouldSerialize/Reset methods that protobuf-net consults before writing.
 */
using System;
using ProtoBuf;

namespace OnLineMeditation
{
    [Serializable, ProtoContract(Name = @"C_S_ReqMeditation")]
    public class C_S_ReqMeditation : IExtensible
    {
        public C_S_ReqMeditation() {}
        
        private int _nWineItemId;
        [ProtoMember(1, IsRequired = true, Name = @"nWineItemId", DataFormat = DataFormat.TwosComplement)]
        public int nWineItemId
        {
            get { return _nWineItemId; }
            set { _nWineItemId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"S_C_StatusBar")]
    public class S_C_StatusBar : IExtensible
    {
        public S_C_StatusBar() {}
        
        private int _nState;
        [ProtoMember(1, IsRequired = true, Name = @"nState", DataFormat = DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
        
        /// <summary>
        /// Null means absent; the getter below reports 0 in that case, so only nCurWineSpecified
        /// tells absent apart from a real 0.
        /// </summary>
        private int? _nCurWine;
        [ProtoMember(2, IsRequired = false, Name = @"nCurWine", DataFormat = DataFormat.TwosComplement)]
        public int nCurWine
        {
            get { return _nCurWine ?? default; }
            // Any assignment, even 0, marks the field present so that it gets serialized.
            set { _nCurWine = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nCurWineSpecified
        {
            get { return _nCurWine != null; }
            // Acts only when the request changes presence: setting true on an absent field stores
            // 0 (from the getter's fallback), and setting false clears it to null.
            set { if (value == (_nCurWine == null))_nCurWine = value ? nCurWine : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name, so the field is written only while a value
        /// is present; nRemainTimes below follows the same pattern.
        /// </summary>
        private bool ShouldSerializenCurWine() { return nCurWineSpecified; }
        private void ResetnCurWine() { nCurWineSpecified = false; }
        
        private int? _nRemainTimes;
        [ProtoMember(3, IsRequired = false, Name = @"nRemainTimes", DataFormat = DataFormat.TwosComplement)]
        public int nRemainTimes
        {
            get { return _nRemainTimes ?? default; }
            set { _nRemainTimes = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nRemainTimesSpecified
        {
            get { return _nRemainTimes != null; }
            set { if (value == (_nRemainTimes == null))_nRemainTimes = value ? nRemainTimes : (int?)null; }
        }
        private bool ShouldSerializenRemainTimes() { return nRemainTimesSpecified; }
        private void ResetnRemainTimes() { nRemainTimesSpecified = false; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
