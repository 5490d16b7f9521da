/*
 * Pairs a position with an item id as a protobuf-net message. TreasureWareInfo keeps these in
 * tSpiritList and C_S_Fusion keeps them in tSelectList.
 */
namespace TreasureWare
{
	using System;
	[System.Reflection.Obfuscation(Exclude = true)]
    [ProtoBuf.ProtoContract(Name = @"tspiritMosaic")]
    [Serializable]
    public class tspiritMosaic : ProtoBuf.IExtensible
    {
		/// <summary>
		/// The field is required with a plain int backing field, so an unset position reads and
		/// serializes as 0. Nothing here checks its range.
		/// </summary>
		private int _nPos;
		[ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nPos", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nPos
		{
			get { return _nPos; }
			set { _nPos = value; }
		}

		private int _nItemId;
		[ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nItemId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nItemId
		{
			get { return _nItemId; }
			set { _nItemId = value; }
		}
		
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
