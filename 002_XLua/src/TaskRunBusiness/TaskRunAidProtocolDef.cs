/*
 * Defines protobuf-net message contracts in three namespaces. Each class maps its public
 * properties to numbered protobuf fields, and each property is backed by a private field. Every
 * constructor, accessor and extension lookup first checks a private static XLua delegate field
 * whose signature matches the call. When that delegate is non-null, the call is handed to it with
 * the instance and any value or flag, and the backing field is bypassed; otherwise the plain field
 * logic runs. protobuf-net reads and writes through these properties, so a non-null delegate also
 * decides what gets encoded and where decoded values land.
 */
using System;
using XLua;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
namespace TaskRunBusiness
{
		/// <summary>
		/// Fields 1 and 2 of this contract are identified on the wire only by their numbers, so
		/// properties can be renamed freely, but renumbering breaks decoding by any peer that still
		/// uses the old numbers.
		/// </summary>
		[Serializable, ProtoContract(Name = @"S_C_RefreshReqAidData")]
		public class S_C_RefreshReqAidData : IExtensible
		{
			/// <summary>
			/// Static, so one delegate serves every instance; it takes only the instance being
			/// constructed.
			/// </summary>
			private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
			/// <summary>
			/// Takes the instance and returns the int the getter reports instead of _nHelpCnt; its
			/// paired setter delegate takes the instance and the new int.
			/// </summary>
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHelpCnt;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHelpCnt;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLastHelpTm;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLastHelpTm;
			private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

			/// <summary>
			/// Field initializers run before this body, so a constructor delegate sees an instance
			/// whose fields already hold their defaults.
			/// </summary>
			public S_C_RefreshReqAidData() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
			
			private int _nHelpCnt;
			/// <summary>
			/// IsRequired makes protobuf-net write this field even when it is 0. TwosComplement
			/// encodes it as a plain varint, so a negative value such as -1 costs ten bytes on the
			/// wire.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"nHelpCnt", DataFormat = DataFormat.TwosComplement)]
			public int nHelpCnt
			{
				get
				{
					// When the delegate is set, _nHelpCnt is never read, so any value stored there
					// earlier stays hidden.
					if (__Hotfix0_get_nHelpCnt != null)
					{
						return __Hotfix0_get_nHelpCnt(this);
					}

					return this._nHelpCnt;
				}
	
				set
				{
					// With a delegate set, the value goes only to the delegate and _nHelpCnt keeps
					// its previous value; clearing the delegate later makes the getter return that
					// older field value.
					if (__Hotfix0_set_nHelpCnt != null)
					{
						__Hotfix0_set_nHelpCnt(this, value);
					}
					else this._nHelpCnt = value;
				}
			}

			private int _nLastHelpTm;
			/// <summary>
			/// Same encoding as field 1; for nLastHelpTm = 10 the bytes are 0x10 0x0A, the key
			/// being 2 shifted left by three with wire type 0.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name = @"nLastHelpTm", DataFormat = DataFormat.TwosComplement)]
			public int nLastHelpTm
			{
				get
				{
				if (__Hotfix0_get_nLastHelpTm != null)
				{
					return __Hotfix0_get_nLastHelpTm(this);
				}

					return this._nLastHelpTm;
				}
				
				set
				{
				if (__Hotfix0_set_nLastHelpTm != null)
				{
					__Hotfix0_set_nLastHelpTm(this, value);
				}
				else this._nLastHelpTm = value;
				}
			}
		
			/// <summary>
			/// Starts null and is filled lazily through GetExtensionObject; it keeps fields found
			/// on the wire that this contract does not declare.
			/// </summary>
			private ProtoBuf.IExtension extensionObject;

			/// <summary>
			/// Explicit interface implementation, so it is reachable only through an IExtensible
			/// reference, which is how protobuf-net calls it.
			/// </summary>
			ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				
				if (__Hotfix0_GetExtensionObject != null)
				{
					return __Hotfix0_GetExtensionObject(this, createIfMissing);
				}
			
