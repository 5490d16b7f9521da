/*
 * Models a protobuf-net message with two required ints, an optional int held in a nullable field,
 * and a repeated double list. The Specified property and the ShouldSerialize and Reset methods
 * follow the protobuf-net and ComponentModel conventions that decide whether tag 3 is written.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Get_Goods_Req")]
	[Hotfix]
	public class CSMsg_Get_Goods_Req : IExtensible
	{
		private int _iType;
		private int _iPage;
		private int? _iTypeParam;
		/// <summary>
		/// This list is read-only, so it is filled with Add, or by deserialization appending into
		/// it, and never replaced.
		/// </summary>
		private readonly List<double> _aConsignmentItemID = new List<double>();
		private IExtension extensionObject;
		public CSMsg_Get_Goods_Req()
		{
		}

		[ProtoMember(1, IsRequired=true, Name="iType", DataFormat=DataFormat.TwosComplement)]
		public int iType
		{
			get
			{
				return this._iType;
			}
			set
			{
				this._iType = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="iPage", DataFormat=DataFormat.TwosComplement)]
		public int iPage
		{
			get
			{
				return this._iPage;
			}
			set
			{
				this._iPage = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name="iTypeParam", DataFormat=DataFormat.TwosComplement)]
		public int iTypeParam
		{
			get
			{
				// Reads as 0 when unset, so an explicit 0 can only be told apart from absence
				// through iTypeParamSpecified.
				return this._iTypeParam.GetValueOrDefault();
			}
			set
			{
				this._iTypeParam = value;
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool iTypeParamSpecified
		{
			get
			{
				return this._iTypeParam.HasValue;
			}
			set
			{
				// Acts only on a change. Setting true on an unset value stores 0, the getter's
				// default, and setting false clears the value so tag 3 is skipped.
				if (value != this._iTypeParam.HasValue)
				{
					this._iTypeParam = value ? (int?)this.iTypeParam : null;
				}
			}
		}

		private bool ShouldSerializeiTypeParam()
		{
			return this.iTypeParamSpecified;
		}

		private void ResetiTypeParam()
		{
			this.iTypeParamSpecified = false;
		}

		[ProtoMember(4, Name="aConsignmentItemID", DataFormat=DataFormat.TwosComplement)]
		public List<double> aConsignmentItemID
		{
			get
			{
				return this._aConsignmentItemID;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
