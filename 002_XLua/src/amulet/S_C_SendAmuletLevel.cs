/*
 * Defines a protobuf-net message with just the two levels, cultureLevel as field 1 and forceLevel
 * as field 2. Here forceLevel is field 2, while in S_C_Amuletpreview it is field 4.
 */
namespace amulet
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_SendAmuletLevel")]
	public class S_C_SendAmuletLevel : global::ProtoBuf.IExtensible
	{
		private int _cultureLevel;
		/// <summary>
		/// IsRequired means a level of 0 is still written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cultureLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cultureLevel
		{
			get { return _cultureLevel; }
			set { _cultureLevel = value; }
		}

		private int _forceLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"forceLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int forceLevel
		{
			get { return _forceLevel; }
			set { _forceLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
