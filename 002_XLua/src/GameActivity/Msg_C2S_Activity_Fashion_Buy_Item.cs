/*
 * Maps two optional ints to protobuf-net under the contract name
 * Msg_C2S_Activity_Fashion_Buy_Item: nID at tag 1 and nBuyNum at tag 2. Presence lives in nullable
 * backing fields. The int properties read them with a default of 0 and write them, and the
 * Specified properties test or flip presence. The private ShouldSerialize and Reset helpers go
 * through those Specified properties. Each member also has a static delegate that, when assigned,
 * takes over that member completely.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;

namespace GameActivity
{
	/// <summary>
	/// This Name is the message name protobuf-net uses for the contract, separate from the C# class
	/// name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "Msg_C2S_Activity_Fashion_Buy_Item")]
	[Serializable]
	public class Msg_C2S_Activity_Fashion_Buy_Item : global::ProtoBuf.IExtensible
	{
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

		public Msg_C2S_Activity_Fashion_Buy_Item()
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
				// GetValueOrDefault yields 0 for a null field without throwing.
				return _nID.GetValueOrDefault();
			}
			set
			{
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

		/// <summary>
		/// Hidden from XML serialization and property grids; this property only reflects and
		/// controls whether _nID holds a value.
		/// </summary>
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
					// For example, with _nID = 7, setting false passes the check (false == false)
					// and nulls the field. Setting true afterwards stores 0, not 7, because the
					// old value was discarded.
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
				// Reset only clears presence, so a later read of nID returns 0.
				nIDSpecified = false;
			}
		}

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
					// Storing here marks tag 2 as present for the next serialization.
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
					// Follows the same toggle rule as nIDSpecified: nothing changes when presence
					// already matches the requested value.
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
			// An absent nBuyNum is left out of the encoded message entirely rather than written as
			// 0.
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

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 obj = __Hotfix0_GetExtensionObject;
			if (obj != null)
			{
				return obj(this, createIfMissing);
			}
			// The extension store belongs to each instance, and passing it by ref lets
			// protobuf-net assign it the first time it is needed.
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
