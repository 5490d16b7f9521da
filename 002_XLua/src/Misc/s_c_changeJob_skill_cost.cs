using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// What changing the job costs, decoded by AttributeLogic.Result_SkillCost and shown by
	/// SwitchJobPanelData. No file of the program gives the tag numbers, so the fields carry no
	/// ProtoMember and stay at their defaults after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"s_c_changeJob_skill_cost")]
	public class s_c_changeJob_skill_cost : IExtensible
	{
		public s_c_changeJob_skill_cost() {}

		private int _potential;
		public int potential
		{
			get { return _potential; }
			set { _potential = value; }
		}
		private int _silver;
		public int silver
		{
			get { return _silver; }
			set { _silver = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
