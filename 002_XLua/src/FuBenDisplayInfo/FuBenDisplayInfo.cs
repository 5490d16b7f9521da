/*
 * Defines three protobuf-net message contracts for binary serialization. KingInfo carries one
 * required integer and several optional integer and string fields, GuildScoreDisPanel holds a
 * repeated list of ScoreText entries, and ScoreText carries one optional string. Each optional
 * field keeps a nullable backing value so that "unset" stays distinct from "set to zero or empty",
 * and its Specified property, ShouldSerialize method and Reset method use that value to decide
 * whether the field is written. Every class also keeps an extension object that protobuf-net fills
 * with data under field tags it does not recognize.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace FuBenDisplayInfo {
    /// <summary>
    /// The numbers 1 to 7 in the member attributes are the wire tags; changing one stops data
    /// already encoded under the old number from reading back into this field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"KingInfo")]
    public class KingInfo : IExtensible
    {
        private int _nHaveMsg;

        /// <summary>
        /// Marked required, so this field is written even when it holds 0; with TwosComplement a
        /// negative value is encoded as a plain ten-byte varint rather than zigzag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"nHaveMsg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nHaveMsg
        {
            get { return _nHaveMsg; }
            set { _nHaveMsg = value; }
        }
        /// <summary>
        /// Null means the field was absent on the wire or never assigned.
        /// </summary>
        private int? _nTeamID;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"nTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTeamID
        {
            // Reading an unset field yields 0, the same as an explicit 0; check nTeamIDSpecified
            // to tell them apart.
            get { return _nTeamID ?? default(int); }
            set { _nTeamID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTeamIDSpecified
        {
            get { return _nTeamID != null; }
            // Acts only when the request changes presence: setting true on a null field stores the
            // getter's default, so an unset field becomes an explicit 0, and setting false on a
            // set field clears it to null; any other call leaves the value as it is.
            set { if (value == (_nTeamID== null)) _nTeamID = value ? this.nTeamID : (int?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method by its name and calls it before writing, so an unset
        /// field produces no bytes at all.
        /// </summary>
        private bool ShouldSerializenTeamID() { return nTeamIDSpecified; }
        /// <summary>
        /// Clearing through the Specified property returns the field to the absent state.
        /// </summary>
        private void ResetnTeamID() { nTeamIDSpecified = false; }

        private int? _nJob;

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"nJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nJob
        {
            get { return _nJob ?? default(int); }
            set { _nJob = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nJobSpecified
        {
            get { return _nJob != null; }
            set { if (value == (_nJob== null)) _nJob = value ? this.nJob : (int?)null; }
        }
        private bool ShouldSerializenJob() { return nJobSpecified; }
        private void ResetnJob() { nJobSpecified = false; }

        private string _strName;

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strName
        {
            // Unset reads as an empty string, but assigning "" counts as set and is written as a
            // zero-length string.
            get { return _strName ?? ""; }
            set { _strName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool strNameSpecified
        {
            get { return _strName!= null; }
            set { if (value == (_strName== null)) _strName = value ? this.strName : (string)null; }
        }
        private bool ShouldSerializestrName() { return strNameSpecified; }
        private void ResetstrName() { strNameSpecified = false; }

        private string _strGuild;

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"strGuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strGuild
        {
            get { return _strGuild ?? ""; }
            set { _strGuild = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool strGuildSpecified
        {
            get { return _strGuild!= null; }
            set { if (value == (_strGuild== null)) _strGuild = value ? this.strGuild : (string)null; }
        }
        private bool ShouldSerializestrGuild() { return strGuildSpecified; }
        private void ResetstrGuild() { strGuildSpecified = false; }

        private int? _nTitleID;

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"nTitleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTitleID
        {
            get { return _nTitleID ?? default(int); }
            set { _nTitleID = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nTitleIDSpecified
        {
            get { return _nTitleID != null; }
            set { if (value == (_nTitleID== null)) _nTitleID = value ? this.nTitleID : (int?)null; }
        }
        private bool ShouldSerializenTitleID() { return nTitleIDSpecified; }
        private void ResetnTitleID() { nTitleIDSpecified = false; }

        private int? _nWin;

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"nWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWin
        {
            get { return _nWin ?? default(int); }
            set { _nWin = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool nWinSpecified
        {
            get { return _nWin != null; }
            set { if (value == (_nWin== null)) _nWin = value ? this.nWin : (int?)null; }
        }
        private bool ShouldSerializenWin() { return nWinSpecified; }
        private void ResetnWin() { nWinSpecified = false; }

        /// <summary>
        /// Created through Extensible.GetExtensionObject only when createIfMissing is true, so a
        /// message that never met unknown fields keeps this null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"GuildScoreDisPanel")]
    public class GuildScoreDisPanel : IExtensible
    {
        /// <summary>
        /// Read-only and never null; deserialization appends decoded items to this same list, so
        /// reading into an instance that already has entries adds to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ScoreText> _listText = new global::System.Collections.Generic.List<ScoreText>();
        /// <summary>
        /// An empty list writes nothing, and each item is written as its own length-delimited entry
        /// under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"listText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ScoreText> listText
        {
            get { return _listText; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ScoreText")]
    public class ScoreText : IExtensible
    {
        /// <summary>
        /// Follows the same nullable-string pattern as the strings in KingInfo: the getter turns
        /// null into "", while strDesSpecified and ShouldSerializestrDes keep an unset value out of
        /// the output.
        /// </summary>
        private string _strDes;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"strDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strDes
        {
            get { return _strDes ?? ""; }
            set { _strDes = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool strDesSpecified
        {
            get { return _strDes!= null; }
            set { if (value == (_strDes== null)) _strDes = value ? this.strDes : (string)null; }
        }
        private bool ShouldSerializestrDes() { return strDesSpecified; }
        private void ResetstrDes() { strDesSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