				// With createIfMissing false and nothing stored, this returns null. With true, it
				// creates the extension object and writes it back through the ref, so later calls
				// return that same object.
				return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
	
		}
	
	
		/// <summary>
		/// Carries one required int at field 1, so every encoded instance is exactly one key and
		/// one varint.
		/// </summary>
		[Serializable, ProtoContract(Name = @"S_C_RefreshIcon")]
		public class S_C_RefreshIcon : IExtensible
		{
			private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFlag;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFlag;
			private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

			public S_C_RefreshIcon() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
			
			private int _nFlag;
			/// <summary>
			/// For nFlag = 1 the encoding is 0x08 0x01; because the field is required, nFlag = 0
			/// still produces 0x08 0x00 rather than an empty message.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"nFlag", DataFormat = DataFormat.TwosComplement)]
			public int nFlag
			{
				get
				{
					if (__Hotfix0_get_nFlag != null)
					{
						return __Hotfix0_get_nFlag(this);
					}

					return this._nFlag;
				}
	
				set
				{
					// As with every setter here, a non-null delegate takes the value, so _nFlag is
					// left untouched.
					if (__Hotfix0_set_nFlag != null)
					{
						__Hotfix0_set_nFlag(this, value);
					}
					else this._nFlag = value;
				}
			}
		
			private ProtoBuf.IExtension extensionObject;

			ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				
				// The delegate receives createIfMissing unchanged and its return value replaces
				// the library lookup entirely.
				if (__Hotfix0_GetExtensionObject != null)
				{
					return __Hotfix0_GetExtensionObject(this, createIfMissing);
				}
			
				return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
	
		}
	
	
		/// <summary>
		/// Same single-int layout as S_C_RefreshIcon, so the bytes of one decode cleanly as the
		/// other; nothing in the encoding tells them apart.
		/// </summary>
		[Serializable, ProtoContract(Name = @"S_C_FinishRing")]
		public class S_C_FinishRing : IExtensible
		{
			private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFinishRing;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFinishRing;
			private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

			public S_C_FinishRing() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
			
			private int _nFinishRing;
			/// <summary>
			/// Multi-byte example: nFinishRing = 300 encodes as key 0x08 followed by the varint
			/// 0xAC 0x02, low seven bits first.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"nFinishRing", DataFormat = DataFormat.TwosComplement)]
			public int nFinishRing
			{
				get
				{
					if (__Hotfix0_get_nFinishRing != null)
					{
						return __Hotfix0_get_nFinishRing(this);
					}

					return this._nFinishRing;
				}
	
				set
				{
					if (__Hotfix0_set_nFinishRing != null)
					{
						__Hotfix0_set_nFinishRing(this, value);
					}
					else this._nFinishRing = value;
				}
			}
		
			private ProtoBuf.IExtension extensionObject;

			ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				
				if (__Hotfix0_GetExtensionObject != null)
				{
					return __Hotfix0_GetExtensionObject(this, createIfMissing);
				}
			
				return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
	
		}
	
	
		/// <summary>
		/// Seven required fields numbered 1 to 7. Six are ints and strRoleId is a string, so its
		/// hooks use different delegate types than the int properties.
		/// </summary>
		[Serializable, ProtoContract(Name = @"Cross_AidOthers")]
		public class Cross_AidOthers : IExtensible
		{
			private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHaveItemNum;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHaveItemNum;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTaskDefId;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTaskDefId;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nOperType;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nOperType;
			/// <summary>
			/// The string getter delegate returns a string and the string setter delegate takes the
			/// instance and a string, unlike the int pair above.
			/// </summary>
			private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strRoleId;
			private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strRoleId;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAidCnt;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAidCnt;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nServerId;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nServerId;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLevel;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLevel;
			private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

			/// <summary>
			/// The constructor delegate sees _strRoleId still null, since no initializer sets it.
			/// </summary>
			public Cross_AidOthers() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
			
