/*
 * Defines a protobuf-net message with required fateId and activeState ints and an optional
 * preFateActive int. The optional value is tracked through its Specified flag and the
 * ShouldSerialize and Reset hooks, so presence survives a round trip.
 */
namespace CardSystem
{
  using global::System;
  using global::System.Collections.Generic;
  
    [global::ProtoBuf.ProtoContract(Name=@"FateNode")]
    [global::System.Serializable]
    public partial class FateNode : global::ProtoBuf.IExtensible
    {
        private int _fateId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fateId
        {
            get { return _fateId; }
            set { _fateId = value; }
        }
  
        /// <summary>
        /// Because it is required, it is written as tag 2 even when it is 0, instead of being
        /// skipped.
        /// </summary>
        private int _activeState = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"activeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activeState
        {
            get { return _activeState; }
            set { _activeState = value; }
        }
  
        private int? _preFateActive = default(int?);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"preFateActive", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int preFateActive
        {
            // When the value was never set or decoded, this returns 0; read preFateActiveSpecified
            // to tell that case from a real 0.
            get { return _preFateActive ?? default(int); }
            set { _preFateActive = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool preFateActiveSpecified
        {
            get { return _preFateActive != null; }
            // This changes the field only when the requested state differs from the current one,
            // so repeating true keeps an existing value.
            set { if (value == (_preFateActive == null))_preFateActive = value ? this.preFateActive : (int?)null; }
        }
        private bool ShouldSerializepreFateActive() { return preFateActiveSpecified; }
        /// <summary>
        /// Clearing through the Specified setter makes the field absent, so the next write leaves
        /// out tag 3.
        /// </summary>
        private void ResetpreFateActive() { preFateActiveSpecified = false; }
  
        /// <summary>
        /// Holds fields read under tags this class does not declare, created on demand, so they are
        /// written back out rather than lost.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
