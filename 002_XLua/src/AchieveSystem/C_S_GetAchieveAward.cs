using System;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// Claims the award of one achievement (TargetPanelLogic, message 3). No file of the program
	/// gives the field's tag number, so AchieveID carries no ProtoMember here and is not written to
	/// the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_GetAchieveAward")]
	public class C_S_GetAchieveAward : IExtensible
	{
		public C_S_GetAchieveAward() {}

		private int _AchieveID;
		public int AchieveID
		{
			get { return _AchieveID; }
			set { _AchieveID = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
