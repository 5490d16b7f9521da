using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Asks to change the player's job to newJob (misc message 114). No file of the program gives the
	/// field's tag number, so newJob carries no ProtoMember and is not written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"c_s_changeJob")]
	public class c_s_changeJob : IExtensible
	{
		public c_s_changeJob() {}

		private int _newJob;
		public int newJob
		{
			get { return _newJob; }
			set { _newJob = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
