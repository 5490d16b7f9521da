using System;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// The player's rank on the achievement panel, decoded by TargetPanelLogic.UpdatePanelRank. No
	/// file of the program gives the field's tag number, so rank carries no ProtoMember and reads 0
	/// after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_UpdatePanelRank")]
	public class S_C_UpdatePanelRank : IExtensible
	{
		public S_C_UpdatePanelRank() {}

		private int _rank;
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
