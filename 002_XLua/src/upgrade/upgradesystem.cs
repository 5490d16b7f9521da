/*
 * Defines two protobuf-net message contracts: one carries a repeated list of integers plus a
 * required counter, and the other carries three required integers. Each accessor, constructor and
 * extension lookup checks its static hook delegate, and falls back to the backing field or the
 * protobuf-net extension helper only when the hook is null. The list has no setter, so the
 * constructor creates it and decoding fills that same list in place.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using XLua;
namespace upgrade
{
    [ProtoContract(Name = "upgradesystem")]
    [Serializable]
    public class upgradesystem : IExtensible
    {
        /// <summary>
        /// With no IsPacked setting, each element is written as its own tag-1 varint, so [3, 5]
        /// becomes two separate entries. TwosComplement makes a negative element cost ten bytes.
        /// </summary>
        [ProtoMember(1, Name = "attri", DataFormat = DataFormat.TwosComplement)]
        public List<int> attri
        {
            get
            {
                XLua.__XLua_Gen_Delegate452 getAttri = __Hotfix0_get_attri;
                List<int> result;
                if (getAttri != null)
                {
                    result = getAttri(this);
                }
                else
                {
                    // Returns the live list rather than a copy, so changing it changes what is
                    // serialized.
                    result = this._attri;
                }
                return result;
            }
        }

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0, so the encoded message
        /// always carries the count.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "nFailedTimes", DataFormat = DataFormat.TwosComplement)]
        public int nFailedTimes
        {
            get
            {
                XLua.__XLua_Gen_Delegate55 getNFailedTimes = __Hotfix0_get_nFailedTimes;
                int result;
                if (getNFailedTimes != null)
                {
                    result = getNFailedTimes(this);
                }
                else
                {
                    result = this._nFailedTimes;
                }
                return result;
            }
            set
            {
                XLua.__XLua_Gen_Delegate4 setNFailedTimes = __Hotfix0_set_nFailedTimes;
                if (setNFailedTimes != null)
                {
                    setNFailedTimes(this, value);
                }
                else
                {
                    this._nFailedTimes = value;
                }
            }
        }

        public upgradesystem()
        {
            // The list is created before the constructor hook runs, so a hook already sees a
            // non-null attri. Because the field is readonly, the list cannot be replaced after
            // construction.
            this._attri = new List<int>();
            XLua.__XLua_Gen_Delegate0 ctor = _c__Hotfix0_ctor;
            if (ctor != null)
            {
                ctor(this);
            }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            XLua.__XLua_Gen_Delegate1815 getExtensionObject = upgradesystem.__Hotfix0_GetExtensionObject;
            IExtension result;
            if (getExtensionObject != null)
            {
                result = getExtensionObject(this, createIfMissing);
            }
            else
            {
                result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
            return result;
        }

        /// <summary>
        /// Assigned only in the constructor, and it holds every decoded tag-1 value in wire order.
        /// </summary>
        private readonly List<int> _attri;

        private int _nFailedTimes = 0;

        private IExtension extensionObject;

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_attri;

        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFailedTimes;

        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFailedTimes;

        private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    }
	
	[ProtoContract(Name = "upgraderesult")]
	[Serializable]
	public class upgraderesult : IExtensible
	{
		/// <summary>
		/// All three fields of this result are required, so each one is written on every
		/// serialization, zeros included.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = "useflag", DataFormat = DataFormat.TwosComplement)]
		public int useflag
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_useflag = __Hotfix0_get_useflag;
				int result;
				if (get_useflag != null)
				{
					result = get_useflag(this);
				}
				else
				{
					result = this._useflag;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_useflag = __Hotfix0_set_useflag;
				if (set_useflag != null)
				{
					set_useflag(this, value);
				}
				else
				{
					this._useflag = value;
				}
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nCrit", DataFormat = DataFormat.TwosComplement)]
		public int nCrit
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_nCrit = __Hotfix0_get_nCrit;
				int result;
				if (get_nCrit != null)
				{
					result = get_nCrit(this);
				}
				else
				{
					result = this._nCrit;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_nCrit = __Hotfix0_set_nCrit;
				if (set_nCrit != null)
				{
					set_nCrit(this, value);
				}
				else
				{
					this._nCrit = value;
				}
			}
		}

		/// <summary>
		/// This nFailedTimes uses tag 3, while upgradesystem sends its nFailedTimes under tag 2, so
		/// the two messages are not interchangeable on the wire.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = "nFailedTimes", DataFormat = DataFormat.TwosComplement)]
		public int nFailedTimes
		{
			get
			{
				XLua.__XLua_Gen_Delegate55 get_nFailedTimes = __Hotfix0_get_nFailedTimes;
				int result;
				if (get_nFailedTimes != null)
				{
					result = get_nFailedTimes(this);
				}
				else
				{
					result = this._nFailedTimes;
				}
				return result;
			}
			set
			{
				XLua.__XLua_Gen_Delegate4 set_nFailedTimes = __Hotfix0_set_nFailedTimes;
				if (set_nFailedTimes != null)
				{
					set_nFailedTimes(this, value);
				}
				else
				{
					this._nFailedTimes = value;
				}
			}
		}

		public upgraderesult()
		{
			XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = upgraderesult._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			XLua.__XLua_Gen_Delegate1815 getExtensionObject = upgraderesult.__Hotfix0_GetExtensionObject;
			IExtension result;
			if (getExtensionObject != null)
			{
				result = getExtensionObject(this, createIfMissing);
			}
			else
			{
				// The extension store is created lazily only when createIfMissing is true;
				// otherwise this returns whatever is already stored, possibly null.
				result = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
			return result;
		}

		/// <summary>
		/// Each backing field starts at 0, and because the fields are required, that 0 is sent if
		/// nothing sets them.
		/// </summary>
		private int _useflag = 0;

		private int _nCrit = 0;

		private int _nFailedTimes = 0;

		private IExtension extensionObject;

		/// <summary>
		/// The hooks are null by default, and only a non-null hook replaces the body of its
		/// accessor or of the constructor.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_useflag;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_useflag;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCrit;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCrit;

		private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFailedTimes;

		private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFailedTimes;

		private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
	}

}
