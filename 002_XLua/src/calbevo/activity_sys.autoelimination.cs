/*
 * Defines two protobuf-net message contracts whose optional integer fields are backed by nullable
 * ints, so an unset field and one set to zero stay distinct and only set fields are written. Each
 * optional field pairs a public value property with a Specified flag and ShouldSerialize/Reset
 * methods that the serializer finds by name, and the flag and the nullable field share one state.
 * AwardPanel also carries two repeated fields held in readonly lists, which deserialization fills
 * in place. Each class keeps an extension object so that fields the contract does not declare are
 * retained.
 */
namespace calbevo
{
    using System;
    using System.Collections.Generic;
    using global::ProtoBuf;

    #region PB数据类
    [Serializable, ProtoContract(Name = @"FloorTips")]
    public class FloorTips : global::ProtoBuf.IExtensible
    {
        public FloorTips()
        {
        }

        /// <summary>
        /// Null means the field was never set or was absent on the wire; the getter turns that into
        /// 0, so read nFloorSpecified to tell unset from an explicit 0.
        /// </summary>
        private int? _nFloor;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nFloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFloor
        {
            get { return this._nFloor ?? default(int); }
            set { this._nFloor = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nFloorSpecified
        {
            get { return this._nFloor != null; }
            // Acts only when the flag really changes state: setting true on an unset field stores
            // the current value, which is 0, while setting true on a field already holding 5 keeps
            // 5; setting false on a set field clears it back to null.
            set { if (value == (this._nFloor == null)) this._nFloor = value ? this.nFloor : (int?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by its name pattern to decide whether to write tag 1, so an
        /// unset field is left out of the output entirely.
        /// </summary>
        private bool ShouldSerializenFloor() { return this.nFloorSpecified; }
        /// <summary>
        /// Clears the field through the flag setter, returning it to null so it is no longer
        /// serialized.
        /// </summary>
        private void ResetnFloor() { this.nFloorSpecified = false; }
        /// <summary>
        /// Tag 2 uses the same nullable pattern as _nFloor: unset reads back as 0 and is not
        /// written.
        /// </summary>
        private int? _nReceiveState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nReceiveState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nReceiveState
        {
            get { return this._nReceiveState ?? default(int); }
            set { this._nReceiveState = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nReceiveStateSpecified
        {
            get { return this._nReceiveState != null; }
            set { if (value == (this._nReceiveState == null)) this._nReceiveState = value ? this.nReceiveState : (int?)null; }
        }
        private bool ShouldSerializenReceiveState() { return this.nReceiveStateSpecified; }
        private void ResetnReceiveState() { this.nReceiveStateSpecified = false; }
        /// <summary>
        /// Tag 3, same pattern again: assigning 0 marks the field as set and it is then written,
        /// unlike leaving it untouched.
        /// </summary>
        private int? _nActMap;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nActMap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nActMap
        {
            get { return this._nActMap ?? default(int); }
            set { this._nActMap = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nActMapSpecified
        {
            get { return this._nActMap != null; }
            set { if (value == (this._nActMap == null)) this._nActMap = value ? this.nActMap : (int?)null; }
        }
        private bool ShouldSerializenActMap() { return this.nActMapSpecified; }
        private void ResetnActMap() { this.nActMapSpecified = false; }
        /// <summary>
        /// Created on demand by GetExtensionObject when createIfMissing is true; it holds data for
        /// tags this contract does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.
            GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    // 奖励面板
    [Serializable, ProtoContract(Name = @"AwardPanel")]
    public class AwardPanel : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both lists are created here because their properties have no setter; deserialization and
        /// callers add items to these instances rather than replacing them.
        /// </summary>
        public AwardPanel()
        {
            this._strName = new List<string>();
            this._nScore = new List<int>();
        }

        private readonly List<string> _strName;
        [ProtoMember(1, Name = @"strName", DataFormat = DataFormat.Default)]
        public List<string> strName
        {
            get { return this._strName; }
        }

        /// <summary>
        /// An empty list writes nothing for tag 2, and since the list is built in the constructor
        /// it reads back as empty, never null.
        /// </summary>
        private readonly List<int> _nScore;
        [ProtoMember(2, Name = @"nScore", DataFormat = DataFormat.TwosComplement)]
        public List<int> nScore
        {
            get { return this._nScore; }
        }

        /// <summary>
        /// The getter returns 0 when unset, so check nSelfRankSpecified wherever a real value of 0
        /// must be told apart from a missing one.
        /// </summary>
        private int? _nSelfRank;
        [ProtoMember(3, IsRequired = false, Name = @"nSelfRank", DataFormat = DataFormat.TwosComplement)]
        public int nSelfRank
        {
            get { return this._nSelfRank ?? default(int); }
            set { this._nSelfRank = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSelfRankSpecified
        {
            get { return this._nSelfRank != null; }
            set { if (value == (this._nSelfRank == null)) this._nSelfRank = value ? this.nSelfRank : (int?)null; }
        }
        private bool ShouldSerializenSelfRank() { return this.nSelfRankSpecified; }
        private void ResetnSelfRank() { this.nSelfRankSpecified = false; }
        private int? _nSelfScore;
        [ProtoMember(4, IsRequired = false, Name = @"nSelfScore", DataFormat = DataFormat.TwosComplement)]
        public int nSelfScore
        {
            get { return this._nSelfScore ?? default(int); }
            set { this._nSelfScore = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nSelfScoreSpecified
        {
            get { return this._nSelfScore != null; }
            set { if (value == (this._nSelfScore == null)) this._nSelfScore = value ? this.nSelfScore : (int?)null; }
        }
        private bool ShouldSerializenSelfScore() { return this.nSelfScoreSpecified; }
        private void ResetnSelfScore() { this.nSelfScoreSpecified = false; }
        /// <summary>
        /// Tag 5 follows the same optional pattern: never assigned means not sent, and the getter
        /// then reports 0.
        /// </summary>
        private int? _nCountDown;
        [ProtoMember(5, IsRequired = false, Name = @"nCountDown", DataFormat = DataFormat.TwosComplement)]
        public int nCountDown
        {
            get { return this._nCountDown ?? default(int); }
            set { this._nCountDown = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nCountDownSpecified
        {
            get { return this._nCountDown != null; }
            set { if (value == (this._nCountDown == null)) this._nCountDown = value ? this.nCountDown : (int?)null; }
        }
        private bool ShouldSerializenCountDown() { return this.nCountDownSpecified; }
        private void ResetnCountDown() { this.nCountDownSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.
            GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
