/*
 * Declare a protobuf-net message with one required int32 field, always written even when zero and
 * encoded as a two's-complement varint, plus an extension store that keeps unknown fields read
 * from the wire.
 */
namespace GameActivity
{
	[global::ProtoBuf.ProtoContractAttribute(Name = @"S_C_SearchTreasure_Action_Res")]
	[global::System.Serializable]
	public partial class S_C_SearchTreasure_Action_Res : global::ProtoBuf.IExtensible
	{

		private int _nFreeTimeCD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nFreeTimeCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nFreeTimeCD
		{
			get => _nFreeTimeCD;
			set => _nFreeTimeCD = value;
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
