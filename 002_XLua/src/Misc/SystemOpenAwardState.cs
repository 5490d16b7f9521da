using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// The reward state of one function preview entry: its id, the claim state (a
	/// SystemOpenAwardsGetStates value) and whether the level and the task conditions are met. No
	/// file of the program gives the tag numbers, so the fields carry no ProtoMember and stay at
	/// their defaults after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"SystemOpenAwardState")]
	public class SystemOpenAwardState : IExtensible
	{
		public SystemOpenAwardState() {}

		private int _id;
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _state;
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private bool _levelLimit;
		public bool levelLimit
		{
			get { return _levelLimit; }
			set { _levelLimit = value; }
		}
		private bool _task150Limit;
		public bool task150Limit
		{
			get { return _task150Limit; }
			set { _task150Limit = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
