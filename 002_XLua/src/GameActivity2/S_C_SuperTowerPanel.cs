/*
 * Holds the state of a tower activity panel sent by the server. Required int counters use tags 1–4
 * and 10, four repeated lists use tags 5–8, and an optional description string uses tag 9.
 * protobuf-net fills each member from its tag. The lists are fixed targets that decoding appends
 * to, and the string's presence is tracked through sActDescSpecified, which the
 * ShouldSerialize/Reset pair exposes to the serializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "S_C_SuperTowerPanel")]
	public class S_C_SuperTowerPanel : IExtensible
	{
		private int _nCountDown;

		private int _nServerCnt;

		private int _nLayer;

		private int _nRaffleTicket;

		/// <summary>
		/// All four lists are readonly and created up front, so a new message starts with empty
		/// lists and decoded entries are added to them rather than assigned.
		/// </summary>
		private readonly List<StepStepUpButtonInfo> _ButtonList = new List<StepStepUpButtonInfo>();

		private readonly List<SuperTowerAward> _AwardPot = new List<SuperTowerAward>();

		private readonly List<SuperTowerAwardInfo> _LayerAward = new List<SuperTowerAwardInfo>();

		private readonly List<SuperTowerAwardInfo> _TreasureHuntAward = new List<SuperTowerAwardInfo>();

		private string _sActDesc;

		private int _nRemainNum;

		private IExtension extensionObject;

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

		[ProtoMember(2, IsRequired = true, Name = "nServerCnt", DataFormat = DataFormat.TwosComplement)]
		public int nServerCnt
		{
			get
			{
				return _nServerCnt;
			}
			set
			{
				_nServerCnt = value;
			}
		}

		[ProtoMember(3, IsRequired = true, Name = "nLayer", DataFormat = DataFormat.TwosComplement)]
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

		[ProtoMember(4, IsRequired = true, Name = "nRaffleTicket", DataFormat = DataFormat.TwosComplement)]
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

		[ProtoMember(5, Name = "ButtonList", DataFormat = DataFormat.Default)]
		public List<StepStepUpButtonInfo> ButtonList
		{
			get
			{
				return _ButtonList;
			}
		}

		[ProtoMember(6, Name = "AwardPot", DataFormat = DataFormat.Default)]
		public List<SuperTowerAward> AwardPot
		{
			get
			{
				return _AwardPot;
			}
		}

		[ProtoMember(7, Name = "LayerAward", DataFormat = DataFormat.Default)]
		public List<SuperTowerAwardInfo> LayerAward
		{
			get
			{
				return _LayerAward;
			}
		}

		[ProtoMember(8, Name = "TreasureHuntAward", DataFormat = DataFormat.Default)]
		public List<SuperTowerAwardInfo> TreasureHuntAward
		{
			get
			{
				return _TreasureHuntAward;
			}
		}

		[ProtoMember(9, IsRequired = false, Name = "sActDesc", DataFormat = DataFormat.Default)]
		public string sActDesc
		{
			get
			{
				// A missing description reads as an empty string, so callers never get null, even
				// though null is what marks the field as absent.
				return _sActDesc ?? "";
			}
			set
			{
				_sActDesc = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool sActDescSpecified
		{
			get
			{
				return _sActDesc != null;
			}
			set
			{
				// flag is true only when the request changes the state: asking for true while the
				// field is null, or for false while it holds text.
				bool flag = value == (_sActDesc == null);
				if (flag)
				{
					// Turning the field on stores sActDesc, which is "" for a null field, so the
					// field becomes present but empty. Turning it off clears it to null.
					_sActDesc = (value ? sActDesc : null);
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this by its name and leaves out tag 9 when no description is set.
		/// </summary>
		private bool ShouldSerializesActDesc()
		{
			return sActDescSpecified;
		}

		private void ResetsActDesc()
		{
			sActDescSpecified = false;
		}

		[ProtoMember(10, IsRequired = true, Name = "nRemainNum", DataFormat = DataFormat.TwosComplement)]
		public int nRemainNum
		{
			get
			{
				return _nRemainNum;
			}
			set
			{
				_nRemainNum = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
