/*
 * Defines a protobuf-net message with two required integers, nIndex at tag 1 and nState at tag 2.
 * nIndex shares its name and tag with C_S_MysteryShopBuyGetServerRefreshAwards.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_MysteryShopBuyGetServerRefreshAwardsSucc")]
	public partial class S_C_MysteryShopBuyGetServerRefreshAwardsSucc : global::ProtoBuf.IExtensible
	{
		private int _nIndex;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nIndex
		{
			get { return _nIndex; }
			set { _nIndex = value; }
		}

		private int _nState;
		/// <summary>
		/// The property stores any int without checking it, and a negative value is encoded as a
		/// ten-byte varint.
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
