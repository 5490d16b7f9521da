/*
 * Defines a protobuf-net message holding four optional int totals and a repeated list of
 * sRedPacketPlayerInfo entries. The totals are nSendCount, nSendMoney, nGetCount and nGetMoney at
 * tags 1 to 4, and the list is at tag 5. Each int is stored as a nullable so that presence is
 * tracked separately from value, and protobuf-net reads that presence through the Specified
 * properties and the ShouldSerialize and Reset helpers, which it locates by name. The list has no
 * setter: the constructor creates it once, and callers and the deserializer fill that same
 * instance. Every member first checks a static XLua delegate field and defers to it when it is
 * set.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using XLua;

namespace RedPacket
{
	[Serializable]
	[ProtoContract(Name="Msg_S2S_RedPacket_Update_Rank")]
	public class Msg_S2S_RedPacket_Update_Rank : IExtensible
	{
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		/// <summary>
		/// Null means absent. The public getters turn null into 0, so a sent 0 and a missing field
		/// look alike unless the matching Specified property is read.
		/// </summary>
		private int? _nSendCount;

		private int? _nSendMoney;

		private int? _nGetCount;

		private int? _nGetMoney;

		/// <summary>
		/// readonly, so the list reference never changes after construction. Adding or clearing
		/// entries is the only way to change field 5.
		/// </summary>
		private readonly List<sRedPacketPlayerInfo> _playerInfo;

		private IExtension extensionObject;

		/// <summary>
		/// Every member has one of these static delegate fields. A non-null delegate runs in place
		/// of the member's body for all instances at once.
		/// </summary>
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nSendCount;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nSendCount;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nSendCountSpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nSendCountSpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenSendCount;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnSendCount;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nSendMoney;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nSendMoney;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nSendMoneySpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nSendMoneySpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenSendMoney;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnSendMoney;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nGetCount;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nGetCount;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nGetCountSpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nGetCountSpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenGetCount;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnGetCount;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nGetMoney;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nGetMoney;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nGetMoneySpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nGetMoneySpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenGetMoney;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnGetMoney;

		private static __XLua_Gen_Delegate1967 __Hotfix0_get_playerInfo;

		/// <summary>
		/// Setting any of the four totals, even to 0, marks it present. No sign or range check is
		/// made, and negative values take ten bytes on the wire under TwosComplement.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="nSendCount", DataFormat=DataFormat.TwosComplement)]
		public int nSendCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nSendCount != null)) ? _nSendCount.GetValueOrDefault() : __Hotfix0_get_nSendCount.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nSendCount != null)
				{
					__Hotfix0_set_nSendCount.Invoke(this, value);
				}
				else
				{
					_nSendCount = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nSendCountSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nSendCountSpecified != null)) ? _nSendCount.HasValue : __Hotfix0_get_nSendCountSpecified.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nSendCountSpecified != null)
				{
					__Hotfix0_set_nSendCountSpecified.Invoke(this, value);
					return;
				}
				// True only when presence would actually change. Setting Specified to its current
				// value is a no-op and keeps any stored amount.
				bool flag = value == !_nSendCount.HasValue;
				if (flag)
				{
					// Turning presence on copies the getter result, normally 0. Turning it off
					// nulls the field. Example: nSendCount is unset, nSendCountSpecified is set to
					// true, the field becomes 0 and tag 1 is written with value 0.
					_nSendCount = (value ? new int?(nSendCount) : default(int?));
				}
			}
		}

		private bool ShouldSerializenSendCount()
		{
			// Returning false keeps tag 1 out of the encoded message.
			return (!(__Hotfix0_ShouldSerializenSendCount != null)) ? nSendCountSpecified : __Hotfix0_ShouldSerializenSendCount.Invoke(this);
		}

		private void ResetnSendCount()
		{
			if (__Hotfix0_ResetnSendCount != null)
			{
				__Hotfix0_ResetnSendCount.Invoke(this);
			}
			else
			{
				// Reset routes through the Specified setter, so that setter's delegate also
				// controls clearing.
				nSendCountSpecified = false;
			}
		}

		/// <summary>
		/// Tag 2 follows the same presence rules as tag 1.
		/// </summary>
		[ProtoMember(2, IsRequired=false, Name="nSendMoney", DataFormat=DataFormat.TwosComplement)]
		public int nSendMoney
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nSendMoney != null)) ? _nSendMoney.GetValueOrDefault() : __Hotfix0_get_nSendMoney.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nSendMoney != null)
				{
					__Hotfix0_set_nSendMoney.Invoke(this, value);
				}
				else
				{
					_nSendMoney = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nSendMoneySpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nSendMoneySpecified != null)) ? _nSendMoney.HasValue : __Hotfix0_get_nSendMoneySpecified.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nSendMoneySpecified != null)
				{
					__Hotfix0_set_nSendMoneySpecified.Invoke(this, value);
					return;
				}
				bool flag = value == !_nSendMoney.HasValue;
				if (flag)
				{
					_nSendMoney = (value ? new int?(nSendMoney) : default(int?));
				}
			}
		}

		private bool ShouldSerializenSendMoney()
		{
			return (!(__Hotfix0_ShouldSerializenSendMoney != null)) ? nSendMoneySpecified : __Hotfix0_ShouldSerializenSendMoney.Invoke(this);
		}

		private void ResetnSendMoney()
		{
			if (__Hotfix0_ResetnSendMoney != null)
			{
				__Hotfix0_ResetnSendMoney.Invoke(this);
			}
			else
			{
				nSendMoneySpecified = false;
			}
		}

		/// <summary>
		/// Tag 3 is stored and checked exactly like the send totals, independently of them.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="nGetCount", DataFormat=DataFormat.TwosComplement)]
		public int nGetCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nGetCount != null)) ? _nGetCount.GetValueOrDefault() : __Hotfix0_get_nGetCount.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nGetCount != null)
				{
					__Hotfix0_set_nGetCount.Invoke(this, value);
				}
				else
				{
					_nGetCount = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nGetCountSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nGetCountSpecified != null)) ? _nGetCount.HasValue : __Hotfix0_get_nGetCountSpecified.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nGetCountSpecified != null)
				{
					__Hotfix0_set_nGetCountSpecified.Invoke(this, value);
					return;
				}
				bool flag = value == !_nGetCount.HasValue;
				if (flag)
				{
					_nGetCount = (value ? new int?(nGetCount) : default(int?));
				}
			}
		}

		private bool ShouldSerializenGetCount()
		{
			return (!(__Hotfix0_ShouldSerializenGetCount != null)) ? nGetCountSpecified : __Hotfix0_ShouldSerializenGetCount.Invoke(this);
		}

		private void ResetnGetCount()
		{
			if (__Hotfix0_ResetnGetCount != null)
			{
				__Hotfix0_ResetnGetCount.Invoke(this);
			}
			else
			{
				nGetCountSpecified = false;
			}
		}

		/// <summary>
		/// Tag 4 is the last of the optional ints; tag 5 is the list.
		/// </summary>
		[ProtoMember(4, IsRequired=false, Name="nGetMoney", DataFormat=DataFormat.TwosComplement)]
		public int nGetMoney
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nGetMoney != null)) ? _nGetMoney.GetValueOrDefault() : __Hotfix0_get_nGetMoney.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nGetMoney != null)
				{
					__Hotfix0_set_nGetMoney.Invoke(this, value);
				}
				else
				{
					_nGetMoney = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nGetMoneySpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nGetMoneySpecified != null)) ? _nGetMoney.HasValue : __Hotfix0_get_nGetMoneySpecified.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nGetMoneySpecified != null)
				{
					__Hotfix0_set_nGetMoneySpecified.Invoke(this, value);
					return;
				}
				// The same presence-change test as the other three totals. It only matters when
				// the request differs from the current state.
				bool flag = value == !_nGetMoney.HasValue;
				if (flag)
				{
					_nGetMoney = (value ? new int?(nGetMoney) : default(int?));
				}
			}
		}

		private bool ShouldSerializenGetMoney()
		{
			return (!(__Hotfix0_ShouldSerializenGetMoney != null)) ? nGetMoneySpecified : __Hotfix0_ShouldSerializenGetMoney.Invoke(this);
		}

		private void ResetnGetMoney()
		{
			if (__Hotfix0_ResetnGetMoney != null)
			{
				__Hotfix0_ResetnGetMoney.Invoke(this);
			}
			else
			{
				nGetMoneySpecified = false;
			}
		}

		/// <summary>
		/// A repeated field with no IsRequired and no Specified flag. An empty list writes nothing,
		/// and on decoding each entry is added to the list returned by this getter. Because there
		/// is no setter, any replacement has to come from the get delegate.
		/// </summary>
		[ProtoMember(5, Name="playerInfo", DataFormat=DataFormat.Default)]
		public List<sRedPacketPlayerInfo> playerInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// When the get delegate is set, serialization reads and fills whatever list it
				// returns rather than _playerInfo.
				return (__Hotfix0_get_playerInfo == null) ? _playerInfo : __Hotfix0_get_playerInfo.Invoke(this);
			}
		}

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Msg_S2S_RedPacket_Update_Rank()
		{
			// The list is created before the constructor delegate runs, so that delegate and the
			// getter never see a null list.
			_playerInfo = new List<sRedPacketPlayerInfo>();
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor.Invoke(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Extension data lives in extensionObject, which is created on demand only when
			// createIfMissing is true.
			return (__Hotfix0_GetExtensionObject == null) ? Extensible.GetExtensionObject(ref extensionObject, createIfMissing) : __Hotfix0_GetExtensionObject(this, createIfMissing);
		}
	}
}
