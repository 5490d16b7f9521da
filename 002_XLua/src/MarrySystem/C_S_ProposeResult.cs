/*
 * Defines a protobuf-net message that pairs a required target role ID string (field 1) with a
 * required int result (field 2). Each member calls its static hook delegate when one is assigned
 * and otherwise uses the plain backing field, so the defaults are null and 0.
 */
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using System;
namespace MarrySystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C_S_ProposeResult")]
	public class C_S_ProposeResult : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "strTargetRoleID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strTargetRoleID
		{
			get => __Hotfix0_get_strTargetRoleID != null ? __Hotfix0_get_strTargetRoleID(this) : this._strTargetRoleID;
			set
			{
				if (__Hotfix0_set_strTargetRoleID != null)
					__Hotfix0_set_strTargetRoleID(this, value);
				else
					this._strTargetRoleID = value;
			}
		}

		private string _strTargetRoleID;
		/// <summary>
		/// No range or meaning is enforced for nResult here; any int, negatives included,
		/// round-trips through TwosComplement encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "nResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nResult
		{
			get => __Hotfix0_get_nResult != null ? __Hotfix0_get_nResult(this) : this._nResult;
			set
			{
				if (__Hotfix0_set_nResult != null)
					__Hotfix0_set_nResult(this, value);
				else
					this._nResult = value;
			}
		}

		private int _nResult;
        private IExtension extensionObject;

        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate25 __Hotfix0_get_strTargetRoleID;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_strTargetRoleID;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nResult;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nResult;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		public C_S_ProposeResult()
        {
            _c__Hotfix0_ctor?.Invoke(this);
        }

        /// <summary>
        /// Falls back to Extensible.GetExtensionObject, which returns the stored extension when
        /// there is one. When there is none and createIfMissing is false, it returns null without
        /// allocating.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            if (__Hotfix0_GetExtensionObject != null)
                return __Hotfix0_GetExtensionObject(this, createIfMissing);
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
	}
}
