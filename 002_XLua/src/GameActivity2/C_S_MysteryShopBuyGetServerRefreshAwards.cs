/*
 * Defines a protobuf-net message carrying one required integer, nIndex, at tag 1.
 * S_C_MysteryShopBuyGetServerRefreshAwardsSucc uses the same name and tag for its first field.
 */
namespace GameActivity2 {
	using System;
	using ProtoBuf;

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_MysteryShopBuyGetServerRefreshAwards")]
	public partial class C_S_MysteryShopBuyGetServerRefreshAwards : global::ProtoBuf.IExtensible
	{
		private int _nIndex;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nIndex
		{
			get { return _nIndex; }
			set { _nIndex = value; }
		}

		/// <summary>
		/// Holds fields whose tags this class does not declare, so they survive a read-then-write
		/// round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

}
