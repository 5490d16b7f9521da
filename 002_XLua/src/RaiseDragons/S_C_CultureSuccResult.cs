/*
 * Defines a protobuf-net message with three required integers, an optional 64-bit nTotalCE and a
 * required nested CultureColumnInfo in field 5. nTotalCE follows the nullable pattern: it reads 0
 * when absent. nTotalCESpecified, ShouldSerializenTotalCE and ResetnTotalCE report or clear its
 * presence, so it is written only once it has been set.
 */
using System;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace RaiseDragons
{
	[Serializable, ProtoContract(Name=@"S_C_CultureSuccResult")]
	public class S_C_CultureSuccResult : IExtensible
	{
		
		private int _nDragonId;

		[ProtoMember(1, IsRequired = true, Name=@"nDragonId", DataFormat = DataFormat.TwosComplement)]
		public int nDragonId
		{
			get { return this._nDragonId; }
			set { this._nDragonId = value; }
		}

		private int _nLevel;

		[ProtoMember(2, IsRequired = true, Name=@"nLevel", DataFormat = DataFormat.TwosComplement)]
		public int nLevel
		{
			get { return this._nLevel; }
			set { this._nLevel = value; }
		}

		private int _nLevelExp;

		[ProtoMember(3, IsRequired = true, Name=@"nLevelExp", DataFormat = DataFormat.TwosComplement)]
		public int nLevelExp
		{
			get { return this._nLevelExp; }
			set { this._nLevelExp = value; }
		}

		private long? _nTotalCE;

		[ProtoMember(4, IsRequired = false, Name=@"nTotalCE", DataFormat = DataFormat.TwosComplement)]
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
			// Changes state only on a mismatch: setting true on an unset value stores 0, and
			// setting false drops any stored value.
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


    private CultureColumnInfo _column;

    /// <summary>
    /// Required, so field 5 is written on every serialize; the setter stores the given reference as
    /// is.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name = @"column", DataFormat = DataFormat.Default)]
    public CultureColumnInfo column
    {
      get { return this._column; }
      set
      {
        this._column = value;
      }
    }

    private IExtension extensionObject;
		
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
		
	}
}
