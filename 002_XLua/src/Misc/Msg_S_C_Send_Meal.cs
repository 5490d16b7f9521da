using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// The story stamina meal (misc talk 10, read by StorylineProxy and kept by StorylineManager):
	/// state 0 when none is ready, index into meal_configDB, and getAwardRes 1 while its reward is
	/// unclaimed. No file of the program gives the tag numbers, so the fields carry no ProtoMember
	/// and stay at their defaults after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_S_C_Send_Meal")]
	public class Msg_S_C_Send_Meal : IExtensible
	{
		public Msg_S_C_Send_Meal() {}

		private int _state;
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private int _index;
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private int _getAwardRes;
		public int getAwardRes
		{
			get { return _getAwardRes; }
			set { _getAwardRes = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
