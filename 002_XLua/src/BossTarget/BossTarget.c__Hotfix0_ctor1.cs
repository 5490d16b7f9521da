/*
 * Defines a protobuf-net message with one required string field and two required int fields. As
 * with the other messages here, every accessor, the extension lookup and the constructor consult a
 * static hook delegate before running their own body. Because the hooks are static and shared, one
 * assignment redirects that member for every instance.
 */
namespace BossTarget
{
	using XLua;
	using System;
	

	#pragma warning disable 467, 628, 219, 1591

	
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name=@"LotteryRecordNode")]
	public class LotteryRecordNode : ProtoBuf.IExtensible
	{
		private string _sName;
		/// <summary>
		/// DataFormat.Default writes the string as length-prefixed UTF-8 under tag 1. The getter
		/// has no empty-string fallback, so it returns null until a value is set or read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sName
		{
			get
			{
				// With a hook present, its result is returned and _sName is never consulted,
				// including when protobuf-net reads the property to serialize it.
				XLua.__XLua_Gen_Delegate25 __Hotfix0 = __Hotfix0_get_sName;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _sName;
			}
			set
			{
				XLua.__XLua_Gen_Delegate5 __Hotfix0 = __Hotfix0_set_sName;
				// The early return means the hook alone decides whether _sName changes.
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_sName = value;
			}
		}
  
		private int _nItemId;
		/// <summary>
		/// Tags 1 to 3 are all required, so each is written even at its default of null or 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nItemId
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nItemId;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nItemId;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nItemId;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nItemId = value;
			}
		}
  
		private int _nCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCount
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 __Hotfix0 = __Hotfix0_get_nCount;
				if (__Hotfix0 != null) return __Hotfix0(this);
				return _nCount;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 __Hotfix0 = __Hotfix0_set_nCount;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nCount = value;
			}
		}
		private ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// protobuf-net stores unknown fields here so they round-trip. A hook returning a different
		/// object moves that storage elsewhere.
		/// </summary>
		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 __Hotfix0 = __Hotfix0_global_GetExtensionObject;
			if (__Hotfix0 != null) return __Hotfix0(this, createIfMissing);
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;

		static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sName = null;
		static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sName = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nItemId = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nItemId = null;
		static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCount = null;
		static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCount = null;
		static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global_GetExtensionObject = null;

		/// <summary>
		/// The hook, if any, runs after normal construction and cannot cancel it.
		/// </summary>
		public LotteryRecordNode()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = _c__Hotfix0_ctor;
			if (__Hotfix0 != null) __Hotfix0(this);
			return;
		}
	 }
}
