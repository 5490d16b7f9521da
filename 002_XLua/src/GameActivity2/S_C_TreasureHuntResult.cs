/*
 * Reports the outcome of a treasure-hunt attempt with required ints for result type, layer, server
 * count and remaining number, two repeated award lists and an optional description. The members
 * and the presence pattern match the panel message, but the wire tags differ: LayerAward is tag 7
 * after awardList at tag 4, and sActDesc and nRemainNum use tags 8 and 9. Each tag must match the
 * sender's definition of this message, not the panel's.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "S_C_TreasureHuntResult")]
	public class S_C_TreasureHuntResult : IExtensible
	{
		private int _nResultType;

		private int _nLayer;

		private int _nServerCnt;

		/// <summary>
		/// Both lists are created here and never replaced, so decoding appends to them, and they
		/// are empty, not null, when the message has no entries.
		/// </summary>
		private readonly List<SuperTowerAward> _awardList = new List<SuperTowerAward>();

		private readonly List<SuperTowerAwardInfo> _LayerAward = new List<SuperTowerAwardInfo>();

		private string _sActDesc;

		private int _nRemainNum;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = "nResultType", DataFormat = DataFormat.TwosComplement)]
		public int nResultType
		{
			get
			{
				return _nResultType;
			}
			set
			{
				_nResultType = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nLayer", DataFormat = DataFormat.TwosComplement)]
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

		[ProtoMember(3, IsRequired = true, Name = "nServerCnt", DataFormat = DataFormat.TwosComplement)]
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

		[ProtoMember(4, Name = "awardList", DataFormat = DataFormat.Default)]
		public List<SuperTowerAward> awardList
		{
			get
			{
				return _awardList;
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

		[ProtoMember(8, IsRequired = false, Name = "sActDesc", DataFormat = DataFormat.Default)]
		public string sActDesc
		{
			get
			{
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
				// This works as in the panel message. For example, with _sActDesc null, setting
				// true stores "" and setting false leaves it unchanged.
				bool flag = value == (_sActDesc == null);
				if (flag)
				{
					_sActDesc = (value ? sActDesc : null);
				}
			}
		}

		private bool ShouldSerializesActDesc()
		{
			return sActDescSpecified;
		}

		private void ResetsActDesc()
		{
			// Clearing the field to null makes ShouldSerializesActDesc return false, so tag 8 is
			// left out when the message is written.
			sActDescSpecified = false;
		}

		[ProtoMember(9, IsRequired = true, Name = "nRemainNum", DataFormat = DataFormat.TwosComplement)]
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
