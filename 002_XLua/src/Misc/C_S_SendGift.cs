using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Sends a gift to the anchor (misc message 120). No file of the program gives the tag numbers,
	/// so the fields carry no ProtoMember and are not written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_SendGift")]
	public class C_S_SendGift : IExtensible
	{
		public C_S_SendGift() {}

		private int _nItemId;
		public int nItemId
		{
			get { return _nItemId; }
			set { _nItemId = value; }
		}
		private int _nNum;
		public int nNum
		{
			get { return _nNum; }
			set { _nNum = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
