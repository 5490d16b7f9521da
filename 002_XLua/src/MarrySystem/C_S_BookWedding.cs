/*
 * Defines a protobuf-net message with one required string field, strDate, numbered 1. Its getter
 * and setter defer to their static hook delegates when those are set, and otherwise read or write
 * the backing field.
 */
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using System;
namespace MarrySystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C_S_BookWedding")]
	public class C_S_BookWedding : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "strDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strDate
		{
			get => __Hotfix0_get_strDate != null ? __Hotfix0_get_strDate(this) : this._strDate;
			set
			{
				if (__Hotfix0_set_strDate != null)
					__Hotfix0_set_strDate(this, value);
				else
					this._strDate = value;
			}
		}

		private string _strDate;
        private IExtension extensionObject;

        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate25 __Hotfix0_get_strDate;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_strDate;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		/// <summary>
		/// The constructor hook, if assigned, receives the new instance before it is returned;
		/// without one, strDate starts null.
		/// </summary>
		public C_S_BookWedding()
        {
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
