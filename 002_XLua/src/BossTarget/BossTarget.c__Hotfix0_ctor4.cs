/*
 * Defines a protobuf-net message with three required int fields. Its first two tags match
 * C_S_GetPrivilegeAwards and it adds a third. Every accessor, the extension lookup and the
 * constructor defer to a static hook delegate when one is set. Because the hooks are shared by all
 * instances, assigning one affects every object of this type.
 */
namespace BossTarget
{
	using XLua;
	using System;
	

	#pragma warning disable 467, 628, 219, 1591

	
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name=@"S_C_GetPrivilegeAwardsResult")]
	public class S_C_GetPrivilegeAwardsResult : ProtoBuf.IExtensible
	{
		private int _nAwardsType;
		/// <summary>
		/// Tag 1 carries the same wire layout as tag 1 in C_S_GetPrivilegeAwards, so the two can be
		/// decoded with the same field number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nAwardsType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAwardsType
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nAwardsType;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nAwardsType;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nAwardsType;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nAwardsType = value;
			}
		}
  
		private int _nLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nLevel
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nLevel;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nLevel;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nLevel;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nLevel = value;
			}
		}
  
		private int _nState;
		/// <summary>
		/// Tag 3 exists only in this message. Required, so it is written even when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nState;
				// With a hook assigned, the stored _nState is ignored both for callers and for
				// serialization.
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nState;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nState;
				// The hook replaces the assignment entirely, so _nState changes only if the hook
				// writes it.
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nState = value;
			}
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 __Hotfix0 = __Hotfix0_global_GetExtensionObject;
			if (__Hotfix0 != null) return __Hotfix0(this, createIfMissing);
			// Unknown fields are preserved here, with storage allocated on demand when
			// createIfMissing is true.
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;

		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAwardsType = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAwardsType = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nState = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nState = null;
		static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global_GetExtensionObject = null;

		/// <summary>
		/// Runs the optional hook after ordinary construction.
		/// </summary>
		public S_C_GetPrivilegeAwardsResult()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = _c__Hotfix0_ctor;
			if (__Hotfix0 != null) __Hotfix0(this);
			return;
		}
	 }
}
