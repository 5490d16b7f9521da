/*
 * Defines a protobuf-net message of three required int fields, numbered 1 to 3, each a plain
 * property over its own backing field.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace CommonSpace
{
	[Serializable]
	[ProtoContract(Name = "sSlaveSkillInfo")]
	public class sSlaveSkillInfo : IExtensible
	{
		private int _nSkillID;

		private int _nSkillType;

		private int _nNeedGrowth;

		private IExtension extensionObject;

		/// <summary>
		/// Because the field is required, it is written even when it holds 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nSkillID", DataFormat = DataFormat.TwosComplement)]
		public int nSkillID
		{
			get
			{
				return _nSkillID;
			}
			set
			{
				_nSkillID = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nSkillType", DataFormat = DataFormat.TwosComplement)]
		public int nSkillType
		{
			get
			{
				return _nSkillType;
			}
			set
			{
				_nSkillType = value;
			}
		}

		[ProtoMember(3, IsRequired = true, Name = "nNeedGrowth", DataFormat = DataFormat.TwosComplement)]
		public int nNeedGrowth
		{
			get
			{
				return _nNeedGrowth;
			}
			set
			{
				_nNeedGrowth = value;
			}
		}

		/// <summary>
		/// Lets protobuf-net keep fields it reads but cannot match, creating the store only when
		/// createIfMissing is true, so those fields go out again on the next write.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
