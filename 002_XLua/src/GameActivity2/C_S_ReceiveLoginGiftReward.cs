/*
 * Defines a protobuf-net message with one required integer, nDay, at tag 1, matching tag 1 of
 * S_C_ReceiveLoginGiftReward and of rewardNode.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ReceiveLoginGiftReward")]
	public partial class C_S_ReceiveLoginGiftReward : global::ProtoBuf.IExtensible
	{
		private int _nDay;
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative nDay costs ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDay
		{
			get { return _nDay; }
			set { _nDay = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
