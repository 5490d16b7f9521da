/*
 * Defines a protobuf-net message with a single required string field. Its accessors, the extension
 * lookup and the constructor defer to a static hook delegate when one is assigned. Being static,
 * the hook applies to every instance.
 */
namespace Bosswindow
{
	using XLua;
	using System;
	

	#pragma warning disable 467, 628, 219, 1591

	
	
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name=@"Msg_S2C_WorldBoss_PanelListInfo")]
	public class Msg_S2C_WorldBoss_PanelListInfo : ProtoBuf.IExtensible
	{
		private string _nWearyValue;
		/// <summary>
		/// Required tag 1, written as a length-prefixed string even though the code stores it as
		/// text rather than a number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nWearyValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string nWearyValue
		{
			get
			{
				XLua.__XLua_Gen_Delegate25 __Hotfix0 = __Hotfix0_get_nWearyValue;
				if (__Hotfix0 != null) return __Hotfix0(this);
				// No "" fallback, unlike the optional strings in S_C_Private_Boss_List, so this
				// returns null until a value is set or read.
				return _nWearyValue;
			}
			set
			{
				XLua.__XLua_Gen_Delegate5 __Hotfix0 = __Hotfix0_set_nWearyValue;
				if (__Hotfix0 != null) { __Hotfix0(this, value); return; }
				_nWearyValue = value;
			}
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 __Hotfix0 = __Hotfix0_global_GetExtensionObject;
			if (__Hotfix0 != null) return __Hotfix0(this, createIfMissing);
			// Unknown fields are kept in extensionObject, which is allocated only when
			// createIfMissing is true.
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = null;

		static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_nWearyValue = null;
		static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_nWearyValue = null;
		static XLua.__XLua_Gen_Delegate1815 __Hotfix0_global_GetExtensionObject = null;

		public Msg_S2C_WorldBoss_PanelListInfo()
		{
			XLua.__XLua_Gen_Delegate0 __Hotfix0 = _c__Hotfix0_ctor;
			if (__Hotfix0 != null) __Hotfix0(this);
			return;
		}
	 }
}
