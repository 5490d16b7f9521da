/*
 * Defines a protobuf-net message contract named S_C_OpenPanel with six numbered fields: five
 * required ints and one optional nested clickResult. ProtoBuf writes and reads it by field number,
 * not by property name. Unknown fields met while reading are kept in the extension object, so they
 * survive a round trip.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using XLua;

namespace Wing
{
    [Serializable, ProtoContract(Name="S_C_OpenPanel")]
    public class S_C_OpenPanel : IExtensible
    {
        private int _nAttriId;
        private int _nCe;
        private clickResult _gradeResult;
        private int _curGrowthValue;
        private int _bSelectHide;
        private int _nWingAdd;
        private IExtension extensionObject;
        /// <summary>
        /// TwosComplement encodes ints as plain varints, so small non-negative values take one or
        /// two bytes and any negative value takes ten.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="nAttriId", DataFormat=DataFormat.TwosComplement)]
        public int nAttriId
        {
            get => 
                this._nAttriId;
            set => 
                this._nAttriId = value;
        }
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="nCe", DataFormat=DataFormat.TwosComplement)]
        public int nCe
        {
            get => 
                this._nCe;
            set => 
                this._nCe = value;
        }
        /// <summary>
        /// This is the only optional field in the message, and when gradeResult is null nothing is
        /// written for field 3.
        /// </summary>
        [DefaultValue((string) null), ProtoBuf.ProtoMember(3, IsRequired=false, Name="gradeResult", DataFormat=DataFormat.Default)]
        public clickResult gradeResult
        {
            get => 
                this._gradeResult;
            set => 
                this._gradeResult = value;
        }
        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="curGrowthValue", DataFormat=DataFormat.TwosComplement)]
        public int curGrowthValue
        {
            get => 
                this._curGrowthValue;
            set => 
                this._curGrowthValue = value;
        }
        [ProtoBuf.ProtoMember(5, IsRequired=true, Name="bSelectHide", DataFormat=DataFormat.TwosComplement)]
        public int bSelectHide
        {
            get => 
                this._bSelectHide;
            set => 
                this._bSelectHide = value;
        }
        [ProtoBuf.ProtoMember(6, IsRequired=true, Name="nWingAdd", DataFormat=DataFormat.TwosComplement)]
        public int nWingAdd
        {
            get => 
                this._nWingAdd;
            set => 
                this._nWingAdd = value;
        }
        /// <summary>
        /// Gives protobuf-net the store for unrecognized fields, and creates it on demand only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
