using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Asks an NPC driver to carry the player to a map (misc message 115). No file of the program
	/// gives the tag numbers, so the fields carry no ProtoMember and are not written to the wire.
	/// </summary>
	[Serializable, ProtoContract(Name = @"C_S_NpcTransfer")]
	public class C_S_NpcTransfer : IExtensible
	{
		public C_S_NpcTransfer() {}

		private uint _nNpcId;
		public uint nNpcId
		{
			get { return _nNpcId; }
			set { _nNpcId = value; }
		}
		private int _nNpcDefId;
		public int nNpcDefId
		{
			get { return _nNpcDefId; }
			set { _nNpcDefId = value; }
		}
		private string _sDestMapId;
		public string sDestMapId
		{
			get { return _sDestMapId; }
			set { _sDestMapId = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
