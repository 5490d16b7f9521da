/*
 * Stores six numbered slots as one flat protobuf-net message, each slot a pair of ints named
 * washPrayAdd and washPrayflags. Slot n takes wire fields 2n-1 and 2n, so slot 1 uses fields 1 and
 * 2 and slot 6 uses fields 11 and 12. All twelve fields are required, so every serialization
 * writes all of them, zeros included. Tags identify fields on the wire, so renumbering any of them
 * breaks reading data written before the change.
 */
using System;
using ProtoBuf;
namespace item
{
  
  [Serializable]
  [ProtoContract(Name = @"WashPrayData")]
  public class WashPrayData : IExtensible
  {
    /// <summary>
    /// Odd tags hold the washPrayAdd values: slot n sits at 2n-1, so washPrayAdd4 is field 7.
    /// </summary>
    private int _washPrayAdd1;
    
    /// <summary>
    /// Even tags hold the flags: slot n sits at 2n, so washPrayflags3 is field 6.
    /// </summary>
    private int _washPrayflags1;
    
    private int _washPrayAdd2;
    
    private int _washPrayflags2;
    
    private int _washPrayAdd3;
    
    private int _washPrayflags3;
    
    private int _washPrayAdd4;
    
    private int _washPrayflags4;
    
    private int _washPrayAdd5;
    
    private int _washPrayflags5;
    
    private int _washPrayAdd6;
    
    private int _washPrayflags6;
    /// <summary>
    /// Filled lazily by protobuf-net; it stays null until an unknown field is met or an extension
    /// is requested with createIfMissing.
    /// </summary>
    private IExtension extensionObject;

    public WashPrayData()
    {
    }

    /// <summary>
    /// No member here links a flags value to its matching Add value; each of the twelve properties
    /// is a plain field store with no checks.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = "washPrayAdd1", DataFormat = DataFormat.TwosComplement)]
    public int washPrayAdd1
    {
      get
      {
        return this._washPrayAdd1;
      }
      set
      {
        this._washPrayAdd1 = value;
      }
    }

    /// <summary>
    /// Varint-encoded: a flags value of 5 takes one byte, while any negative value takes ten
    /// because TwosComplement does not use zigzag encoding.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name = "washPrayflags1", DataFormat = DataFormat.TwosComplement)]
    public int washPrayflags1
    {
      get
      {
        return this._washPrayflags1;
      }
      set
      {
        this._washPrayflags1 = value;
      }
    }

    [ProtoMember(3, IsRequired = true, Name = "washPrayAdd2", DataFormat = DataFormat.TwosComplement)]
    public int washPrayAdd2
    {
      get
      {
        return this._washPrayAdd2;
      }
      set
      {
        this._washPrayAdd2 = value;
      }
    }

    [ProtoMember(4, IsRequired = true, Name = "washPrayflags2", DataFormat = DataFormat.TwosComplement)]
    public int washPrayflags2
    {
      get
      {
        return this._washPrayflags2;
      }
      set
      {
        this._washPrayflags2 = value;
      }
    }

    [ProtoMember(5, IsRequired = true, Name = "washPrayAdd3", DataFormat = DataFormat.TwosComplement)]
    public int washPrayAdd3
    {
      get
      {
        return this._washPrayAdd3;
      }
      set
      {
        this._washPrayAdd3 = value;
      }
    }

    [ProtoMember(6, IsRequired = true, Name = "washPrayflags3", DataFormat = DataFormat.TwosComplement)]
    public int washPrayflags3
    {
      get
      {
        return this._washPrayflags3;
      }
      set
      {
        this._washPrayflags3 = value;
      }
    }

    [ProtoMember(7, IsRequired = true, Name = "washPrayAdd4", DataFormat = DataFormat.TwosComplement)]
    public int washPrayAdd4
    {
      get
      {
        return this._washPrayAdd4;
      }
      set
      {
        this._washPrayAdd4 = value;
      }
    }

    [ProtoMember(8, IsRequired = true, Name = "washPrayflags4", DataFormat = DataFormat.TwosComplement)]
    public int washPrayflags4
    {
      get
      {
        return this._washPrayflags4;
      }
      set
      {
        this._washPrayflags4 = value;
      }
    }

    [ProtoMember(9, IsRequired = true, Name = "washPrayAdd5", DataFormat = DataFormat.TwosComplement)]
    public int washPrayAdd5
    {
      get
      {
        return this._washPrayAdd5;
      }
      set
      {
        this._washPrayAdd5 = value;
      }
    }

    [ProtoMember(10, IsRequired = true, Name = "washPrayflags5", DataFormat = DataFormat.TwosComplement)]
    public int washPrayflags5
    {
      get
      {
        return this._washPrayflags5;
      }
      set
      {
        this._washPrayflags5 = value;
      }
    }

    [ProtoMember(11, IsRequired = true, Name = "washPrayAdd6", DataFormat = DataFormat.TwosComplement)]
    public int washPrayAdd6
    {
      get
      {
        return this._washPrayAdd6;
      }
      set
      {
        this._washPrayAdd6 = value;
      }
    }

    [ProtoMember(12, IsRequired = true, Name = "washPrayflags6", DataFormat = DataFormat.TwosComplement)]
    public int washPrayflags6
    {
      get
      {
        return this._washPrayflags6;
      }
      set
      {
        this._washPrayflags6 = value;
      }
    }

    /// <summary>
    /// Keeps wire fields this class does not declare, such as tags above 12, so they survive a
    /// decode and re-encode instead of being dropped.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