			private int _nHaveItemNum;
			[ProtoMember(1, IsRequired = true, Name = @"nHaveItemNum", DataFormat = DataFormat.TwosComplement)]
			public int nHaveItemNum
			{
				get
				{
					if (__Hotfix0_get_nHaveItemNum != null)
					{
						return __Hotfix0_get_nHaveItemNum(this);
					}

					return this._nHaveItemNum;
				}
	
				set
				{
					if (__Hotfix0_set_nHaveItemNum != null)
					{
						__Hotfix0_set_nHaveItemNum(this, value);
					}
					else this._nHaveItemNum = value;
				}
			}

			private int _nTaskDefId;
			/// <summary>
			/// Field numbers here differ from Cross_RecvAidOthersResult, which uses 4 for
			/// nTaskDefId, so data copied between the two classes must go property by property,
			/// never by tag.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name = @"nTaskDefId", DataFormat = DataFormat.TwosComplement)]
			public int nTaskDefId
			{
				get
				{
				if (__Hotfix0_get_nTaskDefId != null)
				{
					return __Hotfix0_get_nTaskDefId(this);
				}

					return this._nTaskDefId;
				}
				
				set
				{
				if (__Hotfix0_set_nTaskDefId != null)
				{
					__Hotfix0_set_nTaskDefId(this, value);
				}
				else this._nTaskDefId = value;
				}
			}

			private int _nOperType;
			/// <summary>
			/// nOperType is field 3 in both this class and Cross_RecvAidOthersResult; it is the
			/// only shared field whose number lines up.
			/// </summary>
			[ProtoMember(3, IsRequired = true, Name = @"nOperType", DataFormat = DataFormat.TwosComplement)]
			public int nOperType
			{
				get
				{
				if (__Hotfix0_get_nOperType != null)
				{
					return __Hotfix0_get_nOperType(this);
				}

					return this._nOperType;
				}
				
				set
				{
				if (__Hotfix0_set_nOperType != null)
				{
					__Hotfix0_set_nOperType(this, value);
				}
				else this._nOperType = value;
				}
			}

			private string _strRoleId;
			/// <summary>
			/// DataFormat.Default writes the string length-delimited as UTF-8 under key 0x22, which
			/// is 4 shifted left by three with wire type 2.
			/// </summary>
			[ProtoMember(4, IsRequired = true, Name = @"strRoleId", DataFormat = DataFormat.Default)]
			public string strRoleId
			{
				get
				{
				if (__Hotfix0_get_strRoleId != null)
				{
					return __Hotfix0_get_strRoleId(this);
				}

					return this._strRoleId;
				}
				
				set
				{
				// Uses the string setter delegate; with it set, _strRoleId keeps whatever it held
				// before.
				if (__Hotfix0_set_strRoleId != null)
				{
					__Hotfix0_set_strRoleId(this, value);
				}
				else this._strRoleId = value;
				}
			}

			private int _nAidCnt;
			/// <summary>
			/// nAidCnt is field 5 here but field 2 in Cross_RecvAidOthersResult.
			/// </summary>
			[ProtoMember(5, IsRequired = true, Name = @"nAidCnt", DataFormat = DataFormat.TwosComplement)]
			public int nAidCnt
			{
				get
				{
				if (__Hotfix0_get_nAidCnt != null)
				{
					return __Hotfix0_get_nAidCnt(this);
				}

					return this._nAidCnt;
				}
				
				set
				{
				if (__Hotfix0_set_nAidCnt != null)
				{
					__Hotfix0_set_nAidCnt(this, value);
				}
				else this._nAidCnt = value;
				}
			}

			private int _nServerId;
			/// <summary>
			/// A server id of 0 is still written because of IsRequired, so a receiver cannot tell
			/// an unset value from an explicit 0.
			/// </summary>
			[ProtoMember(6, IsRequired = true, Name = @"nServerId", DataFormat = DataFormat.TwosComplement)]
			public int nServerId
			{
				get
				{
				if (__Hotfix0_get_nServerId != null)
				{
					return __Hotfix0_get_nServerId(this);
				}

					return this._nServerId;
				}
				
				set
				{
				if (__Hotfix0_set_nServerId != null)
				{
					__Hotfix0_set_nServerId(this, value);
				}
				else this._nServerId = value;
				}
			}

