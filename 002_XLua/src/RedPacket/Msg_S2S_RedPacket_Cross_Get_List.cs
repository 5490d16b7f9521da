/*
 * Defines a protobuf-net message with two optional int fields, tag 1 and tag 2. Each field is kept
 * in a nullable backing field so that an unset field can be told apart from an explicit 0. Each
 * property accessor, the ShouldSerialize and Reset helpers, the constructor and the extension
 * accessor first check a static XLua delegate field. When that field is non-null, the call is
 * handed to the delegate. protobuf-net finds the ShouldSerialize and Reset helpers by their names
 * and uses them to decide which fields are written.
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
	[ProtoContract(Name="Msg_S2S_RedPacket_Cross_Get_List")]
	public class Msg_S2S_RedPacket_Cross_Get_List : IExtensible
	{
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		/// <summary>
		/// Null means never set or reset. The nPacketType getter turns null into 0, so only
		/// nPacketTypeSpecified shows whether 0 was really sent.
		/// </summary>
		private int? _nPacketType;

		private int? _nLeftGetNum;

		private IExtension extensionObject;

		/// <summary>
		/// Each static delegate field is null by default. Once assigned, the matching member calls
		/// it with this instance instead of running its own body. Because the fields are static,
		/// one assignment changes the behaviour of every instance.
		/// </summary>
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nPacketType;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nPacketType;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nPacketTypeSpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nPacketTypeSpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPacketType;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnPacketType;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nLeftGetNum;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nLeftGetNum;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nLeftGetNumSpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nLeftGetNumSpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenLeftGetNum;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnLeftGetNum;

		/// <summary>
		/// TwosComplement writes a negative int as a ten-byte varint. An explicitly set 0 is still
		/// written, because presence comes from the nullable field and not from the value.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="nPacketType", DataFormat=DataFormat.TwosComplement)]
		public int nPacketType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nPacketType != null)) ? _nPacketType.GetValueOrDefault() : __Hotfix0_get_nPacketType.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nPacketType != null)
				{
					__Hotfix0_set_nPacketType.Invoke(this, value);
				}
				else
				{
					_nPacketType = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nPacketTypeSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nPacketTypeSpecified != null)) ? _nPacketType.HasValue : __Hotfix0_get_nPacketTypeSpecified.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nPacketTypeSpecified != null)
				{
					__Hotfix0_set_nPacketTypeSpecified.Invoke(this, value);
					return;
				}
				// flag is true only when the request changes presence: turning it on while unset,
				// or off while set. Repeating the current state leaves the stored value alone.
				bool flag = value == !_nPacketType.HasValue;
				if (flag)
				{
					// Turning presence on stores whatever the getter returns, which is 0 for an
					// unset field unless a get delegate answers otherwise. Example: the field is
					// null, Specified is set to true, the field becomes 0 and field 1 is now
					// serialized.
					_nPacketType = (value ? new int?(nPacketType) : default(int?));
				}
			}
		}

		private bool ShouldSerializenPacketType()
		{
			// When this returns false, tag 1 is left out of the output entirely.
			return (!(__Hotfix0_ShouldSerializenPacketType != null)) ? nPacketTypeSpecified : __Hotfix0_ShouldSerializenPacketType.Invoke(this);
		}

		private void ResetnPacketType()
		{
			if (__Hotfix0_ResetnPacketType != null)
			{
				__Hotfix0_ResetnPacketType.Invoke(this);
			}
			else
			{
				nPacketTypeSpecified = false;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="nLeftGetNum", DataFormat=DataFormat.TwosComplement)]
		public int nLeftGetNum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nLeftGetNum != null)) ? _nLeftGetNum.GetValueOrDefault() : __Hotfix0_get_nLeftGetNum.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nLeftGetNum != null)
				{
					__Hotfix0_set_nLeftGetNum.Invoke(this, value);
				}
				else
				{
					_nLeftGetNum = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nLeftGetNumSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nLeftGetNumSpecified != null)) ? _nLeftGetNum.HasValue : __Hotfix0_get_nLeftGetNumSpecified.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nLeftGetNumSpecified != null)
				{
					__Hotfix0_set_nLeftGetNumSpecified.Invoke(this, value);
					return;
				}
				bool flag = value == !_nLeftGetNum.HasValue;
				if (flag)
				{
					_nLeftGetNum = (value ? new int?(nLeftGetNum) : default(int?));
				}
			}
		}

		private bool ShouldSerializenLeftGetNum()
		{
			return (!(__Hotfix0_ShouldSerializenLeftGetNum != null)) ? nLeftGetNumSpecified : __Hotfix0_ShouldSerializenLeftGetNum.Invoke(this);
		}

		private void ResetnLeftGetNum()
		{
			if (__Hotfix0_ResetnLeftGetNum != null)
			{
				__Hotfix0_ResetnLeftGetNum.Invoke(this);
			}
			else
			{
				nLeftGetNumSpecified = false;
			}
		}

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Msg_S2S_RedPacket_Cross_Get_List()
		{
			// The backing fields start null, so a new message has no field specified until a
			// setter or the constructor delegate assigns one.
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor.Invoke(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return (__Hotfix0_GetExtensionObject == null) ? Extensible.GetExtensionObject(ref extensionObject, createIfMissing) : __Hotfix0_GetExtensionObject(this, createIfMissing);
		}
	}
}
