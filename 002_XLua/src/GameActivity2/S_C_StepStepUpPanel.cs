/*
 * Describes a panel message serialized by protobuf-net under the contract name
 * S_C_StepStepUpPanel, made of four required integers, a required string and three repeated lists.
 * The lists are built once at construction and exposed without setters, so callers fill or clear
 * them in place and they are never null. Tags that arrive on the wire but are not in this contract
 * are kept in the extension object, so they survive re-serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameActivity2
{
	[ProtoContract(Name = "S_C_StepStepUpPanel")]
	[Serializable]
	public class S_C_StepStepUpPanel : IExtensible
	{
		private int _nCountDown;

		private string _Describe;

		private readonly List<RecordInfo> _ListRecord = new List<RecordInfo>();

		private int _nFreeCnt;

		private readonly List<StepStepUpAward> _awards = new List<StepStepUpAward>();

		private readonly List<StepStepUpButtonInfo> _ButtonList = new List<StepStepUpButtonInfo>();

		private int _nRaffleTicket;

		private IExtension extensionObject;

		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is zero. TwosComplement
		/// encodes it as a plain varint, so 5 takes one byte but any negative value takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nCountDown", DataFormat = DataFormat.TwosComplement)]
		public int nCountDown
		{
			get
			{
				return _nCountDown;
			}
			set
			{
				_nCountDown = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "Describe", DataFormat = DataFormat.Default)]
		public string Describe
		{
			get
			{
				return _Describe;
			}
			set
			{
				_Describe = value;
			}
		}

		[ProtoMember(3, Name = "ListRecord", DataFormat = DataFormat.Default)]
		public List<RecordInfo> ListRecord
		{
			get
			{
				return _ListRecord;
			}
		}

		[ProtoMember(4, IsRequired = true, Name = "nFreeCnt", DataFormat = DataFormat.TwosComplement)]
		public int nFreeCnt
		{
			get
			{
				return _nFreeCnt;
			}
			set
			{
				_nFreeCnt = value;
			}
		}

		[ProtoMember(5, Name = "awards", DataFormat = DataFormat.Default)]
		public List<StepStepUpAward> awards
		{
			get
			{
				return _awards;
			}
		}

		[ProtoMember(6, Name = "ButtonList", DataFormat = DataFormat.Default)]
		public List<StepStepUpButtonInfo> ButtonList
		{
			get
			{
				return _ButtonList;
			}
		}

		[ProtoMember(7, IsRequired = true, Name = "nRaffleTicket", DataFormat = DataFormat.TwosComplement)]
		public int nRaffleTicket
		{
			get
			{
				return _nRaffleTicket;
			}
			set
			{
				_nRaffleTicket = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
