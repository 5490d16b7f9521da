/*
 * Defines a protobuf-net message with two optional ints, nActType (field 1) and nSubID (field 2).
 * Each int is kept in a nullable backing field, so an unset field can be told apart from one set
 * to 0. The int properties read and write that field, and the Specified properties report or
 * toggle presence. The private ShouldSerialize and Reset methods work through the Specified
 * properties. Every member first checks its own static delegate; when that delegate is assigned,
 * it is called instead and the default body is skipped.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;

namespace GameActivity
{
	[global::ProtoBuf.ProtoContract(Name = "C2S_ButtonClick")]
	[Serializable]
	public class C2S_ButtonClick : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means the field is absent, and a fresh instance starts with both fields null, so
		/// neither is serialized until one is set.
		/// </summary>
		private int? _nActType;
		private int? _nSubID;
		/// <summary>
		/// Holds unknown or extension fields for protobuf-net and stays null until
		/// GetExtensionObject creates it.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// These delegates are static, so an assigned delegate applies to every instance of this
		/// class.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nActType;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nActType;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nActTypeSpecified;

		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nActTypeSpecified;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenActType;

		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnActType;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSubID;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSubID;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nSubIDSpecified;

		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nSubIDSpecified;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenSubID;

		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnSubID;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		public C2S_ButtonClick()
		{
			// Copying the static into a local means the null check and the call see the same
			// delegate even if the field is reassigned in between.
			XLua.__XLua_Gen_Delegate0 obj = _c__Hotfix0_ctor;
			if (obj != null)
			{
				obj(this);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nActType
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 obj = __Hotfix0_get_nActType;
				if (obj != null)
				{
					return obj(this);
				}
				// An unset field reads as 0, so use nActTypeSpecified to tell an absent field from
				// an explicit 0.
				return _nActType.GetValueOrDefault();
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 obj = __Hotfix0_set_nActType;
				if (obj != null)
				{
					obj(this, value);
				}
				else
				{
					// Any assignment, 0 included, makes the field present and therefore
					// serialized.
					_nActType = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nActTypeSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 obj = __Hotfix0_get_nActTypeSpecified;
				if (obj != null)
				{
					return obj(this);
				}
				return _nActType.HasValue;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 obj = __Hotfix0_set_nActTypeSpecified;
				if (obj != null)
				{
					obj(this, value);
				}
				else if (value == !_nActType.HasValue)
				{
					// This is reached only when presence actually changes. Setting true on a null
					// field stores the getter's result, normally 0, and setting false on a set
					// field clears it to null. For example, setting true twice on an unset field
					// stores 0 once and then does nothing.
					_nActType = ((!value) ? ((int?)null) : new int?(nActType));
				}
			}
		}

		private bool ShouldSerializenActType()
		{
			XLua.__XLua_Gen_Delegate1 obj = __Hotfix0_ShouldSerializenActType;
			if (obj != null)
			{
				return obj(this);
			}
			return nActTypeSpecified;
		}

		private void ResetnActType()
		{
			XLua.__XLua_Gen_Delegate0 obj = __Hotfix0_ResetnActType;
			if (obj != null)
			{
				obj(this);
			}
			else
			{
				nActTypeSpecified = false;
			}
		}

		/// <summary>
		/// TwosComplement writes a plain varint, so a negative value such as -1 takes ten bytes on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nSubID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nSubID
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 obj = __Hotfix0_get_nSubID;
				if (obj != null)
				{
					return obj(this);
				}
				return _nSubID.GetValueOrDefault();
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 obj = __Hotfix0_set_nSubID;
				if (obj != null)
				{
					obj(this, value);
				}
				else
				{
					_nSubID = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nSubIDSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 obj = __Hotfix0_get_nSubIDSpecified;
				if (obj != null)
				{
					return obj(this);
				}
				return _nSubID.HasValue;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 obj = __Hotfix0_set_nSubIDSpecified;
				if (obj != null)
				{
					obj(this, value);
				}
				else if (value == !_nSubID.HasValue)
				{
					_nSubID = ((!value) ? ((int?)null) : new int?(nSubID));
				}
			}
		}

		private bool ShouldSerializenSubID()
		{
			XLua.__XLua_Gen_Delegate1 obj = __Hotfix0_ShouldSerializenSubID;
			if (obj != null)
			{
				return obj(this);
			}
			return nSubIDSpecified;
		}

		private void ResetnSubID()
		{
			XLua.__XLua_Gen_Delegate0 obj = __Hotfix0_ResetnSubID;
			if (obj != null)
			{
				obj(this);
			}
			else
			{
				nSubIDSpecified = false;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 obj = __Hotfix0_GetExtensionObject;
			if (obj != null)
			{
				return obj(this, createIfMissing);
			}
			// With createIfMissing false and no extension yet, protobuf-net returns null instead
			// of allocating one.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
