/*
 * Pairs an integer key with a 64-bit value in a protobuf-net message. Both fields are required, so
 * a pair with key 0 and value 0 is still written.
 */
namespace TreasureWare
{
	using System;
	[System.Reflection.Obfuscation(Exclude = true)]
    [ProtoBuf.ProtoContract(Name = @"sAttribute")]
    [Serializable]
    public class sAttribute : ProtoBuf.IExtensible
    {
		private int _key;
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int key
		{
			get { return _key; }
			set { _key = value; }
		}

		/// <summary>
		/// The value is a long, so it can hold numbers past the int range, such as 3000000000,
		/// which an int field would overflow.
		/// </summary>
		private long _value;
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long value
		{
			get { return _value; }
			set { _value = value; }
		}
		
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
