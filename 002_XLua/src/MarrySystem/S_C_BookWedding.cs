/*
 * Defines a protobuf-net message whose only field, number 1, is a repeated list of BookWeddingInfo
 * entries. The list has no setter: it is created once per instance, and its contents are filled or
 * changed in place.
 */
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using System.Collections.Generic;
using System;
namespace MarrySystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "S_C_BookWedding")]
	public class S_C_BookWedding : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<BookWeddingInfo> _listInfo;
		/// <summary>
		/// Since there is no setter, protobuf-net appends decoded entries to the existing list; an
		/// empty list writes nothing for field 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = "listInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BookWeddingInfo> listInfo
		{
			get => __Hotfix0_get_listInfo != null ? __Hotfix0_get_listInfo(this) : this._listInfo;
		}

        private IExtension extensionObject;

        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate2015 __Hotfix0_get_listInfo;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

        public S_C_BookWedding()
        {
            // The list is created before the constructor hook runs, so the hook already sees a
            // non-null, empty list.
            this._listInfo = new global::System.Collections.Generic.List<BookWeddingInfo>();
            _c__Hotfix0_ctor?.Invoke(this);
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
	}
}
