/*
 * Defines a protobuf-net message with two required int fields. Each accessor, the extension lookup
 * and the constructor hand the call to a static hook delegate when one is assigned. Otherwise they
 * use their own field or the standard protobuf-net extension helper.
 */
namespace BossTarget
{
	using XLua;
	using System;
	

	#pragma warning disable 467, 628, 219, 1591

	
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name=@"C_S_GetPrivilegeAwards")]
	public class C_S_GetPrivilegeAwards : ProtoBuf.IExtensible
	{
		private int _nAwardsType;
		/// <summary>
		/// Tag 1, always written because it is required. The int is encoded as a plain varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nAwardsType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAwardsType
		{
			get
			{
				// Reading the static once into a local keeps the null check and the call
				// consistent if the hook is swapped concurrently.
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
		/// <summary>
		/// Tag 2, likewise required.
		/// </summary>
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
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 __Hotfix0 = __Hotfix0_global_GetExtensionObject;
			if (__Hotfix0 != null) return __Hotfix0(this, createIfMissing);
			// Unknown fields are kept in extensionObject, which is created only when
			// createIfMissing is true.
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;

		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAwardsType = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAwardsType = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel = null;
		static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global_GetExtensionObject = null;

		/// <summary>
		/// The hook runs on top of default construction, not instead of it.
		/// </summary>
		public C_S_GetPrivilegeAwards()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = _c__Hotfix0_ctor;
			if (__Hotfix0 != null) __Hotfix0(this);
			return;
		}
	 }
}
