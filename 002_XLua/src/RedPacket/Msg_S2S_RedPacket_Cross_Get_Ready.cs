/*
 * Defines a protobuf-net message carrying two optional ints, nPacketID at tag 1 and nPacketType at
 * tag 2. Each field sits in a nullable backing field with a matching Specified flag, and
 * protobuf-net calls the ShouldSerialize and Reset helpers by name. Every member checks its own
 * static XLua delegate field first and, if one is set, lets that delegate produce the result.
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
	[ProtoContract(Name="Msg_S2S_RedPacket_Cross_Get_Ready")]
	public class Msg_S2S_RedPacket_Cross_Get_Ready : IExtensible
	{
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		/// <summary>
		/// Null marks the ID as absent. Reading nPacketID then gives 0, so a caller that must tell
		/// 0 from absent has to check nPacketIDSpecified.
		/// </summary>
		private int? _nPacketID;

		private int? _nPacketType;

		private IExtension extensionObject;

		/// <summary>
		/// These static delegate fields are shared by all instances. A non-null one replaces the
		/// whole body of its member for every message of this type.
		/// </summary>
		private static __XLua_Gen_Delegate55 __Hotfix0_get_nPacketID;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nPacketID;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nPacketIDSpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nPacketIDSpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPacketID;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnPacketID;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_nPacketType;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_nPacketType;

		private static __XLua_Gen_Delegate1 __Hotfix0_get_nPacketTypeSpecified;

		private static __XLua_Gen_Delegate24 __Hotfix0_set_nPacketTypeSpecified;

		private static __XLua_Gen_Delegate1 __Hotfix0_ShouldSerializenPacketType;

		private static __XLua_Gen_Delegate0 __Hotfix0_ResetnPacketType;

		/// <summary>
		/// Any call to this setter, even with 0, makes the field present and so serialized. The
		/// value is stored with no range check.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="nPacketID", DataFormat=DataFormat.TwosComplement)]
		public int nPacketID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nPacketID != null)) ? _nPacketID.GetValueOrDefault() : __Hotfix0_get_nPacketID.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nPacketID != null)
				{
					__Hotfix0_set_nPacketID.Invoke(this, value);
				}
				else
				{
					_nPacketID = value;
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool nPacketIDSpecified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (!(__Hotfix0_get_nPacketIDSpecified != null)) ? _nPacketID.HasValue : __Hotfix0_get_nPacketIDSpecified.Invoke(this);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (__Hotfix0_set_nPacketIDSpecified != null)
				{
					__Hotfix0_set_nPacketIDSpecified.Invoke(this, value);
					return;
				}
				// A change happens only when the requested presence differs from the current one.
				// Asking for the state the field is already in does nothing.
				bool flag = value == !_nPacketID.HasValue;
				if (flag)
				{
					// Marking an unset ID as present stores the getter result, normally 0. Marking
					// a set ID as absent discards its value. Example: _nPacketID is 42, Specified
					// is set to false, the field becomes null and tag 1 is no longer written.
					_nPacketID = (value ? new int?(nPacketID) : default(int?));
				}
			}
		}

		private bool ShouldSerializenPacketID()
		{
			return (!(__Hotfix0_ShouldSerializenPacketID != null)) ? nPacketIDSpecified : __Hotfix0_ShouldSerializenPacketID.Invoke(this);
		}

		private void ResetnPacketID()
		{
			if (__Hotfix0_ResetnPacketID != null)
			{
				__Hotfix0_ResetnPacketID.Invoke(this);
			}
			else
			{
				// Clearing goes through the Specified setter, so a delegate installed there also
				// governs Reset.
				nPacketIDSpecified = false;
			}
		}

		[ProtoMember(2, IsRequired=false, Name="nPacketType", DataFormat=DataFormat.TwosComplement)]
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

		[Browsable(false)]
		[XmlIgnore]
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
				bool flag = value == !_nPacketType.HasValue;
				if (flag)
				{
					_nPacketType = (value ? new int?(nPacketType) : default(int?));
				}
			}
		}

		private bool ShouldSerializenPacketType()
		{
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

		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Msg_S2S_RedPacket_Cross_Get_Ready()
		{
			// The constructor does nothing beyond calling its delegate, so both fields start
			// absent.
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor.Invoke(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Being an explicit interface member, this is reachable only through IExtensible.
			// Extensible.GetExtensionObject creates the stored extension lazily, and only when
			// createIfMissing is true.
			return (__Hotfix0_GetExtensionObject == null) ? Extensible.GetExtensionObject(ref extensionObject, createIfMissing) : __Hotfix0_GetExtensionObject(this, createIfMissing);
		}
	}
}
