using System;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// Whether the nation events open today (nFlag 1 yes), misc talk 16 in InterClient. No file of
	/// the program gives the field's tag number, so nFlag carries no ProtoMember and reads 0 after a
	/// decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_TodayWillOpenGYGT")]
	public class S_C_TodayWillOpenGYGT : IExtensible
	{
		public S_C_TodayWillOpenGYGT() {}

		private int _nFlag;
		public int nFlag
		{
			get { return _nFlag; }
			set { _nFlag = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
