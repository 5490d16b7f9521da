using System;
using ProtoBuf;

namespace AchieveSystem
{
	/// <summary>
	/// One page's red point in S_C_PageLabelRedPoint: the page id and how many of its awards can be
	/// claimed (num > 0 lights the tab). No file of the program gives the tag numbers, so the fields
	/// carry no ProtoMember and stay at their defaults after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RedPointInfo")]
	public class RedPointInfo : IExtensible
	{
		public RedPointInfo() {}

		private int _pageid;
		public int pageid
		{
			get { return _pageid; }
			set { _pageid = value; }
		}
		private int _num;
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
