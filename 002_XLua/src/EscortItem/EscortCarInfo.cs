/*
 * Holds two protobuf-net message contracts: EscortCarPos carries a string and two floats, and
 * EscortCarInfo carries four integers. Every property just passes through to its backing field, so
 * the classes only hold data that ProtoBuf reads and writes by field number; neither class refers
 * to the other. Every member is IsRequired, so it is written even when it holds its default value.
 * Unknown wire fields are kept in extensionObject, so decoding and re-encoding does not drop them.
 */
using System;
using ProtoBuf;

namespace EscortItem
{
	[Serializable]
	[ProtoContract(Name="EscortCarPos")]
	public class EscortCarPos : IExtensible
	{
		private string _sMapId;

		private float _x;

		private float _y;

		/// <summary>
		/// Created on demand by Extensible.GetExtensionObject; it holds any fields whose tag
		/// numbers this contract does not declare.
		/// </summary>
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="sMapId", DataFormat=DataFormat.Default)]
		public string sMapId
		{
			get
			{
				return _sMapId;
			}
			set
			{
				_sMapId = value;
			}
		}

		/// <summary>
		/// x and y go on the wire as 4-byte fixed-width floats under tags 2 and 3; changing a tag
		/// or format breaks decoding of data encoded with the old layout.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="x", DataFormat=DataFormat.FixedSize)]
		public float x
		{
			get
			{
				return _x;
			}
			set
			{
				_x = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="y", DataFormat=DataFormat.FixedSize)]
		public float y
		{
			get
			{
				return _y;
			}
			set
			{
				_y = value;
			}
		}

		/// <summary>
		/// With createIfMissing false this returns the store only if unknown fields were read; with
		/// true it allocates one into extensionObject first.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	[Serializable]
	[ProtoContract(Name="EscortCarInfo")]
	public class EscortCarInfo : IExtensible
	{
		private int _nEscortCarQua;

		private int _nGetChangeFlag;

		private int _nChangeNum;

		private int _nEscortCarState;

		private IExtension extensionObject;

		/// <summary>
		/// TwosComplement is plain varint encoding, so small non-negative values take one byte and
		/// any negative value takes ten.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="nEscortCarQua", DataFormat=DataFormat.TwosComplement)]
		public int nEscortCarQua
		{
			get
			{
				return _nEscortCarQua;
			}
			set
			{
				_nEscortCarQua = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="nGetChangeFlag", DataFormat=DataFormat.TwosComplement)]
		public int nGetChangeFlag
		{
			get
			{
				return _nGetChangeFlag;
			}
			set
			{
				_nGetChangeFlag = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="nChangeNum", DataFormat=DataFormat.TwosComplement)]
		public int nChangeNum
		{
			get
			{
				return _nChangeNum;
			}
			set
			{
				_nChangeNum = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="nEscortCarState", DataFormat=DataFormat.TwosComplement)]
		public int nEscortCarState
		{
			get
			{
				return _nEscortCarState;
			}
			set
			{
				_nEscortCarState = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
