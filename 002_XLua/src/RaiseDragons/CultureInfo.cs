/*
 * Describes one dragon's entry as a protobuf-net message with three required integers, four
 * optional numbers and a repeated list of CultureColumnInfo. Each optional member keeps a nullable
 * backing field, so "never set" and "set to 0" stay distinct. The public property reads 0 when the
 * value is unset. The matching Specified, ShouldSerialize and Reset members expose and control
 * that null state, so only set values are written. The list is created once and never replaced,
 * and fields with unknown tags are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace RaiseDragons
{
	[Serializable, ProtoContract(Name=@"CultureInfo")]
	public class CultureInfo : IExtensible
	{
		
		private int _nDragonId;

		[ProtoMember(1, IsRequired = true, Name=@"nDragonId", DataFormat = DataFormat.TwosComplement)]
		public int nDragonId
		{
			get { return this._nDragonId; }
			set { this._nDragonId = value; }
		}

		private int _nState;

		[ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get { return this._nState; }
			set { this._nState = value; }
		}

		private int _nHuanHuaState;

		[ProtoMember(3, IsRequired = true, Name=@"nHuanHuaState", DataFormat = DataFormat.TwosComplement)]
		public int nHuanHuaState
		{
			get { return this._nHuanHuaState; }
			set { this._nHuanHuaState = value; }
		}

		/// <summary>
		/// Null means field 4 was not received or not assigned; any assignment through nLevel,
		/// including 0, makes it present.
		/// </summary>
		private int? _nLevel;

		[ProtoMember(4, IsRequired = false, Name=@"nLevel", DataFormat = DataFormat.TwosComplement)]
		public int nLevel
		{
			get { return this._nLevel ?? default(int); }
			set { this._nLevel = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nLevelSpecified
		{
			get { return this._nLevel != null; }
			// Acts only when the requested state differs from the current one. With _nLevel null,
			// setting true stores nLevel's default 0, so field 4 is then written as 0. Setting
			// false clears a stored value, and any other call changes nothing.
			set { if (value == (this._nLevel == null)) { this._nLevel = value ? this.nLevel : (int?)null; } }
		}
		/// <summary>
		/// protobuf-net finds this method by name to decide whether field 4 is written, which is
		/// why it is private and has no caller here.
		/// </summary>
		private bool ShouldSerializenLevel()
		{
			return this.nLevelSpecified;
		}
		private void ResetnLevel()
		{
			this.nLevelSpecified = false;
		}

		private int? _nLevelExp;

		[ProtoMember(5, IsRequired = false, Name=@"nLevelExp", DataFormat = DataFormat.TwosComplement)]
		public int nLevelExp
		{
			get { return this._nLevelExp ?? default(int); }
			set { this._nLevelExp = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nLevelExpSpecified
		{
			get { return this._nLevelExp != null; }
			set { if (value == (this._nLevelExp == null)) { this._nLevelExp = value ? this.nLevelExp : (int?)null; } }
		}
		private bool ShouldSerializenLevelExp()
		{
			return this.nLevelExpSpecified;
		}
		private void ResetnLevelExp()
		{
			this.nLevelExpSpecified = false;
		}

		private int? _nGrade;

		[ProtoMember(6, IsRequired = false, Name=@"nGrade", DataFormat = DataFormat.TwosComplement)]
		public int nGrade
		{
			get { return this._nGrade ?? default(int); }
			set { this._nGrade = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nGradeSpecified
		{
			get { return this._nGrade != null; }
			set { if (value == (this._nGrade == null)) { this._nGrade = value ? this.nGrade : (int?)null; } }
		}
		private bool ShouldSerializenGrade()
		{
			return this.nGradeSpecified;
		}
		private void ResetnGrade()
		{
			this.nGradeSpecified = false;
		}

		private long? _nTotalCE;

		[ProtoMember(7, IsRequired = false, Name=@"nTotalCE", DataFormat = DataFormat.TwosComplement)]
		public long nTotalCE
		{
			get { return this._nTotalCE ?? default(long); }
			set { this._nTotalCE = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nTotalCESpecified
		{
			get { return this._nTotalCE != null; }
			set { if (value == (this._nTotalCE == null)) { this._nTotalCE = value ? this.nTotalCE : (long?)null; } }
		}
		private bool ShouldSerializenTotalCE()
		{
			return this.nTotalCESpecified;
		}
		private void ResetnTotalCE()
		{
			this.nTotalCESpecified = false;
		}


    /// <summary>
    /// Readonly and set at construction, so columnList is never null. Deserializing field 8 adds
    /// the decoded items to this same list rather than replacing it.
    /// </summary>
    private readonly List<CultureColumnInfo> _columnList = new List<CultureColumnInfo>();

    [ProtoMember(8, Name=@"columnList", DataFormat = DataFormat.Default)]
    public List<CultureColumnInfo> columnList
    {
      get { return this._columnList; }
    }

    private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
		
	}
}
