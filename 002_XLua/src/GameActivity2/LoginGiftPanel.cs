/*
 * Defines a protobuf-net message with a required integer, nCountDown at tag 1, and a repeated list
 * of rewardNode entries at tag 2, each serialized as a nested message.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;
	using System.Collections.Generic;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginGiftPanel")]
	public partial class LoginGiftPanel : global::ProtoBuf.IExtensible
	{
		private int _nCountDown;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return _nCountDown; }
			set { _nCountDown = value; }
		}

		/// <summary>
		/// The list is readonly and getter-only, so callers fill the existing list, and
		/// deserialization adds one rewardNode for each tag 2 entry it reads.
		/// </summary>
		private readonly List<global::GameActivity2.rewardNode> _rewardList = new List<global::GameActivity2.rewardNode>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<global::GameActivity2.rewardNode> rewardList
		{
			get { return _rewardList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
