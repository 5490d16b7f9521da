/*
 * Defines a protobuf-net message with four required int fields and two repeated long fields. Every
 * accessor, the extension lookup and the constructor defer to a static hook delegate when one is
 * assigned, and fall back to the backing field otherwise. The repeated fields have getters only,
 * so protobuf-net fills the existing lists on read and enumerates them on write; whatever the list
 * getter returns is the list that gets serialized.
 */
namespace BossTarget
{
	using XLua;
	using System.Collections.Generic;
	using System;
	

	#pragma warning disable 467, 628, 219, 1591

	
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name=@"S_C_PrivilegeAwardsPanel")]
	public class S_C_PrivilegeAwardsPanel : ProtoBuf.IExtensible
	{
		private int _nPrivilegeId;
		/// <summary>
		/// Tag 1; required, so it is written even when 0. Negative values take ten bytes under
		/// TwosComplement.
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
  
		private int _nBuyFlag;
		/// <summary>
		/// The code attaches no meaning to particular values; it is serialized as tag 4 like the
		/// other ints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nBuyFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nBuyFlag
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nBuyFlag;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nBuyFlag;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nBuyFlag;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nBuyFlag = value;
			}
		}
  
		/// <summary>
		/// readonly and created by the field initializer, which runs before the constructor body
		/// and its hook, so the list exists from the start of construction. Reading a message into
		/// an existing instance appends to it rather than replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _nFreeAwardState = new global::System.Collections.Generic.List<long>();
		/// <summary>
		/// Repeated and not packed, so each element is written with its own tag 5. An empty list
		/// writes nothing, and the absence of IsRequired reflects that.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"nFreeAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> nFreeAwardState
		{
			get
			{
				// A hook that returns a different list makes protobuf-net populate and serialize
				// that list, leaving _nFreeAwardState untouched.
				XLua.__XLua_Gen_Delegate1887 __Hotfix0 = __Hotfix0_get_nFreeAwardState;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nFreeAwardState;
			}
		}
  
		private readonly global::System.Collections.Generic.List<long> _nPayAwardState = new global::System.Collections.Generic.List<long>();
		/// <summary>
		/// Same layout as tag 5 under tag 6. The two lists are independent, and nothing here ties
		/// their lengths together.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"nPayAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> nPayAwardState
		{
			get
			{
				XLua.__XLua_Gen_Delegate1887 __Hotfix0 = __Hotfix0_get_nPayAwardState;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nPayAwardState;
			}
		}
		private ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Lazily creates the unknown-field store only when createIfMissing is true.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 __Hotfix0 = __Hotfix0_global_GetExtensionObject;
			if (__Hotfix0 != null) return __Hotfix0(this, createIfMissing);
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;

		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPrivilegeId = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPrivilegeId = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nExp = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nExp = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBuyFlag = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBuyFlag = null;
		static XLua.__XLua_Gen_Delegate1887 __Hotfix0_get_nFreeAwardState = null;
		static XLua.__XLua_Gen_Delegate1887 __Hotfix0_get_nPayAwardState = null;
		static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global_GetExtensionObject = null;

		/// <summary>
		/// Field initializers have already allocated both lists by the time this hook sees the
		/// instance.
		/// </summary>
		public S_C_PrivilegeAwardsPanel()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = _c__Hotfix0_ctor;
			if (__Hotfix0 != null) __Hotfix0(this);
			return;
		}
	 }
}
