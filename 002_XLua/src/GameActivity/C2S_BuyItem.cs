/*
 * Carries two optional ints for protobuf-net, nID as field 1 and nBuyNum as field 2. Each is
 * stored in a nullable backing field whose null state means the field is left out of the message.
 * Reading an absent field gives 0, the Specified properties expose and change presence,
 * ShouldSerialize reports it and Reset clears it. Each accessor and method defers wholly to its
 * static delegate when one is assigned.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;

namespace GameActivity
{
	[global::ProtoBuf.ProtoContract(Name = "C2S_BuyItem")]
	[Serializable]
	public class C2S_BuyItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// These fields are nullable so that an explicit 0 still counts as present; both start
		/// null.
		/// </summary>
		private int? _nID;
		private int? _nBuyNum;
		private IExtension extensionObject;

		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nID;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nID;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nIDSpecified;

		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nIDSpecified;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenID;

		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnID;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBuyNum;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBuyNum;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_get_nBuyNumSpecified;

		private static XLua.__XLua_Gen_Delegate24 __Hotfix0_set_nBuyNumSpecified;

		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenBuyNum;

		private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ResetnBuyNum;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		/// <summary>
		/// Field initializers have already left both values null before the delegate, if any, runs
		/// with the new instance.
		/// </summary>
		public C2S_BuyItem()
		{
			XLua.__XLua_Gen_Delegate0 obj = _c__Hotfix0_ctor;
			if (obj != null)
			{
				obj(this);
			}
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nID
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 obj = __Hotfix0_get_nID;
				if (obj != null)
				{
					return obj(this);
				}
				return _nID.GetValueOrDefault();
			}
			set
			{
				// When this delegate is assigned it does the whole store, so _nID changes only if
				// the delegate writes it.
				XLua.__XLua_Gen_Delegate4 obj = __Hotfix0_set_nID;
				if (obj != null)
				{
					obj(this, value);
				}
				else
				{
					_nID = value;
				}
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nIDSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 obj = __Hotfix0_get_nIDSpecified;
				if (obj != null)
				{
					return obj(this);
				}
				// Reports whether the raw field holds a value, not whether that value is non-zero.
				return _nID.HasValue;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 obj = __Hotfix0_set_nIDSpecified;
				if (obj != null)
				{
					obj(this, value);
				}
				else if (value == !_nID.HasValue)
				{
					// Runs only when the requested state differs from the current one, so repeated
					// calls change nothing. Turning presence on for a null field stores nID, which
					// reads 0 unless a get delegate returns something else.
					_nID = ((!value) ? ((int?)null) : new int?(nID));
				}
			}
		}

		private bool ShouldSerializenID()
		{
			XLua.__XLua_Gen_Delegate1 obj = __Hotfix0_ShouldSerializenID;
			if (obj != null)
			{
				return obj(this);
			}
			// Serialization of field 1 follows presence alone, so a stored 0 is still written.
			return nIDSpecified;
		}

		private void ResetnID()
		{
			XLua.__XLua_Gen_Delegate0 obj = __Hotfix0_ResetnID;
			if (obj != null)
			{
				obj(this);
			}
			else
			{
				nIDSpecified = false;
			}
		}

		/// <summary>
		/// IsRequired = false matches the nullable storage: the field may be missing when the
		/// message is read or written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nBuyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nBuyNum
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 obj = __Hotfix0_get_nBuyNum;
				if (obj != null)
				{
					return obj(this);
				}
				return _nBuyNum.GetValueOrDefault();
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 obj = __Hotfix0_set_nBuyNum;
				if (obj != null)
				{
					obj(this, value);
				}
				else
				{
					_nBuyNum = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nBuyNumSpecified
		{
			get
			{
				XLua.__XLua_Gen_Delegate1 obj = __Hotfix0_get_nBuyNumSpecified;
				if (obj != null)
				{
					return obj(this);
				}
				return _nBuyNum.HasValue;
			}
			set
			{
				XLua.__XLua_Gen_Delegate24 obj = __Hotfix0_set_nBuyNumSpecified;
				if (obj != null)
				{
					obj(this, value);
				}
				else if (value == !_nBuyNum.HasValue)
				{
					_nBuyNum = ((!value) ? ((int?)null) : new int?(nBuyNum));
				}
			}
		}

		private bool ShouldSerializenBuyNum()
		{
			XLua.__XLua_Gen_Delegate1 obj = __Hotfix0_ShouldSerializenBuyNum;
			if (obj != null)
			{
				return obj(this);
			}
			return nBuyNumSpecified;
		}

		private void ResetnBuyNum()
		{
			XLua.__XLua_Gen_Delegate0 obj = __Hotfix0_ResetnBuyNum;
			if (obj != null)
			{
				obj(this);
			}
			else
			{
				nBuyNumSpecified = false;
			}
		}

		/// <summary>
		/// As an explicit interface member, this is reachable only through an IExtensible
		/// reference.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 obj = __Hotfix0_GetExtensionObject;
			if (obj != null)
			{
				return obj(this, createIfMissing);
			}
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
