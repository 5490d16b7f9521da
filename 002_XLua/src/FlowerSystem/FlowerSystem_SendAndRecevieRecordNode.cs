/*
 * Describes one record entry as a protobuf-net message with a string sName (field 1) and ints nNum
 * and nCountry (fields 2 and 3), all required. Each getter and setter reads a static xLua hotfix
 * delegate into a local and, when it is non-null, calls it in place of the backing field. The
 * constructor and the extension lookup follow the same pattern. protobuf-net reads and writes
 * through these properties, so installed hooks also see serialization traffic.
 */
namespace FlowerSystem
{
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendAndRecevieRecordNode")]
  public class SendAndRecevieRecordNode : global::ProtoBuf.IExtensible
  {
    public SendAndRecevieRecordNode()
    {
      XLua.__XLua_Gen_Delegate0 func = _c__Hotfix0_ctor;
      if (func != null)
      {
        func.Invoke(this);
      }
    }
    
    private string _sName;
    /// <summary>
    /// Default format writes the string as length-prefixed UTF-8 under tag 0x0A, so "abc" becomes
    /// 0x0A 0x03 followed by its three bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sName
    {
      get
      {
        XLua.__XLua_Gen_Delegate25 func = __Hotfix0_get_sName;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._sName;
      }
      set
      {
        XLua.__XLua_Gen_Delegate5 func = __Hotfix0_set_sName;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._sName = value;
      }
    }
    
    private int _nNum;
    /// <summary>
    /// TwosComplement encodes as a plain varint, so nNum = 300 becomes tag 0x10 then 0xAC 0x02,
    /// while any negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nNum
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nNum;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nNum;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nNum;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nNum = value;
      }
    }
    
    private int _nCountry;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCountry
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nCountry;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nCountry;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nCountry;
        if (func != null)
        {
          // The set hook receives this and the value and must store the value itself; _nCountry is
          // not written on this path.
          func.Invoke(this, value);
          return;
        }
        this._nCountry = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    
    private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sName;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sName;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nNum;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nNum;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCountry;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCountry;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      XLua.__XLua_Gen_Delegate1815 func = __Hotfix0_GetExtensionObject;
      if (func != null)
      {
        return func.Invoke(this, createIfMissing);
      }
      else {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
    
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
  }
}
