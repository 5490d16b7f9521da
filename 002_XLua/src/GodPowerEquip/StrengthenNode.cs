/*
 * Defines one strengthen record for a slot, with a system id, a position and a level, encoded by
 * tags 1 to 3. S_C_EnterGameSendData sends a list of these, and each element is read as its own
 * nested message.
 */
namespace GodPowerEquip
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrengthenNode")]
  public class StrengthenNode : global::ProtoBuf.IExtensible
  {
    private int _nSystemId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nSystemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSystemId
    {
      get { return _nSystemId; }
      set { _nSystemId = value; }
    }
  
    /// <summary>
    /// Nothing here limits the range of nPos, so any int sent is stored.
    /// </summary>
    private int _nPos = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get { return _nPos; }
      set { _nPos = value; }
    }
  
    private int _nLevel = default(int);
    /// <summary>
    /// A level of 0 is still written, because IsRequired is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLevel
    {
      get { return _nLevel; }
      set { _nLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps any fields from the sender that have no matching member here.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
