/*
 * Declares three protobuf-net message classes whose members are mapped to wire field numbers by
 * attributes. Two classes carry a required integer nCopyTypeID, and C_S_Enter_Copy adds an
 * optional nLayer. S_C_Brief_Info carries the same id plus eight optional scalar fields and a
 * repeated rank list. Each optional field sits in a nullable backing value so an unset field
 * differs from one set to its default: the getter returns the type's default for null, and the
 * Specified property, ShouldSerialize and Reset methods read or change presence. Each class keeps
 * an extension object so protobuf-net can hold unknown fields read from the wire.
 */
namespace copy {
    /// <summary>
    /// The contract Name serves protobuf-net's schema naming; the encoded bytes carry only field
    /// numbers, so renaming the class or Name leaves the wire format unchanged.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"C_S_Get_Brief_Info")]
    public class C_S_Get_Brief_Info : ProtoBuf.IExtensible {
        public C_S_Get_Brief_Info() { }

        private int _nCopyTypeID;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is zero, and TwosComplement
        /// encodes it as a plain varint, so a negative id takes ten bytes on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCopyTypeID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nCopyTypeID {
            get { return _nCopyTypeID; }
            set { _nCopyTypeID = value; }
        }
        /// <summary>
        /// Starts null and is only allocated when GetExtensionObject is called with createIfMissing
        /// true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passing the field by ref lets the helper store a newly created extension back into this
        /// instance.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"S_C_Brief_Info")]
    public class S_C_Brief_Info : ProtoBuf.IExtensible {
        public S_C_Brief_Info() { }

