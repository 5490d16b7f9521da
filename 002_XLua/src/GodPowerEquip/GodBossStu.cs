/*
 * Protobuf-net contract for one boss entry, reused by the list-carrying messages in this
 * namespace. Three fields are required ints. nRemainHpPer is optional and backed by a nullable
 * int, so "not sent" can be told apart from zero.
 */
namespace GodPowerEquip
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GodBossStu")]
  public class GodBossStu : global::ProtoBuf.IExtensible
  {
    public GodBossStu() {}
    
    private int _nBossId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nBossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBossId
    {
      get { return _nBossId; }
      set { _nBossId = value; }
    }
    private int _nReliveTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nReliveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nReliveTime
    {
      get { return _nReliveTime; }
      set { _nReliveTime = value; }
    }
    private int _nIsRefresh;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nIsRefresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nIsRefresh
    {
      get { return _nIsRefresh; }
      set { _nIsRefresh = value; }
    }
    /// <summary>
    /// Null means absent on the wire. The getter then reports 0, so read nRemainHpPerSpecified to
    /// tell absent from a real 0.
    /// </summary>
    private int? _nRemainHpPer;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nRemainHpPer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nRemainHpPer
    {
      get { return _nRemainHpPer ?? default(int); }
      set { _nRemainHpPer = value; }
    }
    /// <summary>
    /// Hidden from XML serialization and designers, and has no ProtoMember, so it is never itself
    /// written to the wire.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nRemainHpPerSpecified
    {
      get { return _nRemainHpPer != null; }
      set 
      {
        // Acts only when the requested state differs from the current one. If the field is null
        // and this is set true, it becomes 0 through the getter's default. If it holds 7 and this
        // is set false, it becomes null. If it holds 7 and this is set true, nothing changes.
        if (value == (_nRemainHpPer == null))
          _nRemainHpPer = value ? this.nRemainHpPer : (int?)null;
      }
    }
    /// <summary>
    /// Protobuf-net finds these by name: ShouldSerialize skips tag 4 when unset, and Reset clears
    /// it back to absent.
    /// </summary>
    private bool ShouldSerializenRemainHpPer() { return nRemainHpPerSpecified; }
    private void ResetnRemainHpPer() { nRemainHpPerSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
