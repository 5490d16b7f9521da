/*
 * Holds nine required int counters, sent as one protobuf-net message in fields 1 to 9. Their names
 * pair get and send counts for current, yesterday and history with Charme value, level and title
 * id. Each accessor copies its static xLua hotfix delegate to a local and, when it is set, calls
 * it instead of touching the backing field; otherwise it reads or writes the private int. The
 * constructor runs an optional hook after construction, and the extension lookup falls back to
 * protobuf-net's lazily created store. Every field is required, so all nine are written even when
 * zero, which gives at least eighteen bytes.
 */
namespace FlowerSystem
{
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_GetAndSendNum")]
  public class S_C_GetAndSendNum : global::ProtoBuf.IExtensible
  {
    public S_C_GetAndSendNum()
    {
      // The hook is read once into a local so the null check and the invoke see the same delegate.
      // It runs on a fully built instance, so it can overwrite any default zero.
      XLua.__XLua_Gen_Delegate0 func = _c__Hotfix0_ctor;
      if (func != null)
      {
        func.Invoke(this);
      }
    }
    
    private int _nGetNum;
    /// <summary>
    /// Field 1 is a varint: nGetNum = 1 serializes as 0x08 0x01, and because it is required it is
    /// still written as 0x08 0x00 when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nGetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nGetNum
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nGetNum;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nGetNum;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nGetNum;
        if (func != null)
        {
          func.Invoke(this, value);
          // Returning here means _nGetNum keeps its old value; a set hook has to store the value
          // on its own.
          return;
        }
        this._nGetNum = value;
      }
    }
    
    private int _nSendNum;
    /// <summary>
    /// Field 2, tag 0x10; a negative count would take ten varint bytes because TwosComplement does
    /// not zig-zag encode.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nSendNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSendNum
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nSendNum;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nSendNum;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nSendNum;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nSendNum = value;
      }
    }
    
    private int _nCharmeVal;
    /// <summary>
    /// Field 3, tag 0x18, is encoded the same way as the counts.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nCharmeVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCharmeVal
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nCharmeVal;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nCharmeVal;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nCharmeVal;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nCharmeVal = value;
      }
    }
    
    private int _nYesterdayGetNum;
    /// <summary>
    /// Field 4, tag 0x20. Nothing here ties this value to nGetNum, so any consistency between them
    /// comes from whoever sets both.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nYesterdayGetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nYesterdayGetNum
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nYesterdayGetNum;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nYesterdayGetNum;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nYesterdayGetNum;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nYesterdayGetNum = value;
      }
    }
    
    private int _nYesterdaySendNum;
    /// <summary>
    /// Field 5, tag 0x28.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"nYesterdaySendNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nYesterdaySendNum
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nYesterdaySendNum;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nYesterdaySendNum;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nYesterdaySendNum;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nYesterdaySendNum = value;
      }
    }
    
    private int _nHistoryGetNum;
    /// <summary>
    /// Field 6, tag 0x30: with nHistoryGetNum = 200 it serializes as 0x30 0xC8 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"nHistoryGetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nHistoryGetNum
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nHistoryGetNum;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nHistoryGetNum;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nHistoryGetNum;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nHistoryGetNum = value;
      }
    }
    
    private int _nHistorySendNum;
    /// <summary>
    /// Field 7, tag 0x38.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"nHistorySendNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nHistorySendNum
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nHistorySendNum;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nHistorySendNum;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nHistorySendNum;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nHistorySendNum = value;
      }
    }
    
    private int _nCharmeLevel;
    /// <summary>
    /// Field 8, tag 0x40, is a varint like the other counters.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"nCharmeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCharmeLevel
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nCharmeLevel;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nCharmeLevel;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nCharmeLevel;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nCharmeLevel = value;
      }
    }
    
    private int _nCharmeTitleId;
    /// <summary>
    /// Field 9, tag 0x48; the title id is stored as given and is not checked against nCharmeLevel
    /// here.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"nCharmeTitleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nCharmeTitleId
    {
      get
      {
        XLua.__XLua_Gen_Delegate55 func = __Hotfix0_get_nCharmeTitleId;
        if (func != null)
        {
          return func.Invoke(this);
        }
        return this._nCharmeTitleId;
      }
      set
      {
        XLua.__XLua_Gen_Delegate4 func = __Hotfix0_set_nCharmeTitleId;
        if (func != null)
        {
          func.Invoke(this, value);
          return;
        }
        this._nCharmeTitleId = value;
      }
    }

    /// <summary>
    /// protobuf-net places fields it does not recognize during deserialization here, creating the
    /// store only on demand.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// There is one static hook pair per property. All of them start null, so every accessor uses
    /// its backing field until xLua assigns a delegate.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGetNum;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGetNum;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSendNum;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSendNum;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCharmeVal;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCharmeVal;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nYesterdayGetNum;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nYesterdayGetNum;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nYesterdaySendNum;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nYesterdaySendNum;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHistoryGetNum;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHistoryGetNum;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nHistorySendNum;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nHistorySendNum;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCharmeLevel;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCharmeLevel;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nCharmeTitleId;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nCharmeTitleId;

    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      XLua.__XLua_Gen_Delegate1815 func = __Hotfix0_GetExtensionObject;
      if (func != null)
      {
        return func.Invoke(this, createIfMissing);
      }
      else {
        // With createIfMissing false and no stored extension, this returns null instead of
        // allocating.
        return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
    
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
  }
}
