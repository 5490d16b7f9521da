using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Tells the server the player's real-name and adult flags (misc message 110). No file of the
	/// program gives the tag numbers, so the fields carry no ProtoMember and are not written to the
	/// wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"c_s_player_limit_info")]
	public class c_s_player_limit_info : IExtensible
	{
		public c_s_player_limit_info() {}

		private int _realName;
		public int realName
		{
			get { return _realName; }
			set { _realName = value; }
		}
		private int _adult;
		public int adult
		{
			get { return _adult; }
			set { _adult = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
