using System;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// Starts the boss challenge of a page (TargetPanelLogic, message 4); pageid is the page, not a
	/// boss. No file of the program gives the field's tag number, so pageid carries no ProtoMember
	/// here and is not written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ChallengeBoss")]
	public class C_S_ChallengeBoss : IExtensible
	{
		public C_S_ChallengeBoss() {}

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
