/*
 * Declares protobuf-net contracts for a login award panel and for claiming an award from it, plus
 * a goods node holding two required ints. S_C_LogInAwardPanel carries a day count and a repeated
 * list of LogInAwardNode entries. C_S_GetLogInAward sends one day number, and
 * S_C_GetLogInAwardSucc returns a single LogInAwardNode. The field numbers in the ProtoMember
 * attributes, not the property names, define the wire layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ElreFen
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LogInAwardNode")]
    public class LogInAwardNode : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields of a node are required, so each node always writes nDays and nState, even
        /// when they are 0.
        /// </summary>
        private int _nDays;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDays
        {
            get { return _nDays; }
            set { _nDays = value; }
        }

        private int _nState;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return _nState; }
            set { _nState = value; }
        }
      
        /// <summary>
        /// Holds unknown fields that protobuf-net keeps. It is created lazily by the
        /// GetExtensionObject helper and stays null until something asks for it with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopGoodsNode")]
    public class ShopGoodsNode : global::ProtoBuf.IExtensible
    {
        private int _nGoodsId;
        /// <summary>
        /// The goods ID and nCanBuyTimes are both required fields, written on every serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nGoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGoodsId
        {
            get { return _nGoodsId; }
            set { _nGoodsId = value; }
        }

        private int _nCanBuyTimes;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nCanBuyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nCanBuyTimes
        {
            get { return _nCanBuyTimes; }
            set { _nCanBuyTimes = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_LogInAwardPanel")]
    public class S_C_LogInAwardPanel : global::ProtoBuf.IExtensible
    {
        private int _nDays;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDays
        {
            get { return _nDays; }
            set { _nDays = value; }
        }

        /// <summary>
        /// The list is readonly and created eagerly, so it is never null. Deserialization adds each
        /// repeated field 2 node to it, and a panel with no nodes writes only nDays.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ElreFen.LogInAwardNode> _awardState = new global::System.Collections.Generic.List<ElreFen.LogInAwardNode>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"awardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ElreFen.LogInAwardNode> awardState
        {
            get { return _awardState; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_GetLogInAward")]
    public class C_S_GetLogInAward : global::ProtoBuf.IExtensible
    {
        private int _nDays;
        /// <summary>
        /// This is the only field in the message and it is required, so the day number is always
        /// sent, even as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nDays
        {
            get { return _nDays; }
            set { _nDays = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_GetLogInAwardSucc")]
    public class S_C_GetLogInAwardSucc : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This nested message starts as null and has no Specified flag. IsRequired marks it as
        /// always present, so a sender should assign a LogInAwardNode before serializing. It is
        /// embedded as a length-delimited submessage in field 1.
        /// </summary>
        private LogInAwardNode _awardState;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"awardState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LogInAwardNode awardState
        {
            get { return _awardState; }
            set { _awardState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
