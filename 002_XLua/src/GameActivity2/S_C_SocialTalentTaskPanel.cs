/*
 * Message that carries remainTime, nTotalPoint and a repeated list of SocialTalentSingleTask
 * entries; the two ints are required fields 1 and 2, and the list is field 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "S_C_SocialTalentTaskPanel")]
	public class S_C_SocialTalentTaskPanel : IExtensible
	{
		private int _remainTime;

		private int _nTotalPoint;

		/// <summary>
		/// Readonly and pre-created: deserialization adds each decoded task to this instance, and
		/// an empty list writes nothing for field 3.
		/// </summary>
		private readonly List<SocialTalentSingleTask> _list = new List<SocialTalentSingleTask>();

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = "remainTime", DataFormat = DataFormat.TwosComplement)]
		public int remainTime
		{
			get
			{
				return this._remainTime;
			}
			set
			{
				this._remainTime = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nTotalPoint", DataFormat = DataFormat.TwosComplement)]
		public int nTotalPoint
		{
			get
			{
				return this._nTotalPoint;
			}
			set
			{
				this._nTotalPoint = value;
			}
		}

		[ProtoMember(3, Name = "list", DataFormat = DataFormat.Default)]
		public List<SocialTalentSingleTask> list
		{
			get
			{
				return this._list;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
