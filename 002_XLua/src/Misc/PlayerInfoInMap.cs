/*
 * Protobuf-net contract for one player's placement on a map: three required string fields for role
 * id and X/Y, plus one optional zigzag-encoded int, nCountryOffice. The optional value is held in
 * a nullable so that whether it is present is tracked apart from the value itself.
 * nCountryOfficeSpecified and the ShouldSerialize/Reset pair expose that presence to serializers.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;
namespace Misc
{
	[Serializable]
	[ProtoContract(Name = @"PlayerInfoInMap")]

	public partial class PlayerInfoInMap : IExtensible
	{
		public PlayerInfoInMap() {}
		
		private string _nRoleId;
		[ProtoMember(1, IsRequired = true, Name = @"nRoleId", DataFormat = DataFormat.Default)]
		public string nRoleId
		{
			get => _nRoleId;
			set => _nRoleId = value;
		}
		private string _nX;
		[ProtoMember(2, IsRequired = true, Name = @"nX", DataFormat = DataFormat.Default)]
		public string nX
		{
			get => _nX;
			set => _nX = value;
		}
		private string _nY;
		[ProtoMember(3, IsRequired = true, Name = @"nY", DataFormat = DataFormat.Default)]
		public string nY
		{
			get => _nY;
			set => _nY = value;
		}
		/// <summary>
		/// Null means the field is absent, and the getter then reads 0, so only
		/// nCountryOfficeSpecified can tell an absent value from a sent 0.
		/// </summary>
		private int? _nCountryOffice;
		[ProtoMember(4, IsRequired = false, Name = @"nCountryOffice", DataFormat = DataFormat.ZigZag)]
		public int nCountryOffice
		{
			get => _nCountryOffice ?? default(int);
			set => _nCountryOffice = value;
		}
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCountryOfficeSpecified
		{
			get => _nCountryOffice != null;
			set
			{
                // Acts only when the requested state differs from the current one. Setting true on
                // null stores 0, setting false clears the field, and setting true when the value
                // is 7 keeps 7.
                if (value == (_nCountryOffice == null))
                {
                    _nCountryOffice = value ? this.nCountryOffice : (int?) null;
                }
            }
		}
		private bool ShouldSerializenCountryOffice() => nCountryOfficeSpecified;
		private void ResetnCountryOffice() => nCountryOfficeSpecified = false;
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
