/*
 * Declares four protobuf-net message contracts whose integer fields are all marked IsRequired, so
 * each value, including 0, is written on every serialization and has no presence flag.
 * CSMsg_Refine_Wash names a destination and a source by position and item type ID, plus an
 * attribute index on the destination. SCMsg_Refine_Wash_Result returns a new attribute ID and a
 * uiRecID, and CSMsg_Refine_Wash_Recover carries a uiRecID at tag 1. Msg_C2S_Refine_Wash_Identify
 * carries a position and an identify type. Each class keeps its own extension object for tags it
 * does not map.
 */
using System;
#pragma warning disable
namespace AllTargetSpace {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSMsg_Refine_Wash")]
    public class CSMsg_Refine_Wash : global::ProtoBuf.IExtensible
    {
        public CSMsg_Refine_Wash() {}

        /// <summary>
        /// Tag numbers, not property names, identify values on the wire, so tags 1 to 5 must stay
        /// unchanged for both ends to read the same fields.
        /// </summary>
        private int _iDestPos;
        /// <summary>
        /// IsRequired makes protobuf-net write this tag even when the value is 0, which it would
        /// otherwise leave out as a default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iDestPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iDestPos
        {
            get { return _iDestPos; }
            set { _iDestPos = value; }
        }

        private int _iDestItemTypeID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iDestItemTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iDestItemTypeID
        {
            get { return _iDestItemTypeID; }
            set { _iDestItemTypeID = value; }
        }

        private int _iDestRefineAttrIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iDestRefineAttrIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iDestRefineAttrIndex
        {
            get { return _iDestRefineAttrIndex; }
            set { _iDestRefineAttrIndex = value; }
        }

        private int _iSrcPos;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iSrcPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSrcPos
        {
            get { return _iSrcPos; }
            set { _iSrcPos = value; }
        }

        private int _iSrcItemTypeID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"iSrcItemTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSrcItemTypeID
        {
            get { return _iSrcItemTypeID; }
            set { _iSrcItemTypeID = value; }
        }

        /// <summary>
        /// Same on-demand extension storage as in the other messages here; the ref argument lets
        /// the helper assign the field on first use.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Reply message whose two tags are both always written, including a zero attribute ID.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCMsg_Refine_Wash_Result")]
    public class SCMsg_Refine_Wash_Result : global::ProtoBuf.IExtensible
    {
        public SCMsg_Refine_Wash_Result() {}

        private int _iNewAttrID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iNewAttrID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iNewAttrID
        {
            get { return _iNewAttrID; }
            set { _iNewAttrID = value; }
        }

        private uint _uiRecID;
        /// <summary>
        /// Unsigned, so under TwosComplement it is written as a plain varint with no sign handling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"uiRecID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint uiRecID
        {
            get { return _uiRecID; }
            set { _uiRecID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSMsg_Refine_Wash_Recover")]
    public class CSMsg_Refine_Wash_Recover : global::ProtoBuf.IExtensible
    {
        public CSMsg_Refine_Wash_Recover() {}

        /// <summary>
        /// Held as int at tag 1, whereas SCMsg_Refine_Wash_Result holds uiRecID as uint at tag 2.
        /// Passing a value between them needs a cast, and with an unchecked cast uint 3000000000
        /// becomes int -1294967296.
        /// </summary>
        private int _uiRecID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uiRecID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int uiRecID
        {
            get { return _uiRecID; }
            set { _uiRecID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Both tags are written even when 0, as in the other messages, because IsRequired turns off
    /// the default-value skip.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Msg_C2S_Refine_Wash_Identify")]
    public class Msg_C2S_Refine_Wash_Identify : global::ProtoBuf.IExtensible
    {
        public Msg_C2S_Refine_Wash_Identify() {}

        private int _nPos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPos
        {
            get { return _nPos; }
            set { _nPos = value; }
        }

        private int _nIdentifyType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nIdentifyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nIdentifyType
        {
            get { return _nIdentifyType; }
            set { _nIdentifyType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
