using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Answer to C_S_SendGift, decoded by AnchorSystemViewData.Result_SendSucc. No file of the
	/// program gives the field's tag number, so bSuccess carries no ProtoMember and reads false after
	/// a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_SendGift")]
	public class S_C_SendGift : IExtensible
	{
		public S_C_SendGift() {}

		private bool _bSuccess;
		public bool bSuccess
		{
			get { return _bSuccess; }
			set { _bSuccess = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
