/*
 * Declares a protobuf-net message made of two required ints around a repeated list of key/value
 * entries, plus the entry type itself. The list is allocated in the constructor and exposed
 * get-only. Decoding appends each sAttribute to it in wire order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeautySystem
{
	[Serializable, ProtoContract(Name = @"S_C_OpenAllData")]
	public class S_C_OpenAllData : IExtensible
	{
		/// <summary>
		/// Allocating here keeps attributeList non-null for callers, and it gives protobuf-net a
		/// list to append into, since the property has no setter.
		/// </summary>
		public S_C_OpenAllData() => _attributeList = new List<sAttribute>();

        private int _unLockAllBeauty;
        [ProtoMember(1, IsRequired = true, Name = @"unLockAllBeauty", DataFormat = DataFormat.TwosComplement)]
        public int unLockAllBeauty
        {
            get => _unLockAllBeauty;
            set => _unLockAllBeauty = value;
        }

        private readonly System.Collections.Generic.List<sAttribute> _attributeList;
        /// <summary>
        /// Each sAttribute is written as its own length-delimited nested message with tag 2,
        /// between the two int fields.
        /// </summary>
        [ProtoMember(2, Name = @"attributeList", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<sAttribute> attributeList
        {
            get => _attributeList;
        }

        private int _nAllCE;
        [ProtoMember(3, IsRequired = true, Name = @"nAllCE", DataFormat = DataFormat.TwosComplement)]
        public int nAllCE
        {
            get => _nAllCE;
            set => _nAllCE = value;
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	/// <summary>
	/// Holds one int key and one long value. Both are required, so an entry with key 5 and value 0
	/// still writes both fields, and the zero is not dropped.
	/// </summary>
	[Serializable, ProtoContract(Name = @"sAttribute")]
	public class sAttribute : IExtensible
	{
        private int _key;
        [ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = DataFormat.TwosComplement)]
        public int key
        {
            get => _key;
            set => _key = value;
        }

        private long _value;
        [ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        public long value
        {
            get => _value;
            set => _value = value;
        }
        /// <summary>
        /// Keeps unrecognized fields from a received entry so they are written back if the entry is
        /// serialized again.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
