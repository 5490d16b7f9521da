/*
 * Carries one reward entry, an id paired with a state code, as a protobuf message with two
 * required int fields; the extension object keeps any fields the reader does not recognise so a
 * re-serialized copy still holds them.
 */
using ProtoBuf;
using System;
namespace RegressCumulativeRecharge
{
	[Serializable, ProtoContract(Name=@"rewardState")]
	public class rewardState : IExtensible
	{
		private int _nId;
		[ProtoMember(1, IsRequired = true, Name=@"nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}
		private int _nState;
		[ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get { return _nState; }
			set { _nState = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		public rewardState()
		{
		}
	}
}
