/*
 * Declares protobuf-net message contracts that code elsewhere serializes and deserializes; the
 * classes hold data and have no logic. S_C_SpiritEquipAllAttr and S_C_SpiritEquipHoleInfo each
 * wrap one repeated field of nested messages (singleAttribe and singleHoleInfo). C_S_ReqPurify and
 * S_C_PurifySuccessInfo each carry a single required integer. The number in each ProtoMember
 * attribute is the field's wire identity, so renaming a property keeps old payloads readable but
 * renumbering a field does not.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SpiritEquip
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_SpiritEquipAllAttr")]
    public class S_C_SpiritEquipAllAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once and has no setter, so protobuf-net fills the existing instance
        /// when decoding. Callers add to it or clear it rather than replace it. A message with no
        /// entries decodes to an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<singleAttribe> _SpiritEquipAttr = new global::System.Collections.Generic.List<singleAttribe>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"SpiritEquipAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<singleAttribe> SpiritEquipAttr
        {
            get { return _SpiritEquipAttr; }
        }
        /// <summary>
        /// Stays null until protobuf-net has unknown fields to keep, which it then writes back out
        /// when this object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through an
        /// IExtensible reference. It lazily creates the extension store only when createIfMissing
        /// is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"singleAttribe")]
    public class singleAttribe : global::ProtoBuf.IExtensible
    {
        private int _attribeCode;
        /// <summary>
        /// Because IsRequired is true, the field is always written, even when its value is 0.
        /// TwosComplement means a plain varint, so a negative code takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"attribeCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attribeCode
        {
            get { return _attribeCode; }
            set { _attribeCode = value; }
        }
		
		private long _attribeValue;
		/// <summary>
		/// Written as a 64-bit varint, so the full long range survives the round trip.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"attribeValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long attribeValue
		{
			get { return _attribeValue;}
			set { _attribeValue = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"C_S_ReqPurify")]
    public class C_S_ReqPurify : global::ProtoBuf.IExtensible
    {
        private int _position;
        /// <summary>
        /// The position is the only payload of this message and is always sent, including 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_PurifySuccessInfo")]
    public class S_C_PurifySuccessInfo : global::ProtoBuf.IExtensible
    {
        private int _isSuccess;
        /// <summary>
        /// This is an int rather than a bool, so the wire carries whatever integer the sender sets.
        /// Nothing here restricts it to 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_SpiritEquipHoleInfo")]
    public class S_C_SpiritEquipHoleInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is the same read-only repeated pattern as SpiritEquipAttr: each singleHoleInfo is
        /// encoded as its own length-prefixed entry under field 1, and entries decode in order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<singleHoleInfo> _holeList = new global::System.Collections.Generic.List<singleHoleInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"holeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<singleHoleInfo> holeList
        {
            get { return _holeList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"singleHoleInfo")]
    public class singleHoleInfo : global::ProtoBuf.IExtensible
    {
        private int _position;
        /// <summary>
        /// The position and the state are both required, so every hole entry on the wire carries
        /// both numbers, even when they are zero.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        private int _state;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
