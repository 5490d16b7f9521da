using System;
using ProtoBuf;

namespace TreasureHunt
{
	/// <summary>
	/// Switches the prize pool of a treasure hunt type (message 102 of TreasureHuntSytemViewData). No
	/// file of the program gives the tag numbers, so the fields carry no ProtoMember and are not
	/// written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ChangePond")]
	public class C_S_ChangePond : IExtensible
	{
		public C_S_ChangePond() {}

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
