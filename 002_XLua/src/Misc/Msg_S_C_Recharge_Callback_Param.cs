using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// The extras text a recharge callback passes back to the SDK (InterClient,
	/// RechargeCallbackParam). No file of the program gives the field's tag number, so param carries
	/// no ProtoMember and reads null after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_S_C_Recharge_Callback_Param")]
	public class Msg_S_C_Recharge_Callback_Param : IExtensible
	{
		public Msg_S_C_Recharge_Callback_Param() {}

		private string _param;
		public string param
		{
			get { return _param; }
			set { _param = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
