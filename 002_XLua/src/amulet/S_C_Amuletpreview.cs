/*
 * Defines a protobuf-net message carrying two parallel sets of integers: a level, an experience
 * value and an award state for culture (fields 1 to 3), then the same three for force (fields 4 to
 * 6). Each field is marked IsRequired, so all six are written even when they are 0.
 * S_C_SendAmuletLevel repeats only the two levels.
 */
namespace amulet
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_Amuletpreview")]
	public class S_C_Amuletpreview : global::ProtoBuf.IExtensible
	{
		private int _cultureLevel;
		/// <summary>
		/// TwosComplement encodes the level as a plain varint, so a value up to 127 takes one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cultureLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cultureLevel
		{
			get { return _cultureLevel; }
			set { _cultureLevel = value; }
		}

		private int _cultureExp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cultureExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cultureExp
		{
			get { return _cultureExp; }
			set { _cultureExp = value; }
		}

		/// <summary>
		/// The state is sent as an int, and its meaning is left to the code that reads it.
		/// </summary>
		private int _cultureAwardState;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"cultureAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cultureAwardState
		{
			get { return _cultureAwardState; }
			set { _cultureAwardState = value; }
		}

		private int _forceLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"forceLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int forceLevel
		{
			get { return _forceLevel; }
			set { _forceLevel = value; }
		}

		private int _forceExp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"forceExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int forceExp
		{
			get { return _forceExp; }
			set { _forceExp = value; }
		}

		private int _forceAwardState;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"forceAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int forceAwardState
		{
			get { return _forceAwardState; }
			set { _forceAwardState = value; }
		}

		/// <summary>
		/// Keeps unknown fields from incoming data so that they survive being serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
