using System;
using ProtoBuf;

namespace TreasureHunt
{
	/// <summary>
	/// The pool a treasure hunt type switched to, decoded by
	/// TreasureHuntSytemViewData.Result_ChangePondInfo. No file of the program gives the tag numbers,
	/// so the fields carry no ProtoMember and stay at their defaults after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_ChangePondSucc")]
	public class S_C_ChangePondSucc : IExtensible
	{
		public S_C_ChangePondSucc() {}

		private int _nType;
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private int _nKey;
		public int nKey
		{
			get { return _nKey; }
			set { _nKey = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
