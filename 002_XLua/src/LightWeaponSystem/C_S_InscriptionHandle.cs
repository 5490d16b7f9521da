/*
 * A protobuf-net message with required ints nType and nPos and an optional nItemId, whose set or
 * unset state lives in one nullable field shared by its Specified property and its ShouldSerialize
 * and Reset hooks.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LightWeaponSystem
{
	[Serializable]
	[ProtoContract(Name="C_S_InscriptionHandle")]
	public class C_S_InscriptionHandle : IExtensible
	{
		
		private int _nType;
		
		[ProtoMember(1, IsRequired=true, Name="nType", DataFormat=DataFormat.TwosComplement)]
		public int nType
		{
			get
			{
				return _nType;
			}
			set
			{
				_nType = value;
			}
		}
		
		
		private int _nPos;
		
		[ProtoMember(2, IsRequired=true, Name="nPos", DataFormat=DataFormat.TwosComplement)]
		public int nPos
		{
			get
			{
				return _nPos;
			}
			set
			{
				_nPos = value;
			}
		}
		
		/// <summary>
		/// Null means unset; the getter then returns 0, so read nItemIdSpecified to tell an unset
		/// field from a real 0.
		/// </summary>
		private int? _nItemId;
		
		[ProtoMember(3, IsRequired=false, Name="nItemId", DataFormat=DataFormat.TwosComplement)]
		public int nItemId
		{
			get
			{
				return _nItemId.GetValueOrDefault();
			}
			set
			{
				_nItemId = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool nItemIdSpecified
		{
			get
			{
				return _nItemId != null;
			}
			set
			{
				// Acts only when the state flips: setting true on an unset field stores 0, and
				// setting false on a set field clears it to null.
				if (value == (_nItemId == null))
				{
					_nItemId = value ? nItemId : (int?)null;
				}
			}
		}
		
		private bool ShouldSerializenItemId()
		{
			return nItemIdSpecified;
		}
		
		private void ResetnItemId()
		{
			nItemIdSpecified = false;
		}
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
