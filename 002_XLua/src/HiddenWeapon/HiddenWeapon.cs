/*
 * Defines protobuf-net message contracts for hidden-weapon operations, with C_S_ classes carrying
 * ids and type codes and S_C_ classes carrying a HiddenWeaponInfo. Each class is a plain data
 * holder. Numbered ProtoMember properties fix the wire tags, and unknown fields read from a stream
 * are kept in a per-instance extension object through IExtensible. The two classes with an
 * optional nAutoBuy track its presence with a nullable backing field, so a sent 0 and an absent
 * field stay distinct. The classes share no state and need no call order; HiddenWeaponInfo is the
 * only type that links them.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace HiddenWeapon
{
	[Serializable]
	[ProtoContract(Name = "C_S_HiddenWeapon_Active")]
	public class C_S_HiddenWeapon_Active : IExtensible
	{
		private int _nId;
		/// <summary>
		/// Created on first request by Extensible.GetExtensionObject when createIfMissing is true;
		/// it holds fields whose tags this class does not declare, so they survive a
		/// read-and-rewrite.
		/// </summary>
		private IExtension extensionObject;

		public C_S_HiddenWeapon_Active()
		{
		}

		/// <summary>
		/// IsRequired makes protobuf-net write tag 1 even when nId is 0; TwosComplement encodes it
		/// as a plain varint, so a negative id takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// protobuf-net calls this through IExtensible to store or fetch the fields it could
			// not map to a declared member.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable]
	[ProtoContract(Name = "S_C_HiddenWeapon_Active")]
	public class S_C_HiddenWeapon_Active : IExtensible
	{
		private HiddenWeaponInfo _newInfo;
		private IExtension extensionObject;

		public S_C_HiddenWeapon_Active()
		{
		}

		[ProtoMember(1, IsRequired = true, Name = "newInfo", DataFormat = DataFormat.Default)]
		public HiddenWeaponInfo newInfo
		{
			get { return _newInfo; }
			set { _newInfo = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable]
	[ProtoContract(Name = "C_S_HiddenWeapon_Recast")]
	public class C_S_HiddenWeapon_Recast : IExtensible
	{
		private int _nType;
		private int _nId;
		private IExtension extensionObject;

		public C_S_HiddenWeapon_Recast()
		{
		}

		[ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}

		[ProtoMember(2, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable]
	[ProtoContract(Name = "S_C_HiddenWeapon_Recast")]
	public class S_C_HiddenWeapon_Recast : IExtensible
	{
		private int _nType;
		private HiddenWeaponInfo _newInfo;
		private IExtension extensionObject;

		public S_C_HiddenWeapon_Recast()
		{
		}

		[ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}

		/// <summary>
		/// Unlike the other S_C_ classes, newInfo here is optional: a null value is left off the
		/// wire, and a message read without tag 2 keeps newInfo null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "newInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public HiddenWeaponInfo newInfo
		{
			get { return _newInfo; }
			set { _newInfo = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable]
	[ProtoContract(Name = "C_S_HiddenWeapon_Strengthen")]
	public class C_S_HiddenWeapon_Strengthen : IExtensible
	{
		private int _nId;
		/// <summary>
		/// Nullable so the class can tell "never set" from an explicit 0; the nAutoBuy getter reads
		/// an empty field as 0.
		/// </summary>
		private int? _nAutoBuy;
		private IExtension extensionObject;

		public C_S_HiddenWeapon_Strengthen()
		{
		}

		[ProtoMember(1, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}

		/// <summary>
		/// Assigning any value, 0 included, marks the field present, so it will then be written.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "nAutoBuy", DataFormat = DataFormat.TwosComplement)]
		public int nAutoBuy
		{
			get { return _nAutoBuy.GetValueOrDefault(); }
			set { _nAutoBuy = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nAutoBuySpecified
		{
			get { return _nAutoBuy.HasValue; }
			set
			{
				// Acts only when the requested state differs from the current one. Setting true on
				// an empty field stores the getter's 0, so a new message with nAutoBuySpecified =
				// true sends nAutoBuy 0. Setting true on a field that is already set keeps its
				// value, and setting false clears it.
				if (value == !_nAutoBuy.HasValue)
				{
					_nAutoBuy = value ? (int?)nAutoBuy : null;
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this by its name pattern and uses it to decide whether tag 2 is
		/// written, so an unset nAutoBuy is omitted.
		/// </summary>
		private bool ShouldSerializenAutoBuy()
		{
			return nAutoBuySpecified;
		}

		/// <summary>
		/// Also found by name pattern; returns the field to the unset state rather than storing 0.
		/// </summary>
		private void ResetnAutoBuy()
		{
			nAutoBuySpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable]
	[ProtoContract(Name = "S_C_HiddenWeapon_Strengthen")]
	public class S_C_HiddenWeapon_Strengthen : IExtensible
	{
		private int _nType;
		private HiddenWeaponInfo _newInfo;
		private IExtension extensionObject;

		public S_C_HiddenWeapon_Strengthen()
		{
		}

		[ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}

		[ProtoMember(2, IsRequired = true, Name = "newInfo", DataFormat = DataFormat.Default)]
		public HiddenWeaponInfo newInfo
		{
			get { return _newInfo; }
			set { _newInfo = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[Serializable]
	[ProtoContract(Name = "C_S_HiddenWeapon_QuenChing")]
	public class C_S_HiddenWeapon_QuenChing : IExtensible
	{
		private int _nType;
		private int _nId;
		/// <summary>
		/// Same presence tracking as in C_S_HiddenWeapon_Strengthen, here on tag 3 after nType and
		/// nId.
		/// </summary>
		private int? _nAutoBuy;
		private IExtension extensionObject;

		public C_S_HiddenWeapon_QuenChing()
		{
		}

		[ProtoMember(1, IsRequired = true, Name = "nType", DataFormat = DataFormat.TwosComplement)]
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}

		[ProtoMember(2, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get { return _nId; }
			set { _nId = value; }
		}

		[ProtoMember(3, IsRequired = false, Name = "nAutoBuy", DataFormat = DataFormat.TwosComplement)]
		public int nAutoBuy
		{
			get { return _nAutoBuy.GetValueOrDefault(); }
			set { _nAutoBuy = value; }
		}

		/// <summary>
		/// Hidden from property grids and the XML serializer so it is not treated as a data field;
		/// the toggle follows the same rules as in the strengthen request.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool nAutoBuySpecified
		{
			get { return _nAutoBuy.HasValue; }
			set
			{
				if (value == !_nAutoBuy.HasValue)
				{
					_nAutoBuy = value ? (int?)nAutoBuy : null;
				}
			}
		}

		private bool ShouldSerializenAutoBuy()
		{
			return nAutoBuySpecified;
		}

		private void ResetnAutoBuy()
		{
			nAutoBuySpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
