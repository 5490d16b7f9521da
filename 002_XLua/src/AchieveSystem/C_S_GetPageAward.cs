using System;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// Claims the award of a whole page (TargetPanelLogic, message 5). No file of the program gives
	/// the field's tag number, so pageid carries no ProtoMember here and is not written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_GetPageAward")]
	public class C_S_GetPageAward : IExtensible
	{
		public C_S_GetPageAward() {}

		private int _pageid;
		public int pageid
		{
			get { return _pageid; }
			set { _pageid = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
