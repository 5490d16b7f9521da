/*
 * Defines a protobuf-net message with required integers nDay at tag 1 and nState at tag 2. These
 * match the names, tags and encoding of the first two fields of rewardNode.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_ReceiveLoginGiftReward")]
	public partial class S_C_ReceiveLoginGiftReward : global::ProtoBuf.IExtensible
	{
		private int _nDay;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nDay
		{
			get { return _nDay; }
			set { _nDay = value; }
		}

		private int _nState;
		/// <summary>
		/// The setter stores any int without validation, and the value goes on the wire even when
		/// it is 0 because the field is required.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get { return _nState; }
			set { _nState = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
