/*
 * Defines a protobuf-net message holding one integer pair, nKey as field 1 and nValue as field 2.
 * SingleElixirInfo keeps lists of these pairs in YaoHunInfo and NeiDanInfo.
 */
namespace alchemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ScheduleStruct")]
	public class ScheduleStruct : global::ProtoBuf.IExtensible
	{
		private int _nKey;
		/// <summary>
		/// TwosComplement writes a plain varint, so 5 takes one byte while any negative value takes
		/// ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nKey
		{
			get { return _nKey; }
			set { _nKey = value; }
		}

		private int _nValue;
		/// <summary>
		/// With IsRequired set, the value is written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nValue
		{
			get { return _nValue; }
			set { _nValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
