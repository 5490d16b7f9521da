/*
 * Declares protobuf-net contracts for three messages: a list of GeniusNode entries, an upgrade
 * request naming a buff type with an auto-buy flag, and an upgrade reply holding a result code and
 * an optional GeniusNode. The field numbers in the ProtoMember attributes fix the wire layout.
 * Each class keeps unknown fields in its extension object so they are written back unchanged.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace genius
{
    [Serializable, ProtoContract(Name = @"S_C_Get_Genius_List")]
    public class S_C_Get_Genius_List : IExtensible
    {
        /// <summary>
        /// Never null; an empty list writes no field 1 at all, so a reader gets an empty list
        /// rather than null.
        /// </summary>
        private readonly List<GeniusNode> _list = new List<GeniusNode>();
        [ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GeniusNode> list { get { return _list; } }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"C_S_Genius_Upgrade")]
    public class C_S_Genius_Upgrade : IExtensible
    {
        private int _nBuffTypeID;
        private bool _bAutoBuy;
        [ProtoMember(1, IsRequired = true, Name = @"nBuffTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBuffTypeID
        {
            get { return _nBuffTypeID; }
            set { _nBuffTypeID = value; }
        }
        /// <summary>
        /// DataFormat.Default encodes the bool as a varint 0 or 1, and because the field is
        /// required, false is still written.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"bAutoBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bAutoBuy
        {
            get { return _bAutoBuy; }
            set { _bAutoBuy = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"S_C_Genius_Upgrade")]
    public class S_C_Genius_Upgrade : IExtensible
    {
        private int _nRet;
        /// <summary>
        /// Stays null unless assigned; with IsRequired false and DefaultValue(null), a null info is
        /// left off the wire, so readers must handle a reply in which only nRet arrives.
        /// </summary>
        private GeniusNode _info = null;
        [ProtoMember(1, IsRequired = true, Name = @"nRet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRet
        {
            get { return _nRet; }
            set { _nRet = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public GeniusNode info
        {
            get { return _info; }
            set { _info = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