			private int _nLevel;
			/// <summary>
			/// Last field; for nLevel = 50 the bytes are 0x38 0x32, where the key is 7 shifted left
			/// by three.
			/// </summary>
			[ProtoMember(7, IsRequired = true, Name = @"nLevel", DataFormat = DataFormat.TwosComplement)]
			public int nLevel
			{
				get
				{
				if (__Hotfix0_get_nLevel != null)
				{
					return __Hotfix0_get_nLevel(this);
				}

					return this._nLevel;
				}
				
				set
				{
				if (__Hotfix0_set_nLevel != null)
				{
					__Hotfix0_set_nLevel(this, value);
				}
				else this._nLevel = value;
				}
			}
		
			private ProtoBuf.IExtension extensionObject;

			ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				
				if (__Hotfix0_GetExtensionObject != null)
				{
					return __Hotfix0_GetExtensionObject(this, createIfMissing);
				}
			
				// Each class keeps its own extensionObject, so unknown fields decoded into one
				// instance never appear on another.
				return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
	
		}
	
	
		/// <summary>
		/// Five required fields. The result code comes first, and the remaining fields repeat names
		/// from Cross_AidOthers under different numbers.
		/// </summary>
		[Serializable, ProtoContract(Name = @"Cross_RecvAidOthersResult")]
		public class Cross_RecvAidOthersResult : IExtensible
		{
			private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nResult;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nResult;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nAidCnt;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nAidCnt;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nOperType;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nOperType;
			private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTaskDefId;
			private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTaskDefId;
			private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_strRoleId;
			private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_strRoleId;
			private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

			public Cross_RecvAidOthersResult() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
			
			private int _nResult;
			/// <summary>
			/// nResult holds whatever int the sender wrote; no range is enforced here, and a
			/// negative code takes ten bytes.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"nResult", DataFormat = DataFormat.TwosComplement)]
			public int nResult
			{
				get
				{
					if (__Hotfix0_get_nResult != null)
					{
						return __Hotfix0_get_nResult(this);
					}

					return this._nResult;
				}
	
				set
				{
					if (__Hotfix0_set_nResult != null)
					{
						__Hotfix0_set_nResult(this, value);
					}
					else this._nResult = value;
				}
			}

			private int _nAidCnt;
			/// <summary>
			/// Field 2 here; the same-named property in Cross_AidOthers is field 5.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name = @"nAidCnt", DataFormat = DataFormat.TwosComplement)]
			public int nAidCnt
			{
				get
				{
				if (__Hotfix0_get_nAidCnt != null)
				{
					return __Hotfix0_get_nAidCnt(this);
				}

					return this._nAidCnt;
				}
				
				set
				{
				if (__Hotfix0_set_nAidCnt != null)
				{
					__Hotfix0_set_nAidCnt(this, value);
				}
				else this._nAidCnt = value;
				}
			}

			private int _nOperType;
			[ProtoMember(3, IsRequired = true, Name = @"nOperType", DataFormat = DataFormat.TwosComplement)]
			public int nOperType
			{
				get
				{
				if (__Hotfix0_get_nOperType != null)
				{
					return __Hotfix0_get_nOperType(this);
				}

					return this._nOperType;
				}
				
				set
				{
				if (__Hotfix0_set_nOperType != null)
				{
					__Hotfix0_set_nOperType(this, value);
				}
				else this._nOperType = value;
				}
			}

			private int _nTaskDefId;
			/// <summary>
			/// nTaskDefId is field 4 here against field 2 in Cross_AidOthers.
			/// </summary>
			[ProtoMember(4, IsRequired = true, Name = @"nTaskDefId", DataFormat = DataFormat.TwosComplement)]
			public int nTaskDefId
			{
				get
				{
				if (__Hotfix0_get_nTaskDefId != null)
				{
					return __Hotfix0_get_nTaskDefId(this);
				}

					return this._nTaskDefId;
				}
				
				set
				{
				if (__Hotfix0_set_nTaskDefId != null)
				{
					__Hotfix0_set_nTaskDefId(this, value);
				}
				else this._nTaskDefId = value;
				}
			}