        private int _nCopyTypeID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCopyTypeID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nCopyTypeID {
            get { return _nCopyTypeID; }
            set { _nCopyTypeID = value; }
        }
        /// <summary>
        /// Null means the field is absent and will not be written; assigning through the property,
        /// even 0, makes it present.
        /// </summary>
        private int? _nSweepParam;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nSweepParam", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nSweepParam {
            get { return _nSweepParam ?? default(int); }
            set { _nSweepParam = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nSweepParamSpecified {
            get => _nSweepParam != null;
            // The condition holds only when the requested presence differs from the current one.
            // Absent, then set true: the getter yields 0 and the field becomes present with 0.
            // Present as 5, then set true: nothing changes and 5 stays. Present, then set false:
            // the backing value becomes null.
            set {
                if (value == (_nSweepParam == null)) _nSweepParam = value ? nSweepParam : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by their name pattern through
        /// reflection, so these stay private yet must keep their exact names.
        /// </summary>
        private bool ShouldSerializenSweepParam() => nSweepParamSpecified;
        private void ResetnSweepParam() => nSweepParamSpecified = false;

        /// <summary>
        /// Like the other optional ints, a received value of 0 and an omitted field read the same
        /// through the getter; only nRemainEnterCountSpecified tells them apart.
        /// </summary>
        private int? _nRemainEnterCount;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nRemainEnterCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainEnterCount {
            get { return _nRemainEnterCount ?? default(int); }
            set { _nRemainEnterCount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRemainEnterCountSpecified {
            get => _nRemainEnterCount != null;
            set {
                if (value == (_nRemainEnterCount == null)) _nRemainEnterCount = value ? nRemainEnterCount : (int?)null;
            }
        }
        private bool ShouldSerializenRemainEnterCount() => nRemainEnterCountSpecified;
        private void ResetnRemainEnterCount() => nRemainEnterCountSpecified = false;

        private int? _nFinishMaxLayer;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nFinishMaxLayer", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nFinishMaxLayer {
            get { return _nFinishMaxLayer ?? default(int); }
            set { _nFinishMaxLayer = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nFinishMaxLayerSpecified {
            get => _nFinishMaxLayer != null;
            set {
                if (value == (_nFinishMaxLayer == null)) _nFinishMaxLayer = value ? nFinishMaxLayer : (int?)null;
            }
        }
        private bool ShouldSerializenFinishMaxLayer() => nFinishMaxLayerSpecified;
        private void ResetnFinishMaxLayer() => nFinishMaxLayerSpecified = false;

        private int? _nDailyFinishMaxLayer;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nDailyFinishMaxLayer", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nDailyFinishMaxLayer {
            get { return _nDailyFinishMaxLayer ?? default(int); }
            set { _nDailyFinishMaxLayer = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nDailyFinishMaxLayerSpecified {
            get => _nDailyFinishMaxLayer != null;
            set {
                if (value == (_nDailyFinishMaxLayer == null)) _nDailyFinishMaxLayer = value ? nDailyFinishMaxLayer : (int?)null;
            }
        }
        private bool ShouldSerializenDailyFinishMaxLayer() => nDailyFinishMaxLayerSpecified;
        private void ResetnDailyFinishMaxLayer() => nDailyFinishMaxLayerSpecified = false;

        /// <summary>
        /// The list is created with the instance and is never null; deserializing appends items to
        /// it, so merging into an already filled instance keeps the old entries.
        /// </summary>
        private readonly System.Collections.Generic.List<RankRoleInfo> _rank = new System.Collections.Generic.List<RankRoleInfo>();
        /// <summary>
        /// A repeated field has no presence flag: an empty list simply writes nothing for field 6.
        /// </summary>
        [ProtoBuf.ProtoMember(6, Name = @"rank", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<RankRoleInfo> rank => _rank;

        private int? _nRemainAssistCount;
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"nRemainAssistCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainAssistCount {
            get { return _nRemainAssistCount ?? default(int); }
            set { _nRemainAssistCount = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nRemainAssistCountSpecified {
            get => _nRemainAssistCount != null;
            set {
                if (value == (_nRemainAssistCount == null)) _nRemainAssistCount = value ? nRemainAssistCount : (int?)null;
            }
        }
        private bool ShouldSerializenRemainAssistCount() => nRemainAssistCountSpecified;
        private void ResetnRemainAssistCount() => nRemainAssistCountSpecified = false;

        /// <summary>
        /// When absent, the getter returns default(MateState), the enum's zero value, which need
        /// not be a named member.
        /// </summary>
        private MateState? _nMateState;
        /// <summary>
        /// The enum is written as its underlying integer varint, so a value with no named member
        /// still round-trips.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"nMateState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public MateState nMateState {
            get { return _nMateState ?? default(MateState); }
            set { _nMateState = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nMateStateSpecified {
            get => _nMateState != null;
            set {
                // The cast to MateState? is needed because the conditional mixes an enum with
                // null.
                if (value == (_nMateState == null)) _nMateState = value ? nMateState : (MateState?)null;
            }
        }
        private bool ShouldSerializenMateState() => nMateStateSpecified;
        private void ResetnMateState() => nMateStateSpecified = false;

        private bool? _bBuyGainScale;
        /// <summary>
        /// A bool is encoded as a varint of 0 or 1; with presence tracking, false and absent stay
        /// distinct.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"bBuyGainScale", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool bBuyGainScale {
            get { return _bBuyGainScale ?? default(bool); }
            set { _bBuyGainScale = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool bBuyGainScaleSpecified {
            get => _bBuyGainScale != null;
            set {
                if (value == (_bBuyGainScale == null)) _bBuyGainScale = value ? bBuyGainScale : (bool?)null;
            }
        }
        private bool ShouldSerializebBuyGainScale() => bBuyGainScaleSpecified;
        private void ResetbBuyGainScale() => bBuyGainScaleSpecified = false;

        private int? _nResetNum;
        /// <summary>
        /// Field numbers up to 15 fit in a one-byte tag: field 10 as a varint gives (10 &lt;&lt; 3)
        /// | 0 = 80.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"nResetNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nResetNum {
            get { return _nResetNum ?? default(int); }
            set { _nResetNum = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nResetNumSpecified {
            get => _nResetNum != null;
            set {
                if (value == (_nResetNum == null)) _nResetNum = value ? nResetNum : (int?)null;
            }
        }
        private bool ShouldSerializenResetNum() => nResetNumSpecified;
        /// <summary>
        /// Reset runs through the Specified setter, so calling it on an absent field leaves it
        /// absent.
        /// </summary>
        private void ResetnResetNum() => nResetNumSpecified = false;

        /// <summary>
        /// Each message class keeps its own extension slot; nested RankRoleInfo items are not
        /// covered by this one.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"C_S_Enter_Copy")]
    public class C_S_Enter_Copy : ProtoBuf.IExtensible {
        public C_S_Enter_Copy() { }

        private int _nCopyTypeID;
        /// <summary>
        /// Required as in the brief-info request, so a zero id is still sent explicitly.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nCopyTypeID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nCopyTypeID {
            get { return _nCopyTypeID; }
            set { _nCopyTypeID = value; }
        }
        private int? _nLayer;
        /// <summary>
        /// Left unset, nLayer is omitted from the message and reads back as 0; nLayerSpecified
        /// distinguishes that from an explicit layer 0.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nLayer", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nLayer {
            get { return _nLayer ?? default(int); }
            set { _nLayer = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nLayerSpecified {
            get => _nLayer != null;
            set {
                // Same presence toggle as the other optional fields: turning it on keeps the
                // current value, or 0 if there was none.
                if (value == (_nLayer == null)) _nLayer = value ? nLayer : (int?)null;
            }
        }
        private bool ShouldSerializenLayer() => nLayerSpecified;
        private void ResetnLayer() => nLayerSpecified = false;

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields from a newer schema are kept here, so they can be written back when this
        /// instance is reserialized.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
