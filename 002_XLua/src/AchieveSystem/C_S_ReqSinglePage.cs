using System;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// Asks for the achievements of one page (TargetPanelLogic, message 2). No file of the program
	/// gives the field's tag number, so pageid carries no ProtoMember here and is not written to the
	/// wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_ReqSinglePage")]
	public class C_S_ReqSinglePage : IExtensible
	{
		public C_S_ReqSinglePage() {}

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