			private string _strRoleId;
			/// <summary>
			/// Key for this string is 0x2A, which is 5 shifted left by three with wire type 2.
			/// </summary>
			[ProtoMember(5, IsRequired = true, Name = @"strRoleId", DataFormat = DataFormat.Default)]
			public string strRoleId
			{
				get
				{
				if (__Hotfix0_get_strRoleId != null)
				{
					return __Hotfix0_get_strRoleId(this);
				}

					return this._strRoleId;
				}
				
				set
				{
				// The setter delegate is the only place a value goes while it is set.
				if (__Hotfix0_set_strRoleId != null)
				{
					__Hotfix0_set_strRoleId(this, value);
				}
				else this._strRoleId = value;
				}
			}
		
			private ProtoBuf.IExtension extensionObject;

			ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				
				if (__Hotfix0_GetExtensionObject != null)
				{
					return __Hotfix0_GetExtensionObject(this, createIfMissing);
				}
			
				return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
	
		}
	
	
		/// <summary>
		/// Holds a repeated int field and nothing else; it is the only class here with a collection
		/// and no setters.
		/// </summary>
		[Serializable, ProtoContract(Name = @"Cross_CheckAuctionRedPoint")]
		public class Cross_CheckAuctionRedPoint : IExtensible
		{
			private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
			/// <summary>
			/// The getter delegate returns a whole List&lt;int&gt;, so with it set, callers and
			/// protobuf-net both use the list it returns instead of _nItemId.
			/// </summary>
			private static XLua.__XLua_Gen_Delegate452 __Hotfix0_get_nItemId;
			private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

			/// <summary>
			/// The readonly list is already allocated when this body runs, so a constructor
			/// delegate can inspect or fill it.
			/// </summary>
			public Cross_CheckAuctionRedPoint() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
			
		
			/// <summary>
			/// Created once per instance and never replaced. Having no setter, protobuf-net decodes
			/// by adding items to the list the getter returns, and reading into an existing
			/// instance appends after any current entries.
			/// </summary>
			private readonly List<int> _nItemId = new List<int>();
			/// <summary>
			/// Not required and not packed: each element gets its own key, so [5, 7] encodes as
			/// 0x08 0x05 0x08 0x07, and an empty list writes no bytes at all.
			/// </summary>
			[ProtoMember(1, Name = @"nItemId", DataFormat = DataFormat.TwosComplement)]
			public List<int> nItemId
			{
				get
				{
					if (__Hotfix0_get_nItemId != null)
					{
						// Every Add, Clear or decode then works on the delegate's list; _nItemId
						// stays as it was.
						return __Hotfix0_get_nItemId(this);
					}

					return this._nItemId;
				}
			}
		
			private ProtoBuf.IExtension extensionObject;

			ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				
				if (__Hotfix0_GetExtensionObject != null)
				{
					return __Hotfix0_GetExtensionObject(this, createIfMissing);
				}
			
