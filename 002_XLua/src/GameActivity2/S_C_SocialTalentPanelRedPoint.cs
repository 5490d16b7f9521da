/*
 * Message holding two required int counters, nTaskRedPoint and nPointAwardsRedPoint, written as
 * fields 1 and 2 with varint encoding.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "S_C_SocialTalentPanelRedPoint")]
	public class S_C_SocialTalentPanelRedPoint : IExtensible
	{
		private int _nTaskRedPoint;

		private int _nPointAwardsRedPoint;

		private IExtension extensionObject;

		/// <summary>
		/// Field numbers, not property names, identify values on the wire, so renumbering breaks
		/// compatibility with the other side; under TwosComplement a negative value takes ten
		/// bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nTaskRedPoint", DataFormat = DataFormat.TwosComplement)]
		public int nTaskRedPoint
		{
			get
			{
				return this._nTaskRedPoint;
			}
			set
			{
				this._nTaskRedPoint = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nPointAwardsRedPoint", DataFormat = DataFormat.TwosComplement)]
		public int nPointAwardsRedPoint
		{
			get
			{
				return this._nPointAwardsRedPoint;
			}
			set
			{
				this._nPointAwardsRedPoint = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
