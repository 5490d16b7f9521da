using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// Changes to the achievements shown as targets in the task list (MiniTaskPanelLogic,
	/// MiniTaskControllerData). No file of the program gives the list's tag number, so displayList
	/// carries no ProtoMember.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_TaskDisplayAch")]
	public class S_C_TaskDisplayAch : IExtensible
	{
		public S_C_TaskDisplayAch() {}

		private readonly List<TaskDisplayAchInfo> _displayList = new List<TaskDisplayAchInfo>();
		public List<TaskDisplayAchInfo> displayList
		{
			get { return _displayList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