				// Same lazy lookup as the other classes; passing false never allocates.
				return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
	
		}
	
}

	namespace TaskQdtf
	{
			/// <summary>
			/// Two required ints at fields 1 and 2; for taoFaLingId = 3 and nNum = 2 the encoding
			/// is 0x08 0x03 0x10 0x02.
			/// </summary>
			[Serializable, ProtoContract(Name = @"C_S_Use_TaoFaLing")]
			public class C_S_Use_TaoFaLing : IExtensible
			{
				private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
				/// <summary>
				/// Getter and setter delegates for taoFaLingId share the same two int-hook types
				/// used across this document.
				/// </summary>
				private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_taoFaLingId;
				private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_taoFaLingId;
				private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum;
				private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum;
				private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

				public C_S_Use_TaoFaLing() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
				
				private int _taoFaLingId;
				/// <summary>
				/// Field 1 is written even when taoFaLingId is 0.
				/// </summary>
				[ProtoMember(1, IsRequired = true, Name = @"taoFaLingId", DataFormat = DataFormat.TwosComplement)]
				public int taoFaLingId
				{
					get
					{
						if (__Hotfix0_get_taoFaLingId != null)
						{
							return __Hotfix0_get_taoFaLingId(this);
						}
	
						return this._taoFaLingId;
					}
	
					set
					{
						if (__Hotfix0_set_taoFaLingId != null)
						{
							__Hotfix0_set_taoFaLingId(this, value);
						}
						else this._taoFaLingId = value;
					}
				}

				private int _nNum;
				/// <summary>
				/// nNum is a plain int with no lower bound; zero and negative counts encode and
				/// decode without error.
				/// </summary>
				[ProtoMember(2, IsRequired = true, Name = @"nNum", DataFormat = DataFormat.TwosComplement)]
				public int nNum
				{
					get
					{
					if (__Hotfix0_get_nNum != null)
					{
						return __Hotfix0_get_nNum(this);
					}
	
						return this._nNum;
					}
					
					set
					{
					if (__Hotfix0_set_nNum != null)
					{
						__Hotfix0_set_nNum(this, value);
					}
					else this._nNum = value;
					}
				}
			
				private ProtoBuf.IExtension extensionObject;

				ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					
					if (__Hotfix0_GetExtensionObject != null)
					{
						return __Hotfix0_GetExtensionObject(this, createIfMissing);
					}
				
					return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
				}
		
			}
		
		
			/// <summary>
			/// Field layout matches C_S_Use_TaoFaLing exactly, two required ints at 1 and 2, so the
			/// wire bytes alone cannot show which of the two was sent.
			/// </summary>
			[Serializable, ProtoContract(Name = @"C_S_HeCheng_TaoFaLing")]
			public class C_S_HeCheng_TaoFaLing : IExtensible
			{
				private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
				private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCompositeId;
				private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCompositeId;
				private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum;
				private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum;
				private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

				public C_S_HeCheng_TaoFaLing() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
				
				private int _nCompositeId;
				/// <summary>
				/// nCompositeId stands where taoFaLingId stands in C_S_Use_TaoFaLing, at field 1.
				/// </summary>
				[ProtoMember(1, IsRequired = true, Name = @"nCompositeId", DataFormat = DataFormat.TwosComplement)]
				public int nCompositeId
				{
					get
					{
						if (__Hotfix0_get_nCompositeId != null)
						{
							return __Hotfix0_get_nCompositeId(this);
						}
	
						return this._nCompositeId;
					}
	
					set
					{
						if (__Hotfix0_set_nCompositeId != null)
						{
							__Hotfix0_set_nCompositeId(this, value);
						}
						else this._nCompositeId = value;
					}
				}

				private int _nNum;
				/// <summary>
				/// For nNum = 10 this field adds 0x10 0x0A to the encoding.
				/// </summary>
				[ProtoMember(2, IsRequired = true, Name = @"nNum", DataFormat = DataFormat.TwosComplement)]
				public int nNum
				{
					get
					{
					if (__Hotfix0_get_nNum != null)
					{
						return __Hotfix0_get_nNum(this);
					}
	
						return this._nNum;
					}
					
					set
					{
					if (__Hotfix0_set_nNum != null)
					{
						__Hotfix0_set_nNum(this, value);
					}
					else this._nNum = value;
					}
				}
			
				private ProtoBuf.IExtension extensionObject;

				ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					
					if (__Hotfix0_GetExtensionObject != null)
					{
						return __Hotfix0_GetExtensionObject(this, createIfMissing);
					}
				
					return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
				}
		
			}
		
		
			/// <summary>
			/// Single required int at field 1, which gives it the same wire shape as
			/// S_C_RefreshIcon and S_C_FinishRing.
			/// </summary>
			[Serializable, ProtoContract(Name = @"S_C_PanelData")]
			public class S_C_PanelData : IExtensible
			{
				private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
				private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum;
				private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum;
				private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

				public S_C_PanelData() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
				
				private int _nNum;
				/// <summary>
				/// A message whose nNum is 0 still encodes to two bytes, 0x08 0x00.
				/// </summary>
				[ProtoMember(1, IsRequired = true, Name = @"nNum", DataFormat = DataFormat.TwosComplement)]
				public int nNum
				{
					get
					{
						if (__Hotfix0_get_nNum != null)
						{
							return __Hotfix0_get_nNum(this);
						}
	
						return this._nNum;
					}
	
					set
					{
						if (__Hotfix0_set_nNum != null)
						{
							__Hotfix0_set_nNum(this, value);
						}
						else this._nNum = value;
					}
				}
			
				private ProtoBuf.IExtension extensionObject;

				ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					
					if (__Hotfix0_GetExtensionObject != null)
					{
						return __Hotfix0_GetExtensionObject(this, createIfMissing);
					}
				
					return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
				}
		
			}
		
	}

	namespace TaskNormalCy
	{
			/// <summary>
			/// Three required ints at fields 1 to 3; nTaskId = 1, nNum = 2 and nKillNum = 3 encode
			/// as 0x08 0x01 0x10 0x02 0x18 0x03.
			/// </summary>
			[Serializable, ProtoContract(Name = @"S_C_TaskInfo")]
			public class S_C_TaskInfo : IExtensible
			{
				private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
				private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nTaskId;
				private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nTaskId;
				private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum;
				private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum;
				private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nKillNum;
				private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nKillNum;
				private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

				/// <summary>
				/// Its constructor delegate has the same type as every other class here, taking
				/// only the new instance.
				/// </summary>
				public S_C_TaskInfo() {if (_c__Hotfix0_ctor != null) _c__Hotfix0_ctor(this);}
				
				private int _nTaskId;
				[ProtoMember(1, IsRequired = true, Name = @"nTaskId", DataFormat = DataFormat.TwosComplement)]
				public int nTaskId
				{
					get
					{
						if (__Hotfix0_get_nTaskId != null)
						{
							return __Hotfix0_get_nTaskId(this);
						}
	
						return this._nTaskId;
					}
	
					set
					{
						if (__Hotfix0_set_nTaskId != null)
						{
							__Hotfix0_set_nTaskId(this, value);
						}
						else this._nTaskId = value;
					}
				}

				private int _nNum;
				[ProtoMember(2, IsRequired = true, Name = @"nNum", DataFormat = DataFormat.TwosComplement)]
				public int nNum
				{
					get
					{
					if (__Hotfix0_get_nNum != null)
					{
						return __Hotfix0_get_nNum(this);
					}
	
						return this._nNum;
					}
					
					set
					{
					if (__Hotfix0_set_nNum != null)
					{
						__Hotfix0_set_nNum(this, value);
					}
					else this._nNum = value;
					}
				}

				private int _nKillNum;
				/// <summary>
				/// Key 0x18 is 3 shifted left by three with wire type 0; a missing field 3 on input
				/// leaves nKillNum at 0, since IsRequired affects writing here.
				/// </summary>
				[ProtoMember(3, IsRequired = true, Name = @"nKillNum", DataFormat = DataFormat.TwosComplement)]
				public int nKillNum
				{
					get
					{
					if (__Hotfix0_get_nKillNum != null)
					{
						return __Hotfix0_get_nKillNum(this);
					}
	
						return this._nKillNum;
					}
					
					set
					{
					if (__Hotfix0_set_nKillNum != null)
					{
						// With the delegate set, _nKillNum keeps its previous value.
						__Hotfix0_set_nKillNum(this, value);
					}
					else this._nKillNum = value;
					}
				}
			
				private ProtoBuf.IExtension extensionObject;

				ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					
					if (__Hotfix0_GetExtensionObject != null)
					{
						return __Hotfix0_GetExtensionObject(this, createIfMissing);
					}
				
					// The first call with createIfMissing true allocates the extension object;
					// later calls reuse it through the same field.
					return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
				}
		
			}
		
	}
