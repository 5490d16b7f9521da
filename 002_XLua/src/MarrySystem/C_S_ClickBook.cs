/*
 * Defines a protobuf-net message with three required fields: an int type (1), a date string (2)
 * and an int index (3). Each property reads or writes its backing field unless its static hook
 * delegate is set. In that case the hook receives the instance and value instead, and the backing
 * field is left untouched.
 */
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using System;
namespace MarrySystem
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "C_S_ClickBook")]
	public class C_S_ClickBook : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Both int fields use TwosComplement, so non-negative values are ordinary varints (3 is
		/// one byte) while negatives take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "nWeddingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nWeddingType
		{
			get => __Hotfix0_get_nWeddingType != null ? __Hotfix0_get_nWeddingType(this) : this._nWeddingType;
			set
			{
				if (__Hotfix0_set_nWeddingType != null)
					__Hotfix0_set_nWeddingType(this, value);
				else
					this._nWeddingType = value;
			}
		}

		private int _nWeddingType;
		/// <summary>
		/// Required but with no default, so strDate is null until assigned; it shares its name with
		/// C_S_BookWedding's field but here it is number 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "strDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "nTimeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTimeIndex
		{
			get => __Hotfix0_get_nTimeIndex != null ? __Hotfix0_get_nTimeIndex(this) : this._nTimeIndex;
			set
			{
				if (__Hotfix0_set_nTimeIndex != null)
					__Hotfix0_set_nTimeIndex(this, value);
				else
					this._nTimeIndex = value;
			}
		}

		private int _nTimeIndex;
        private IExtension extensionObject;

        /// <summary>
        /// These hooks are per type, so assigning the strDate hooks here does not affect
        /// C_S_BookWedding's strDate.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nWeddingType;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nWeddingType;
        private static __XLua_Gen_Delegate25 __Hotfix0_get_strDate;
        private static __XLua_Gen_Delegate5 __Hotfix0_set_strDate;
        private static __XLua_Gen_Delegate55 __Hotfix0_get_nTimeIndex;
        private static __XLua_Gen_Delegate4 __Hotfix0_set_nTimeIndex;
        private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

		public C_S_ClickBook()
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
