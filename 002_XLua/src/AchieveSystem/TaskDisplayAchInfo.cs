using System;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// One achievement shown as a target in the task list. flag tells the change: 1 adds the entry, 2
	/// removes it, any other value updates it; exp is the progress, a long like S_C_AchieveInfo.exp.
	/// No file of the program gives the tag numbers, so the fields carry no ProtoMember.
	/// </summary>
	[Serializable, ProtoContract(Name = @"TaskDisplayAchInfo")]
	public class TaskDisplayAchInfo : IExtensible
	{
		public TaskDisplayAchInfo() {}

		private int _achieveID;
		public int achieveID
		{
			get { return _achieveID; }
			set { _achieveID = value; }
		}
		private int _flag;
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private long _exp;
		public long exp
		{
			get { return _exp; }
			set { _exp = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
