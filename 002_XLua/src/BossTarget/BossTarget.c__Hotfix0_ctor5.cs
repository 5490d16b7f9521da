/*
 * Defines a protobuf-net message with three required int fields and a repeated list of
 * BossTargetNode messages. Each accessor, the extension lookup and the constructor hand off to a
 * static hook delegate when one is assigned. During deserialization each list element is built
 * through BossTargetNode's parameterless constructor, so that type's own constructor hook runs
 * once per element. Its property hooks then govern how each element's fields are stored.
 */
namespace BossTarget
{
	using XLua;
	using System.Collections.Generic;
	using System;
	

	#pragma warning disable 467, 628, 219, 1591

	
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name=@"S_C_BossTargetPanel")]
	public class S_C_BossTargetPanel : ProtoBuf.IExtensible
	{
		private int _nPrivilegeId;
		/// <summary>
		/// Tag 1, required, so it is written even at 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPrivilegeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPrivilegeId
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nPrivilegeId;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nPrivilegeId;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nPrivilegeId;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nPrivilegeId = value;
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
  
		private int _nExp;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nExp
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nExp;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nExp;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nExp;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nExp = value;
			}
		}
  
		/// <summary>
		/// readonly and allocated by the initializer before the constructor body runs. Reading into
		/// an existing instance appends nodes to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::BossTarget.BossTargetNode> _list = new global::System.Collections.Generic.List<global::BossTarget.BossTargetNode>();
		/// <summary>
		/// Each element is a nested message written under tag 4 with a length prefix. An empty list
		/// writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::BossTarget.BossTargetNode> list
		{
			get
			{
				XLua.__XLua_Gen_Delegate2271 __Hotfix0 = __Hotfix0_get_list;
				// A hook returning another list redirects both serialization and deserialization
				// to that list.
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _list;
			}
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 __Hotfix0 = __Hotfix0_global_GetExtensionObject;
			if (__Hotfix0 != null) return __Hotfix0(this, createIfMissing);
			// Unknown fields are kept in extensionObject, created only on demand.
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;

		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPrivilegeId = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPrivilegeId = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nExp = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nExp = null;
		static XLua.__XLua_Gen_Delegate2271 __Hotfix0_get_list = null;
		static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global_GetExtensionObject = null;

		/// <summary>
		/// The hook sees the instance with _list already allocated and empty.
		/// </summary>
		public S_C_BossTargetPanel()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = _c__Hotfix0_ctor;
			if (__Hotfix0 != null) __Hotfix0(this);
			return;
		}
	 }
}
