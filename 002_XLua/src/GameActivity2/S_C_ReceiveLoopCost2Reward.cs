/*
 * Reply message with two required integers: nRemainNum as field 1 and nCanReceiveNum as field 2.
 * Both are plain varints. Because they are marked required, protobuf-net writes each one even when
 * it is 0.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "S_C_ReceiveLoopCost2Reward")]
	public class S_C_ReceiveLoopCost2Reward : IExtensible
	{
		private int _nRemainNum;
		private int _nCanReceiveNum;

		[ProtoMember(1, IsRequired = true, Name = "nRemainNum", DataFormat = DataFormat.TwosComplement)]
		public int nRemainNum
		{
			get
			{
				return this._nRemainNum;
			}
			set
			{
				this._nRemainNum = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nCanReceiveNum", DataFormat = DataFormat.TwosComplement)]
		public int nCanReceiveNum
		{
			get
			{
				return this._nCanReceiveNum;
			}
			set
			{
				this._nCanReceiveNum = value;
			}
		}

		private IExtension extensionObject;

		/// <summary>
		/// Holds fields from the wire that this contract does not declare. The store is created
		/// only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
