/*
 * Carries a single required int, itemid, on protobuf-net tag 1, and writes it even when it is 0.
 * The constructor, the accessor pair and GetExtensionObject each defer to a static delegate when
 * one is assigned; these delegates are shared by all instances. Otherwise they use the private
 * field. Undeclared wire fields are kept in extensionObject.
 */
using System;
using XLua;
using ProtoBuf;

namespace itemnotenough
{
	[Serializable, ProtoContractAttribute(Name=@"itemgetway")]
	public class itemgetway : IExtensible
	{
		
		public itemgetway() {
			if(_c__Hotfix0_ctor != null) {
				_c__Hotfix0_ctor(this);
			}
		}
		
		// Fields
		private int _itemid;
		private IExtension extensionObject;
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_itemid;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_itemid;
		private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
		
		// Properties
		[ProtoMemberAttribute(1, IsRequired = true, Name=@"itemid", DataFormat = DataFormat.TwosComplement)]
		public int itemid
		{
			get {
				if(__Hotfix0_get_itemid != null) {
					return __Hotfix0_get_itemid(this);
				}
				return this._itemid;
			}
			
			set {
				if(__Hotfix0_set_itemid != null) {
					__Hotfix0_set_itemid(this, value);
					return;
				}
				this._itemid = value;
			}
		}

        /// <summary>
        /// Returns the existing store, or creates one through ref only when createIfMissing is
        /// true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			if(__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
