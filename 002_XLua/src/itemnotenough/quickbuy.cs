/*
 * Carries two required ints, itemid on tag 1 and shopid on tag 2; protobuf-net writes both even
 * when they are 0, and negative values take ten bytes under TwosComplement. The constructor, every
 * accessor and GetExtensionObject hand the call to a static delegate, shared by all instances,
 * when one is non-null; otherwise they use the private fields. Undeclared wire fields are kept in
 * extensionObject.
 */
using System;
using XLua;
using ProtoBuf;

namespace itemnotenough
{
	[Serializable, ProtoContractAttribute(Name=@"quickbuy")]
	public class quickbuy : IExtensible
	{
		
		public quickbuy() {
			if(_c__Hotfix0_ctor != null) {
				_c__Hotfix0_ctor(this);
			}
		}
		
		// Fields
		private int _itemid;
		private int _shopid;
		private IExtension extensionObject;
		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_itemid;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_itemid;
		private static __XLua_Gen_Delegate55 __Hotfix0_get_shopid;
		private static __XLua_Gen_Delegate4 __Hotfix0_set_shopid;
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
			
			// The early return means a replaced setter fully decides whether _itemid changes.
			set {
				if(__Hotfix0_set_itemid != null) {
					__Hotfix0_set_itemid(this, value);
					return;
				}
				this._itemid = value;
			}
		}
		
		/// <summary>
		/// Tag 2 identifies shopid on the wire; changing it would misread data written with the old
		/// number.
		/// </summary>
		[ProtoMemberAttribute(2, IsRequired = true, Name=@"shopid", DataFormat = DataFormat.TwosComplement)]
		public int shopid
		{
			get {
				if(__Hotfix0_get_shopid != null) {
					return __Hotfix0_get_shopid(this);
				}
				return this._shopid;
			}
			
			set {
				if(__Hotfix0_set_shopid != null) {
					__Hotfix0_set_shopid(this, value);
					return;
				}
				this._shopid = value;
			}
		}

        /// <summary>
        /// Creates the extension store only when asked and none exists, writing it back into
        /// extensionObject through ref.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			if(__Hotfix0_GetExtensionObject != null) {
				return __Hotfix0_GetExtensionObject(this, createIfMissing);
			}
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
