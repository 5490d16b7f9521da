/*
 * Holds a reply with a required bool, bSuccess on tag 1, and a required int, enterNum on tag 2;
 * protobuf-net writes both even when they are false or 0. The constructor, every accessor and
 * GetExtensionObject first check a static delegate shared by all instances, and run it in place of
 * the C# body when it is non-null. Undeclared wire fields are kept in extensionObject.
 */
using System;
using XLua;
using ProtoBuf;

namespace jqfb
{
	[Serializable, ProtoContractAttribute(Name=@"Msg_S2C_RetSweep")]
	public class Msg_S2C_RetSweep : IExtensible
	{
		
		public Msg_S2C_RetSweep() {
			if(_c__Hotfix0_ctor != null) {
				_c__Hotfix0_ctor(this);
			}
		}
		
		// Fields
		private bool _bSuccess;
		private int _enterNum;
		private IExtension extensionObject;
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate1 __Hotfix0_get_bSuccess;
		private static __XLua_Gen_Delegate24 __Hotfix0_set_bSuccess;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_enterNum;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_enterNum;
		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
		
		// Properties
		[ProtoMemberAttribute(1, IsRequired = true, Name=@"bSuccess", DataFormat = DataFormat.Default)]
		public bool bSuccess
		{
			// A new instance reads false here until a value is set or decoded, unless a getter
			// delegate returns something else.
			get {
				if(__Hotfix0_get_bSuccess != null) {
					return __Hotfix0_get_bSuccess(this);
				}
				return this._bSuccess;
			}
			
			set {
				if(__Hotfix0_set_bSuccess != null) {
					__Hotfix0_set_bSuccess(this, value);
					return;
				}
				this._bSuccess = value;
			}
		}
		
		/// <summary>
		/// TwosComplement stores enterNum as a plain varint; a negative count would take ten bytes.
		/// </summary>
		[ProtoMemberAttribute(2, IsRequired = true, Name=@"enterNum", DataFormat = DataFormat.TwosComplement)]
		public int enterNum
		{
			get {
				if(__Hotfix0_get_enterNum != null) {
					return __Hotfix0_get_enterNum(this);
				}
				return this._enterNum;
			}
			
			set {
				if(__Hotfix0_set_enterNum != null) {
					__Hotfix0_set_enterNum(this, value);
					return;
				}
				this._enterNum = value;
			}
		}

        /// <summary>
        /// Returns the existing store, or creates one through ref only when createIfMissing is true
        /// and extensionObject is still null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			if(__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
