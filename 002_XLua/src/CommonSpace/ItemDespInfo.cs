/*
 * Defines a protobuf-net message for one item: nineteen required integer fields numbered 1 to 19,
 * one optional field 20, and a store for unknown fields. Each public property only reads or writes
 * its own backing field, with no checks. Field 20 keeps whether it is present in a nullable
 * backing field. The Specified property, ShouldSerialize method and Reset method all read or
 * change that presence, and it decides whether field 20 is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace CommonSpace
{
	[Serializable]
	[ProtoContract(Name = "ItemDespInfo")]
	public class ItemDespInfo : IExtensible
	{
		private int _nItemID;

		private int _nPos;

		private int _nUpGrade;

		private int _nUpPower;

		private long _nUpVitality;

		private int _nUpDef;

		private int _nUpMagicDef;

		private int _nWashAdd1;

		private int _nWashFlag1;

		private int _nWashAdd2;

		private int _nWashFlag2;

		private int _nWashAdd3;

		private int _nWashFlag3;

		private int _nWashAdd4;

		private int _nWashFlag4;

		private int _nWashAdd5;

		private int _nWashFlag5;

		private int _nWashAdd6;

		private int _nWashFlag6;

		/// <summary>
		/// Null means field 20 is absent, which keeps "never set" apart from an explicit 0.
		/// </summary>
		private int? _nUpPowerMax;

		private IExtension extensionObject;

		/// <summary>
		/// Being required, fields 1 to 19 are written even when they hold 0. TwosComplement is a
		/// plain varint, so any negative value takes ten bytes on the wire.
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

		[ProtoMember(2, IsRequired = true, Name = "nPos", DataFormat = DataFormat.TwosComplement)]
		public int nPos
		{
			get
			{
				return _nPos;
			}
			set
			{
				_nPos = value;
			}
		}

		[ProtoMember(3, IsRequired = true, Name = "nUpGrade", DataFormat = DataFormat.TwosComplement)]
		public int nUpGrade
		{
			get
			{
				return _nUpGrade;
			}
			set
			{
				_nUpGrade = value;
			}
		}

		[ProtoMember(4, IsRequired = true, Name = "nUpPower", DataFormat = DataFormat.TwosComplement)]
		public int nUpPower
		{
			get
			{
				return _nUpPower;
			}
			set
			{
				_nUpPower = value;
			}
		}

		/// <summary>
		/// Field 5 is the only long in the message. A value such as 3000000000 fits here but would
		/// not fit any of the int fields.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = "nUpVitality", DataFormat = DataFormat.TwosComplement)]
		public long nUpVitality
		{
			get
			{
				return _nUpVitality;
			}
			set
			{
				_nUpVitality = value;
			}
		}

		[ProtoMember(6, IsRequired = true, Name = "nUpDef", DataFormat = DataFormat.TwosComplement)]
		public int nUpDef
		{
			get
			{
				return _nUpDef;
			}
			set
			{
				_nUpDef = value;
			}
		}

		[ProtoMember(7, IsRequired = true, Name = "nUpMagicDef", DataFormat = DataFormat.TwosComplement)]
		public int nUpMagicDef
		{
			get
			{
				return _nUpMagicDef;
			}
			set
			{
				_nUpMagicDef = value;
			}
		}

		[ProtoMember(8, IsRequired = true, Name = "nWashAdd1", DataFormat = DataFormat.TwosComplement)]
		public int nWashAdd1
		{
			get
			{
				return _nWashAdd1;
			}
			set
			{
				_nWashAdd1 = value;
			}
		}

		[ProtoMember(9, IsRequired = true, Name = "nWashFlag1", DataFormat = DataFormat.TwosComplement)]
		public int nWashFlag1
		{
			get
			{
				return _nWashFlag1;
			}
			set
			{
				_nWashFlag1 = value;
			}
		}

		[ProtoMember(10, IsRequired = true, Name = "nWashAdd2", DataFormat = DataFormat.TwosComplement)]
		public int nWashAdd2
		{
			get
			{
				return _nWashAdd2;
			}
			set
			{
				_nWashAdd2 = value;
			}
		}

		[ProtoMember(11, IsRequired = true, Name = "nWashFlag2", DataFormat = DataFormat.TwosComplement)]
		public int nWashFlag2
		{
			get
			{
				return _nWashFlag2;
			}
			set
			{
				_nWashFlag2 = value;
			}
		}

		[ProtoMember(12, IsRequired = true, Name = "nWashAdd3", DataFormat = DataFormat.TwosComplement)]
		public int nWashAdd3
		{
			get
			{
				return _nWashAdd3;
			}
			set
			{
				_nWashAdd3 = value;
			}
		}

		[ProtoMember(13, IsRequired = true, Name = "nWashFlag3", DataFormat = DataFormat.TwosComplement)]
		public int nWashFlag3
		{
			get
			{
				return _nWashFlag3;
			}
			set
			{
				_nWashFlag3 = value;
			}
		}

		[ProtoMember(14, IsRequired = true, Name = "nWashAdd4", DataFormat = DataFormat.TwosComplement)]
		public int nWashAdd4
		{
			get
			{
				return _nWashAdd4;
			}
			set
			{
				_nWashAdd4 = value;
			}
		}

		[ProtoMember(15, IsRequired = true, Name = "nWashFlag4", DataFormat = DataFormat.TwosComplement)]
		public int nWashFlag4
		{
			get
			{
				return _nWashFlag4;
			}
			set
			{
				_nWashFlag4 = value;
			}
		}

		[ProtoMember(16, IsRequired = true, Name = "nWashAdd5", DataFormat = DataFormat.TwosComplement)]
		public int nWashAdd5
		{
			get
			{
				return _nWashAdd5;
			}
			set
			{
				_nWashAdd5 = value;
			}
		}

		[ProtoMember(17, IsRequired = true, Name = "nWashFlag5", DataFormat = DataFormat.TwosComplement)]
		public int nWashFlag5
		{
			get
			{
				return _nWashFlag5;
			}
			set
			{
				_nWashFlag5 = value;
			}
		}

		[ProtoMember(18, IsRequired = true, Name = "nWashAdd6", DataFormat = DataFormat.TwosComplement)]
		public int nWashAdd6
		{
			get
			{
				return _nWashAdd6;
			}
			set
			{
				_nWashAdd6 = value;
			}
		}

		[ProtoMember(19, IsRequired = true, Name = "nWashFlag6", DataFormat = DataFormat.TwosComplement)]
		public int nWashFlag6
		{
			get
			{
				return _nWashFlag6;
			}
			set
			{
				_nWashFlag6 = value;
			}
		}

		/// <summary>
		/// Field 20 is written only when ShouldSerializenUpPowerMax returns true, so assigning any
		/// value here, even 0, makes it appear on the wire.
		/// </summary>
		[ProtoMember(20, IsRequired = false, Name = "nUpPowerMax", DataFormat = DataFormat.TwosComplement)]
		public int nUpPowerMax
		{
			get
			{
				// An absent value reads as 0, so this getter cannot tell absent from 0;
				// nUpPowerMaxSpecified can.
				return _nUpPowerMax.GetValueOrDefault();
			}
			set
			{
				_nUpPowerMax = value;
			}
		}

		/// <summary>
		/// Hidden from property grids and from XmlSerializer, this flag tells whether field 20 is
		/// present.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public bool nUpPowerMaxSpecified
		{
			get
			{
				return _nUpPowerMax.HasValue;
			}
			set
			{
				// Acts only when the flag would change: true while unset, or false while set.
				if (value == !_nUpPowerMax.HasValue)
				{
					// Turning the flag on stores the getter's result, which is 0 while unset, so
					// the field becomes present with 0. Turning it off drops the stored number.
					_nUpPowerMax = (value ? new int?(nUpPowerMax) : null);
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this private method by its ShouldSerialize name and calls it before
		/// writing field 20.
		/// </summary>
		private bool ShouldSerializenUpPowerMax()
		{
			return nUpPowerMaxSpecified;
		}

		/// <summary>
		/// Clears presence, so the getter returns 0 and later writes leave field 20 out.
		/// </summary>
		private void ResetnUpPowerMax()
		{
			nUpPowerMaxSpecified = false;
		}

		/// <summary>
		/// Gives protobuf-net the store for unread fields, creating it only when createIfMissing is
		/// true, so unknown fields are kept and written again.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
