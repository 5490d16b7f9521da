/*
 * Defines two protobuf-net contracts: S_C_LeftRankPanel and the row type LeftRankInfo that fills
 * its repeated list. Fields map to wire tags by number, so changing a tag breaks compatibility
 * with whatever sends this data. The three optional strings and the optional int each keep a
 * nullable backing field, so "never set" stays distinct from "" or 0. protobuf-net checks the
 * ShouldSerialize methods to leave unset members off the wire. Both types keep unrecognised wire
 * fields in their own extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace WeddingParty
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_LeftRankPanel")]
    [Hotfix]
    public partial class S_C_LeftRankPanel : IExtensible
    {
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net appends repeated tag-1 items to
        /// this same instance; deserializing into an existing object adds rows to any that are
        /// already there.
        /// </summary>
        private readonly List<LeftRankInfo> _listRank = new List<LeftRankInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"listRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LeftRankInfo> listRank
        {
            get { return _listRank; }
        }
        private int _nWeddingType;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds 0. Because the format
        /// is TwosComplement, a negative value is encoded as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nWeddingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWeddingType
        {
            get { return _nWeddingType; }
            set { _nWeddingType = value; }
        }
        /// <summary>
        /// A null backing field means "not specified"; this differs from "", which is still written
        /// to the wire.
        /// </summary>
        private string _strParam_1 = default(string);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strParam_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strParam_1
        {
            // Readers never see null: an unset value reads as "", so callers can't tell unset from
            // empty without strParam_1Specified.
            get { return _strParam_1 ?? ""; }
            set { _strParam_1 = value; }
        }

        /// <summary>
        /// Hidden from designers and XML serialization; this flag exists only to track presence for
        /// protobuf-net.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool strParam_1Specified
        {
            get { return _strParam_1 != null; }
            set
            {
                // The field changes only when the requested state differs from the current one.
                // For example, true while null stores the getter's "", and false while "abc"
                // resets to null; true while "abc" is a no-op.
                if (value == (_strParam_1 == null)) _strParam_1 = value
                    ? strParam_1
                    : (string)default(string);
            }
        }

        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether tag 3 is written; an
        /// unset string is skipped entirely.
        /// </summary>
        private bool ShouldSerializestrParam_1()
        {
            return strParam_1Specified;
        }

        /// <summary>
        /// protobuf-net calls this by naming convention to clear the member; it goes through the
        /// flag, so the field returns to null.
        /// </summary>
        private void ResetstrParam_1()
        {
            strParam_1Specified = false;
        }
        /// <summary>
        /// Follows the same presence pattern as strParam_1: null means unset, and the getter turns
        /// null into "".
        /// </summary>
        private string _strParam_2 = default(string);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strParam_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strParam_2
        {
            get { return _strParam_2 ?? ""; }
            set { _strParam_2 = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool strParam_2Specified
        {
            get { return _strParam_2 != null; }
            set
            {
                if (value == (_strParam_2 == null)) _strParam_2 = value
                    ? strParam_2
                    : (string)default(string);
            }
        }

        private bool ShouldSerializestrParam_2()
        {
            return strParam_2Specified;
        }

        private void ResetstrParam_2()
        {
            strParam_2Specified = false;
        }
        /// <summary>
        /// Follows the same presence pattern for tag 5.
        /// </summary>
        private string _strParam_3 = default(string);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strParam_3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strParam_3
        {
            get { return _strParam_3 ?? ""; }
            set { _strParam_3 = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool strParam_3Specified
        {
            get { return _strParam_3 != null; }
            set
            {
                if (value == (_strParam_3 == null)) _strParam_3 = value
                    ? strParam_3
                    : (string)default(string);
            }
        }

        private bool ShouldSerializestrParam_3()
        {
            return strParam_3Specified;
        }

        private void ResetstrParam_3()
        {
            strParam_3Specified = false;
        }
        /// <summary>
        /// int? lets the message record whether the sender set this value at all.
        /// </summary>
        private int? _nPlantGap = default(int?);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nPlantGap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPlantGap
        {
            // Unset reads as 0. Assigning any value, even 0, marks it specified, and it is then
            // serialized as 0.
            get { return _nPlantGap.GetValueOrDefault(default(int)); }
            set { _nPlantGap = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool nPlantGapSpecified
        {
            get { return _nPlantGap != null; }
            set
            {
                // Setting true while unset stores the current getter value, 0. Setting false
                // clears the field to null.
                if (value == (_nPlantGap == null)) _nPlantGap = value
                    ? (int?)nPlantGap
                    : default(int?);
            }
        }

        private bool ShouldSerializenPlantGap()
        {
            return nPlantGapSpecified;
        }

        private void ResetnPlantGap()
        {
            nPlantGapSpecified = false;
        }
        /// <summary>
        /// Both counts are required, so they are always written, including when they are 0.
        /// </summary>
        private int _nRemainMonNum;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nRemainMonNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRemainMonNum
        {
            get { return _nRemainMonNum; }
            set { _nRemainMonNum = value; }
        }
        private int _nTotalMonNum;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"nTotalMonNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalMonNum
        {
            get { return _nTotalMonNum; }
            set { _nTotalMonNum = value; }
        }
        /// <summary>
        /// Created lazily through GetExtensionObject; it holds fields the contract does not
        /// declare, so they can survive a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// When createIfMissing is false and no unknown fields were read, this may return null.
        /// </summary>
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeftRankInfo")]
    [Hotfix]
    public partial class LeftRankInfo : IExtensible
    {
        /// <summary>
        /// Each row's three members are required and are written even when left at their defaults.
        /// </summary>
        private int _nRank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRank
        {
            get { return _nRank; }
            set { _nRank = value; }
        }
        private string _strName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        private int _nScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nScore
        {
            get { return _nScore; }
            set { _nScore = value; }
        }
        /// <summary>
        /// A separate extension store for each row object; it is not shared with the parent
        /// message.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
