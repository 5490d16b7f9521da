/*
 * Describes one award entry as six required integers at tags 1 to 6, and is used as the list
 * element type by S_C_StepStepUpPanel and S_C_StepStepUpResult. Every field carries IsRequired, so
 * protobuf-net writes all six even when their value is zero, and a reader sees an explicit zero
 * rather than an absent field.
 */
using System;
using ProtoBuf;

namespace GameActivity2
{
	[ProtoContract(Name = "StepStepUpAward")]
	[Serializable]
	public class StepStepUpAward : IExtensible
	{
		private int _nItemID;

		private int _nCount;

		private int _nBind;

		private int _nIndex;

		private int _nType;

		private int _nTipsFg;

		/// <summary>
		/// Holds fields read from the wire whose tags are not in this contract. GetExtensionObject
		/// creates it only when called with createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;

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

		[ProtoMember(5, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get
			{
				return _nType;
			}
			set
			{
				_nType = value;
			}
		}

		[ProtoMember(6, IsRequired = true, Name = "nTipsFg", DataFormat = DataFormat.TwosComplement)]
		public int nTipsFg
		{
			get
			{
				return _nTipsFg;
			}
			set
			{
				_nTipsFg = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
