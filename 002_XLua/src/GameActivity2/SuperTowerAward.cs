/*
 * Describes one award entry as seven required integers at tags 1 to 7. Its first four tags have
 * the same names and formats as StepStepUpAward, so bytes holding only tags 1 to 4 decode into
 * either type. Tags 5 and 6 differ: bytes written as StepStepUpAward and read as this type would
 * put nType into nLayer and nTipsFg into nIsGet.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[ProtoContract(Name = "SuperTowerAward")]
	[Serializable]
	public class SuperTowerAward : IExtensible
	{
		private int _nItemID;

		private int _nCount;

		private int _nBind;

		private int _nIndex;

		private int _nLayer;

		private int _nIsGet;

		private int _nIsSpecial;

		private IExtension extensionObject;

		/// <summary>
		/// TwosComplement writes each int as a plain varint, so values from 0 to 127 take one byte
		/// and negative values take ten. Because IsRequired is set, the field is written even when
		/// its value is zero.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nItemID", DataFormat = DataFormat.TwosComplement)]
		public int nItemID
		{
			get
			{
				return _nItemID;
			}
			set
			{
				_nItemID = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nCount", DataFormat = DataFormat.TwosComplement)]
		public int nCount
		{
			get
			{
				return _nCount;
			}
			set
			{
				_nCount = value;
			}
		}

		[ProtoMember(3, IsRequired = true, Name = "nBind", DataFormat = DataFormat.TwosComplement)]
		public int nBind
		{
			get
			{
				return _nBind;
			}
			set
			{
				_nBind = value;
			}
		}

		[ProtoMember(4, IsRequired = true, Name = "nIndex", DataFormat = DataFormat.TwosComplement)]
		public int nIndex
		{
			get
			{
				return _nIndex;
			}
			set
			{
				_nIndex = value;
			}
		}

		[ProtoMember(5, IsRequired = true, Name = "nLayer", DataFormat = DataFormat.TwosComplement)]
		public int nLayer
		{
			get
			{
				return _nLayer;
			}
			set
			{
				_nLayer = value;
			}
		}

		[ProtoMember(6, IsRequired = true, Name = "nIsGet", DataFormat = DataFormat.TwosComplement)]
		public int nIsGet
		{
			get
			{
				return _nIsGet;
			}
			set
			{
				_nIsGet = value;
			}
		}

		[ProtoMember(7, IsRequired = true, Name = "nIsSpecial", DataFormat = DataFormat.TwosComplement)]
		public int nIsSpecial
		{
			get
			{
				return _nIsSpecial;
			}
			set
			{
				_nIsSpecial = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
