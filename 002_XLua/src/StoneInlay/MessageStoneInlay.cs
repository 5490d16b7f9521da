/*
 * Defines protobuf-net message classes whose int fields and lists are serialized by field number,
 * and routes every property accessor, constructor and extension lookup through an XLua hotfix
 * hook. Each hook is a private static delegate field. The member copies the hook into a local,
 * calls it with the instance when it is non-null, and otherwise falls back to the plain backing
 * field or library call. Because the hooks are static, assigning one changes that member for every
 * instance of its class at once, while the data stays per instance. The ProtoMember attributes sit
 * on the properties, so serialization itself passes through the hooked getters and setters.
 */
namespace StoneInlay
{
    /// <summary>
    /// Carries a required int nPos and a repeated posList of sStoneInlayEquipInfo entries. Field
    /// numbers, not the C# names or the contract name, decide the bytes on the wire, so renaming a
    /// property keeps the encoding but renumbering changes it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_StoneInlay_Update_Main_Info")]
  public class Msg_S2C_StoneInlay_Update_Main_Info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing store that is read or written only when the matching hook is null; it starts at 0
    /// and takes any int, negatives included, with no range check.
    /// </summary>
    private int _nPos;
    /// <summary>
    /// Created once per instance and never replaced, so it is empty rather than null on a new
    /// message. Since posList has no setter, protobuf-net fills repeated field 2 by adding to the
    /// list the getter returns.
    /// </summary>
    private readonly global::System.Collections.Generic.List<sStoneInlayEquipInfo> _posList = new global::System.Collections.Generic.List<sStoneInlayEquipInfo>();
    /// <summary>
    /// Static, so one assignment applies to the constructor of every later instance of this class
    /// only; while it is null the constructor does nothing beyond the field initialisers.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    /// <summary>
    /// IsRequired makes protobuf-net write the field even when it is 0. TwosComplement encodes it
    /// as a plain varint, so nPos = 3 becomes tag byte 0x08 ((1 &lt;&lt; 3) | 0) followed by 0x03,
    /// and a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get
      {
                // Copying the static hook into a local means the null check and the call below use
                // the same delegate, even if the field is reassigned between them.
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nPos;
                if (_m0 != null) {
                    // With a hook present, _nPos is not read at all, so the value returned can
                    // differ from what the setter last stored.
                    return _m0(this);
                } else {
                    return _nPos;
                }
            }
      set
      {
                // Setter and getter hooks are separate fields: assigning only this one leaves the
                // getter still reading a _nPos that the hook may never write.
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nPos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nPos = value;
                }
            }
    }
    
    /// <summary>
    /// Not required and using the default format for a message type, so each element is written as
    /// its own length-delimited record with tag byte 0x12 ((2 &lt;&lt; 3) | 2), and an empty list
    /// writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"posList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<sStoneInlayEquipInfo> posList
    {
      get
      {
                // The serializer reads and fills whatever list this returns, so a hook that
                // returns a different list sends both outgoing and incoming elements there instead
                // of to _posList.
                XLua.__XLua_Gen_Delegate1932 _m0 = __Hotfix0_get_posList;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _posList;
                }
            }
    }
    /// <summary>
    /// One static hook per accessor. Null selects plain field access; a non-null delegate receives
    /// the instance as its first argument, plus the new value for setters.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPos;
    private static XLua.__XLua_Gen_Delegate1932 __Hotfix0_get_posList;

    /// <summary>
    /// Field initialisers, including the new _posList, have already run when this body starts, so a
    /// constructor hook sees a ready list and zeroed ints.
    /// </summary>
    public Msg_S2C_StoneInlay_Update_Main_Info() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    /// <summary>
    /// Holds fields read from the wire that this class does not declare, so they are written back
    /// when the same instance is serialized again. It stays null until first requested with
    /// createIfMissing set.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    /// <summary>
    /// Explicit interface member, reachable only through an IExtensible reference, which is how
    /// protobuf-net reaches it during reads and writes.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                // Extensible.GetExtensionObject creates the store through the ref when
                // createIfMissing is true and the field is null; with false it returns the current
                // value, which may be null.
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}

    /// <summary>
    /// Three required int fields numbered 1 to 3. An instance with nPos = 2, nStonePos = 0 and
    /// nBagStonePos = 5 still carries all three, since required fields are written at 0, giving the
    /// bytes 08 02 10 00 18 05.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_StoneInlay_Notify_Inlay")]
  public class Msg_C2S_StoneInlay_Notify_Inlay : global::ProtoBuf.IExtensible
  {
    private int _nPos;
    private int _nStonePos;
    private int _nBagStonePos;
    /// <summary>
    /// Each class has its own static hooks, so assigning this constructor hook leaves every other
    /// message class in the namespace unaffected.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nPos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nPos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nPos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nPos = value;
                }
            }
    }
    
    /// <summary>
    /// Field number 2 gives tag byte 0x10 ((2 &lt;&lt; 3) | 0); the other side must use the same
    /// number for the value to land in this property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStonePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStonePos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nStonePos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nStonePos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nStonePos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nStonePos = value;
                }
            }
    }
    
    /// <summary>
    /// Field 3, tag byte 0x18; a reader whose class lacks field 3 and implements IExtensible keeps
    /// these bytes in its extension store rather than failing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nBagStonePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBagStonePos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nBagStonePos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nBagStonePos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nBagStonePos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nBagStonePos = value;
                }
            }
    }
    
    /// <summary>
    /// Six hook fields, one per accessor; all start null, so until one is assigned each property
    /// behaves as a plain field.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStonePos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStonePos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nBagStonePos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nBagStonePos;

    /// <summary>
    /// The body is empty apart from the hook call, so with no hook every int starts at 0 and a
    /// message sent without setting them carries zeros.
    /// </summary>
    public Msg_C2S_StoneInlay_Notify_Inlay() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                // Each instance keeps its own extensionObject, so unknown fields read into one
                // message never appear on another.
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}

    /// <summary>
    /// Same field 1 and field 2 layout as Msg_C2S_StoneInlay_Notify_Inlay without its third field.
    /// Bytes of that class read into this one fill nPos and nStonePos and leave field 3 in
    /// extensionObject.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_StoneInlay_Notify_Extract")]
  public class Msg_C2S_StoneInlay_Notify_Extract : global::ProtoBuf.IExtensible
  {
    private int _nPos;
    private int _nStonePos;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nPos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nPos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nPos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nPos = value;
                }
            }
    }
    
    /// <summary>
    /// Required like nPos, so nStonePos = 0 is still written as 10 00 instead of being omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStonePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStonePos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nStonePos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nStonePos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nStonePos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nStonePos = value;
                }
            }
    }
    /// <summary>
    /// Hooks for the two properties only; the constructor and extension lookup have their own
    /// fields declared elsewhere in this class.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStonePos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStonePos;

    /// <summary>
    /// The hook, when set, replaces the empty body; any starting values must then be set by the
    /// hook itself.
    /// </summary>
    public Msg_C2S_StoneInlay_Notify_Extract() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                // Passing the field by ref lets the library store a newly created extension object
                // on this instance, so later calls return that same object.
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}

    /// <summary>
    /// Adds success as field 3 to the two position fields. It is an int rather than a bool, so any
    /// value, not only 0 and 1, survives a round trip unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_StoneInlay_Extract_Res")]
  public class Msg_S2C_StoneInlay_Extract_Res : global::ProtoBuf.IExtensible
  {
    private int _nPos;
    private int _nStonePos;
    /// <summary>
    /// Starts at 0 like the other ints; the class gives no meaning to particular values and checks
    /// none.
    /// </summary>
    private int _success;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nPos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nPos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nPos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nPos = value;
                }
            }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStonePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStonePos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nStonePos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nStonePos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nStonePos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nStonePos = value;
                }
            }
    }
    
    /// <summary>
    /// success = 1 is written as 18 01; because the field is required, 0 is written as 18 00 rather
    /// than left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int success
    {
      get
      {
                // A getter hook here can change what callers see for success without changing what
                // the setter stored in _success.
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_success;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _success;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_success;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _success = value;
                }
            }
    }
    /// <summary>
    /// Six hook fields, one per accessor of the three properties, each independent of the others.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStonePos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStonePos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_success;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_success;

    /// <summary>
    /// A constructor hook runs once per new instance, including instances that protobuf-net creates
    /// while reading a message.
    /// </summary>
    public Msg_S2C_StoneInlay_Extract_Res() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}

    /// <summary>
    /// Same two-field layout as Msg_C2S_StoneInlay_Notify_Extract. Only the contract name differs,
    /// and protobuf-net does not write that name, so both classes produce identical bytes for equal
    /// values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_StoneInlay_Notify_LvUp")]
  public class Msg_C2S_StoneInlay_Notify_LvUp : global::ProtoBuf.IExtensible
  {
    private int _nPos;
    private int _nStonePos;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nPos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nPos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nPos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nPos = value;
                }
            }
    }
    
    /// <summary>
    /// Field 2, tag byte 0x10, encoded as a plain varint like every int in this namespace.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStonePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStonePos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nStonePos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nStonePos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nStonePos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nStonePos = value;
                }
            }
    }
    /// <summary>
    /// The hooks start null, so the accessors above read and write _nPos and _nStonePos directly
    /// until one is assigned.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStonePos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStonePos;

    public Msg_C2S_StoneInlay_Notify_LvUp() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    /// <summary>
    /// Same extension handling as every class here; each class keeps its own hook field for it.
    /// </summary>
    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}

    /// <summary>
    /// Holds only nPos as field 1, so an instance with nPos = 4 serializes to the two bytes 08 04.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_StoneInlay_Notify_Auto_Fusion")]
  public class Msg_C2S_StoneInlay_Notify_Auto_Fusion : global::ProtoBuf.IExtensible
  {
    private int _nPos;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nPos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nPos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nPos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nPos = value;
                }
            }
    }
    /// <summary>
    /// Getter and setter hooks for the single property; a null pair leaves nPos as a plain field.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPos;

    /// <summary>
    /// The only state is _nPos, which stays 0 unless set or changed by a hook.
    /// </summary>
    public Msg_C2S_StoneInlay_Notify_Auto_Fusion() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}

    /// <summary>
    /// Same single field as Msg_C2S_StoneInlay_Notify_Auto_Fusion, so the two encode byte for byte
    /// alike for equal nPos; only the class a reader picks tells them apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_StoneInlay_Notify_Dummy_Auto_Fusion")]
  public class Msg_C2S_StoneInlay_Notify_Dummy_Auto_Fusion : global::ProtoBuf.IExtensible
  {
    private int _nPos;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nPos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nPos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nPos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    // Stores the value unchecked; negative values are kept and sent as ten-byte
                    // varints.
                    _nPos = value;
                }
            }
    }
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPos;

    public Msg_C2S_StoneInlay_Notify_Dummy_Auto_Fusion() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}

    /// <summary>
    /// Holds only a repeated stoneList of sStoneInlayAutoFusionInfo as field 1, so an instance with
    /// an empty list serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result")]
  public class Msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created per instance. With no setter the list is filled in place, so callers
    /// add items to it rather than assigning a new one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<sStoneInlayAutoFusionInfo> _stoneList = new global::System.Collections.Generic.List<sStoneInlayAutoFusionInfo>();
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    /// <summary>
    /// Each element is a separate length-delimited record with tag byte 0x0A ((1 &lt;&lt; 3) | 2);
    /// two elements give two such records in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"stoneList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<sStoneInlayAutoFusionInfo> stoneList
    {
      get
      {
                // A hook returning null here would leave the serializer with no list to read or
                // fill.
                XLua.__XLua_Gen_Delegate1933 _m0 = __Hotfix0_get_stoneList;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _stoneList;
                }
            }
    }
    private static XLua.__XLua_Gen_Delegate1933 __Hotfix0_get_stoneList;

    /// <summary>
    /// _stoneList is already allocated before this body or its hook runs.
    /// </summary>
    public Msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}

    /// <summary>
    /// Three required int fields numbered 1 to 3; nFlag is field 3 and is passed through unchanged,
    /// with no range check.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_StoneBurnish")]
  public class Msg_C2S_StoneBurnish : global::ProtoBuf.IExtensible
  {
    private int _nPos;
    private int _nStonePos;
    private int _nFlag;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nPos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nPos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nPos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nPos = value;
                }
            }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStonePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStonePos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nStonePos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nStonePos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nStonePos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nStonePos = value;
                }
            }
    }
    
    /// <summary>
    /// nFlag = 1 is written as 18 01, and at 0 it is still written as 18 00 because it is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nFlag
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nFlag;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nFlag;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nFlag;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nFlag = value;
                }
            }
    }
    /// <summary>
    /// Six hook fields; overriding one accessor never affects the other two properties.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStonePos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStonePos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFlag;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFlag;

    /// <summary>
    /// As in every class here, a hook assigned to _c__Hotfix0_ctor replaces the otherwise empty
    /// constructor body.
    /// </summary>
    public Msg_C2S_StoneBurnish() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}

    /// <summary>
    /// Adds nConsumeIndex as field 4 to the same three fields as Msg_C2S_StoneBurnish, so the first
    /// three tags, 08, 10 and 18, match that class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C2S_StoneEnchant")]
  public class Msg_C2S_StoneEnchant : global::ProtoBuf.IExtensible
  {
    private int _nPos;
    private int _nStonePos;
    private int _nFlag;
    private int _nConsumeIndex;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nPos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nPos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nPos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nPos = value;
                }
            }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nStonePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nStonePos
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nStonePos;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nStonePos;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nStonePos;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nStonePos = value;
                }
            }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nFlag
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nFlag;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nFlag;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nFlag;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nFlag = value;
                }
            }
    }
    
    /// <summary>
    /// Field 4, tag byte 0x20. Like the others it is written even at 0, so a freshly built instance
    /// serializes to 08 00 10 00 18 00 20 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nConsumeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nConsumeIndex
    {
      get
      {
                XLua.__XLua_Gen_Delegate55 _m0 = __Hotfix0_get_nConsumeIndex;
                if (_m0 != null) {
                    return _m0(this);
                } else {
                    return _nConsumeIndex;
                }
            }
      set
      {
                XLua.__XLua_Gen_Delegate4 _m0 = __Hotfix0_set_nConsumeIndex;
                if (_m0 != null) {
                    _m0(this, value);
                } else {
                    _nConsumeIndex = value;
                }
            }
    }
    /// <summary>
    /// Eight hook fields, a getter and a setter for each of the four properties.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nStonePos;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nStonePos;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFlag;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFlag;
    private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nConsumeIndex;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nConsumeIndex;

    /// <summary>
    /// With no constructor hook, all four ints start at 0 and are sent as zeros unless set.
    /// </summary>
    public Msg_C2S_StoneEnchant() {
            XLua.__XLua_Gen_Delegate0 _m0 = _c__Hotfix0_ctor;
            if (_m0 != null) {
                _m0(this);
            } else {}
        }

    private ProtoBuf.IExtension extensionObject;
    private static XLua.__XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
            XLua.__XLua_Gen_Delegate1815 _m0 = __Hotfix0_GetExtensionObject;
            if (_m0 != null) {
                return _m0(this, createIfMissing);
            } else {
                // Returns the same per-instance store on later calls once it has been created.
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
}
}
