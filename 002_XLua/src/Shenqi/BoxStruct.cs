/*
 * Protobuf-net message describing one box: its id, its level and a 64-bit nCE value, plus repeated
 * hole and skill entries. The scalar fields are settable properties. The two lists are get-only
 * and are created with the object, so the deserializer appends decoded elements into them rather
 * than replacing them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace Shenqi
{
    [Serializable, ProtoContract(Name="BoxStruct")]
    [Hotfix]
    public class BoxStruct : IExtensible
    {
        private int _nBoxID;
        [ProtoMember(1, IsRequired=true, Name="nBoxID", DataFormat=DataFormat.TwosComplement)]
        public int nBoxID
        {
            get { return this._nBoxID; }
            set { this._nBoxID = value; }
        }
        private int _nBoxLevel;
        [ProtoMember(2, IsRequired=true, Name="nBoxLevel", DataFormat=DataFormat.TwosComplement)]
        public int nBoxLevel
        {
            get { return this._nBoxLevel; }
            set { this._nBoxLevel = value; }
        }
        private long _nCE;
        /// <summary>
        /// Stored as long, so values beyond int range survive; as a TwosComplement varint, a value
        /// of 300 takes two bytes.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="nCE", DataFormat=DataFormat.TwosComplement)]
        public long nCE
        {
            get { return this._nCE; }
            set { this._nCE = value; }
        }
        
        /// <summary>
        /// The list is not required, so an empty list writes nothing; each element is encoded under
        /// tag 4 as a length-delimited BoxHoleStuct sub-message.
        /// </summary>
        private readonly List<BoxHoleStuct> _holeList = new List<BoxHoleStuct>();
        [ProtoMember(4, Name="holeList", DataFormat=DataFormat.Default)]
        public List<BoxHoleStuct> holeList
        {
            get { return this._holeList; }
        }
        
        private readonly List<SkillStruct> _skillList = new List<SkillStruct>();
        [ProtoMember(5, Name="skillList", DataFormat=DataFormat.Default)]
        public List<SkillStruct> skillList
        {
            get { return this._skillList; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
