/*
 * Six required fields describing a player's look: a name string, then five integers for gender,
 * job, head icon, head background and fashion, numbered 1 to 6 for protobuf-net. The integers are
 * plain varints holding whatever codes the sender supplies, and nothing here checks their range.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "SelfServerFirstPlayerImage")]
	public class SelfServerFirstPlayerImage : IExtensible
	{
		private string _sName;
		private int _iGender;
		private int _iJob;
		private int _iHeadIcon;
		private int _iHeadBackground;
		private int _iFashion;

		/// <summary>
		/// Values on the wire are matched by field number, not by property name or order.
		/// Renumbering a member therefore breaks compatibility with peers that use the current
		/// numbers.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "sName", DataFormat = DataFormat.Default)]
		public string sName
		{
			get
			{
				return this._sName;
			}
			set
			{
				this._sName = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "iGender", DataFormat = DataFormat.TwosComplement)]
		public int iGender
		{
			get
			{
				return this._iGender;
			}
			set
			{
				this._iGender = value;
			}
		}

		[ProtoMember(3, IsRequired = true, Name = "iJob", DataFormat = DataFormat.TwosComplement)]
		public int iJob
		{
			get
			{
				return this._iJob;
			}
			set
			{
				this._iJob = value;
			}
		}

		[ProtoMember(4, IsRequired = true, Name = "iHeadIcon", DataFormat = DataFormat.TwosComplement)]
		public int iHeadIcon
		{
			get
			{
				return this._iHeadIcon;
			}
			set
			{
				this._iHeadIcon = value;
			}
		}

		[ProtoMember(5, IsRequired = true, Name = "iHeadBackground", DataFormat = DataFormat.TwosComplement)]
		public int iHeadBackground
		{
			get
			{
				return this._iHeadBackground;
			}
			set
			{
				this._iHeadBackground = value;
			}
		}

		[ProtoMember(6, IsRequired = true, Name = "iFashion", DataFormat = DataFormat.TwosComplement)]
		public int iFashion
		{
			get
			{
				return this._iFashion;
			}
			set
			{
				this._iFashion = value;
			}
		}

		private IExtension extensionObject;

		/// <summary>
		/// Once this store exists, fields from the wire that this contract lacks are kept in it and
		/// written back out when the message is serialized again.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
