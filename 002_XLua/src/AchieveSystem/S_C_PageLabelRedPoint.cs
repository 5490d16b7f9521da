using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// Red points of the achievement page tabs, decoded by TargetPanelLogic.UpdateRedPointData. No
	/// file of the program gives the list's tag number, so RedPointList carries no ProtoMember and is
	/// empty after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_PageLabelRedPoint")]
	public class S_C_PageLabelRedPoint : IExtensible
	{
		public S_C_PageLabelRedPoint() {}

		private readonly List<RedPointInfo> _RedPointList = new List<RedPointInfo>();
		public List<RedPointInfo> RedPointList
		{
			get { return _RedPointList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
