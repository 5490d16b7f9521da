/*
 * Describes a list of selectable targets. S_C_SelectAttackTargetPanel wraps a repeated field of
 * SelectAttackTargetPanelStu entries, each with a type, source id, name, total and current HP, a
 * country id and one optional int param. HP values and the country id are 64-bit and
 * zigzag-encoded. The list is created in the constructor and has no setter, so deserialization
 * appends into it. param uses a nullable plus a Specified flag, so callers can tell an explicit 0
 * from an absent value.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;
namespace Misc
{
	[Serializable]
	[ProtoContract(Name = @"SelectAttackTargetPanelStu")]
	public partial class SelectAttackTargetPanelStu : IExtensible
	{
		public SelectAttackTargetPanelStu() {}
		
		private int _nType;
		[ProtoMember(1, IsRequired = true, Name = @"nType", DataFormat = DataFormat.ZigZag)]
		public int nType
		{
			get => _nType;
			set => _nType = value;
		}
		private int _nSrcId;
		[ProtoMember(2, IsRequired = true, Name = @"nSrcId", DataFormat = DataFormat.ZigZag)]
		public int nSrcId
		{
			get => _nSrcId;
			set => _nSrcId = value;
		}
		private string _sName;
		[ProtoMember(3, IsRequired = true, Name = @"sName", DataFormat = DataFormat.Default)]
		public string sName
		{
			get => _sName;
			set => _sName = value;
		}
		/// <summary>
		/// Long rather than int, so HP values above 2,147,483,647 fit without overflow.
		/// </summary>
		private long _nTotalHp;
		[ProtoMember(4, IsRequired = true, Name = @"nTotalHp", DataFormat = DataFormat.ZigZag)]
		public long nTotalHp
		{
			get => _nTotalHp;
			set => _nTotalHp = value;
		}
		private long _nCurHp;
		[ProtoMember(5, IsRequired = true, Name = @"nCurHp", DataFormat = DataFormat.ZigZag)]
		public long nCurHp
		{
			get => _nCurHp;
			set => _nCurHp = value;
		}
		private long _nCountryId;
		[ProtoMember(6, IsRequired = true, Name = @"nCountryId", DataFormat = DataFormat.ZigZag)]
		public long nCountryId
		{
			get => _nCountryId;
			set => _nCountryId = value;
		}
		/// <summary>
		/// Null means param was absent, and the getter then yields 0. Check paramSpecified to tell
		/// that case apart from a sent 0.
		/// </summary>
		private int? _param;
		[ProtoMember(7, IsRequired = false, Name = @"param", DataFormat = DataFormat.ZigZag)]
		public int param
		{
			get => _param ?? default(int);
			set => _param = value;
		}
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool paramSpecified
		{
			get => _param != null;
			set
			{
                // Changes state only when the request differs from the current state. True on a
                // null field stores the getter's 0, and false clears the field. Setting the
                // current state again does nothing, so paramSpecified = true keeps an existing
                // value of 5.
                if (value == (_param == null))
                {
                    _param = value ? this.param : (int?) null;
                }
            }
		}
		/// <summary>
		/// Follows the ShouldSerialize naming convention that serializers look up by name to skip
		/// param when it is absent. Resetparam returns the field to absent.
		/// </summary>
		private bool ShouldSerializeparam() => paramSpecified;
		private void Resetparam() => paramSpecified = false;
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
    
	[Serializable]
	[ProtoContract(Name = @"S_C_SelectAttackTargetPanel")]
	public partial class S_C_SelectAttackTargetPanel : IExtensible
	{
		public S_C_SelectAttackTargetPanel() {
			this._list = new List<SelectAttackTargetPanelStu>();
		}
		
		/// <summary>
		/// Read-only with no setter, so decoded entries are added to this one instance and an empty
		/// message yields an empty list, not null.
		/// </summary>
		private readonly List<SelectAttackTargetPanelStu> _list;
		[ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
        public List<SelectAttackTargetPanelStu> list => _list;
		
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
