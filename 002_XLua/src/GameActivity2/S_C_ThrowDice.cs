/*
 * Protobuf-net message mixing required fields with optional ones. Optional integers use a nullable
 * backing field plus a Specified property, so "absent" can be told apart from 0. The
 * ShouldSerialize and Reset methods let protobuf-net and ComponentModel tools test or clear that
 * presence. Required fields 1, 4, 5 and 8 are always written, and the optional fields 2, 3 and 6
 * only when set. The repeated item list is filled in place, and unknown fields survive in the
 * extension object.
 */
namespace GameActivity2 {
    using global::System;

    [Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ThrowDice")]
    public class S_C_ThrowDice : global::ProtoBuf.IExtensible
    {
        private int _nLastPos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nLastPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLastPos
        {
          get { return _nLastPos; }
          set { _nLastPos = value; }
        }

        /// <summary>
        /// A null value means field 2 was not received or was cleared. Assigning through the
        /// property, even to 0, marks it present.
        /// </summary>
        private int? _nStopPos;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"nStopPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nStopPos
        {
          // An absent field reads as 0 here, so check nStopPosSpecified before treating 0 as a
          // real position.
          get { return _nStopPos.GetValueOrDefault(); }
          set { _nStopPos = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property
        /// grids. It still drives protobuf-net serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nStopPosSpecified
        {
          get { return _nStopPos != null; }
          // The setter acts only when the requested state differs from the current one. Setting
          // true while null stores GetValueOrDefault(), i.e. 0, and setting false while present
          // stores null. Repeated identical assignments change nothing.
          set { if (value == (_nStopPos == null)) _nStopPos = value ? this.nStopPos : (int?)null; }
        }
        /// <summary>
        /// ShouldSerialize decides whether field 2 is emitted, and Reset clears it back to absent.
        /// </summary>
        private bool ShouldSerializenStopPos() => nStopPosSpecified;
        private void ResetnStopPos() => nStopPosSpecified = false;

        private int? _nDirection;
        /// <summary>
        /// Field 3 follows the same nullable-plus-Specified scheme as field 2. An unset direction
        /// reads as 0 yet is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"nDirection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDirection
        {
          get { return _nDirection.GetValueOrDefault(); }
          set { _nDirection = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDirectionSpecified
        {
          get { return _nDirection != null; }
          // For example, with direction unset, assigning nDirectionSpecified = true makes it
          // present with value 0, which is then serialized as field 3.
          set { if (value == (_nDirection == null)) _nDirection = value ? this.nDirection : (int?)null; }
        }
        private bool ShouldSerializenDirection() => nDirectionSpecified;
        private void ResetnDirection() => nDirectionSpecified = false;

        private int _nSpeicalDiceNum;
        /// <summary>
        /// Fields 4 and 5 are required integers, written on every send even when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nSpeicalDiceNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSpeicalDiceNum
        {
          get { return _nSpeicalDiceNum; }
          set { _nSpeicalDiceNum = value; }
        }

        private int _nForwardTotalNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"nForwardTotalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nForwardTotalNum
        {
          get { return _nForwardTotalNum; }
          set { _nForwardTotalNum = value; }
        }

        private int? _nDicePointNum;
        /// <summary>
        /// Optional like fields 2 and 3. Use nDicePointNumSpecified to tell a missing count from an
        /// explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"nDicePointNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDicePointNum
        {
          get { return _nDicePointNum.GetValueOrDefault(); }
          set { _nDicePointNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nDicePointNumSpecified
        {
          get { return _nDicePointNum != null; }
          set { if (value == (_nDicePointNum == null)) _nDicePointNum = value ? this.nDicePointNum : (int?)null; }
        }
        private bool ShouldSerializenDicePointNum() => nDicePointNumSpecified;
        private void ResetnDicePointNum() => nDicePointNumSpecified = false;

        /// <summary>
        /// The readonly list receives decoded ItemNode entries by appending and stays empty when
        /// field 7 is missing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CommonSpace.ItemNode> _cumItemList = new global::System.Collections.Generic.List<CommonSpace.ItemNode>();
        [global::ProtoBuf.ProtoMember(7, Name=@"cumItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CommonSpace.ItemNode> cumItemList
        {
          get { return _cumItemList; }
        }
              
        private bool _bDouble;
        /// <summary>
        /// A required bool is encoded as a varint 0 or 1 and written even when false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"bDouble", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bDouble
        {
          get { return _bDouble; }
          set { _bDouble = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// With createIfMissing false this can return null when no unknown fields were stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
