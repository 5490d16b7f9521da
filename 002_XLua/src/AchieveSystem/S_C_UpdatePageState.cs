using System;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// State of a page's boss challenge button, read by
	/// TargetPanelData.Recieve_UpdateCurPageBtnState. bossState has the meaning of
	/// S_C_Achievesystem.bossState. No file of the program gives the tag numbers, so the fields carry
	/// no ProtoMember.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_UpdatePageState")]
	public class S_C_UpdatePageState : IExtensible
	{
		public S_C_UpdatePageState() {}

		private int _pageid;
		public int pageid
		{
			get { return _pageid; }
			set { _pageid = value; }
		}
		private int _bossState;
		public int bossState
		{
			get { return _bossState; }
			set { _bossState = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
