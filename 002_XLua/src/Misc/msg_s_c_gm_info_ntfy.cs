using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// The customer service panel's data: the recharge amount needed and the service contact. No file
	/// of the program gives the tag numbers, so the fields carry no ProtoMember and stay at their
	/// defaults after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"msg_s_c_gm_info_ntfy")]
	public class msg_s_c_gm_info_ntfy : IExtensible
	{
		public msg_s_c_gm_info_ntfy() {}

		private int _rechargeLimit;
		public int rechargeLimit
		{
			get { return _rechargeLimit; }
			set { _rechargeLimit = value; }
		}
		private string _qq;
		public string qq
		{
			get { return _qq; }
			set { _qq = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
