/*
 * Defines a protobuf-net message holding one required integer, nIconId, at field tag 1.
 * S_C_GetActivityFreeAwardsSucc has a field with the same name and tag.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_GetActivityFreeAwards")]
	public partial class C_S_GetActivityFreeAwards : global::ProtoBuf.IExtensible
	{
		private int _nIconId;
		/// <summary>
		/// IsRequired makes the serializer write this tag even when the value is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nIconId
		{
			get { return _nIconId; }
			set { _nIconId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
