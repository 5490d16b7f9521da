/*
 * Defines protobuf-net message contracts for system-open progress, daily and regular task rewards,
 * guide state and a switch toggle, spread over the TaskInfo, TaskGuideDone and TaskCtjq
 * namespaces. Each class keeps private backing fields behind public properties tagged with
 * ProtoMember. protobuf-net reads and writes every message through those properties, so the tag
 * numbers, not the member names, fix the wire layout. Every constructor, accessor and
 * GetExtensionObject first copies a static delegate slot into a local. When that slot is null, the
 * plain field or the library default is used; otherwise the call is handed to the delegate along
 * with the instance. Container messages (the schedule, info, daily panel and guide list) hold
 * get-only lists of SystemOpenTask, SystemOpenTaskState, TaskInfo or GuideState elements that are
 * created in the constructor.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using XLua;

namespace TaskInfo
{
    //系统开启def
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SystemOpenTask")]
  public class SystemOpenTask : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing value for systemType. It is touched only when the matching getter or setter slot is
    /// null, so a setter delegate that ignores it leaves it at its default of 0.
    /// </summary>
    private int _systemType;
    private int _scale;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Static delegate slots are shared by every instance of this class: one per accessor, plus the
    /// constructor and the extension lookup. Each starts null, and once assigned it takes over that
    /// member for all instances at once.
    /// </summary>
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_systemType;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_systemType;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_scale;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_scale;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public SystemOpenTask()
    {
      // The slot is copied into a local before the null test, so a reassignment to null between
      // the test and the call cannot make the call fail. The same copy-then-test step opens every
      // accessor below and in each class of the file.
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      // With no constructor delegate, nothing runs beyond default field initialisation, so both
      // ints start at 0.
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }

          
    //系统开启类型
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"systemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int systemType
    {
      // Tag 1 is a required varint, so protobuf-net writes it even when it is 0. For example,
      // systemType = 5 encodes as 0x08 0x05, where the key byte is (1 << 3) | 0. Under
      // TwosComplement, a negative value such as -1 takes ten bytes.
      get
      {
                // When a getter slot is set, its result replaces _systemType, and that result is
                // also what protobuf-net serializes, because it reads through this property.
                __XLua_Gen_Delegate55 __Hotfix0_systemType = __Hotfix0_get_systemType;
                if (__Hotfix0_systemType == null)
                    return this._systemType;
                return __Hotfix0_systemType.Invoke(this);
      }
      set
      {
                __XLua_Gen_Delegate4 __Hotfix0_systemType = __Hotfix0_set_systemType;
                // When a setter slot is set, only the delegate handles the value and _systemType
                // is never written. Deserialized values therefore pass through the delegate too.
                if (__Hotfix0_systemType != null)
                    __Hotfix0_systemType.Invoke(this, value);
                else
                    this._systemType = value;
            }
    }
    
    //系统开启进度
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"scale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int scale
    {
      // Tag 2 is a required varint, so scale always appears on the wire. For example, scale = 30
      // encodes as 0x10 0x1E, where the key byte is (2 << 3) | 0 = 16.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_scale = __Hotfix0_get_scale;
                if (__Hotfix0_scale == null)
                    return this._scale;
                return __Hotfix0_scale.Invoke(this);
      }
      set
      {
                __XLua_Gen_Delegate4 __Hotfix0_scale = __Hotfix0_set_scale;
                if (__Hotfix0_scale != null)
                    __Hotfix0_scale.Invoke(this, value);
                else
                    this._scale = value;
            }
    }

    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net uses to hold fields it does not
    /// recognise. It can be reached only through an IExtensible reference, not through the class
    /// type.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      // The helper takes the field by ref so that it can store a newly created extension object
      // back into extensionObject when createIfMissing is true. When the flag is false and nothing
      // is stored yet, it returns the current field, which may be null.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //系统开启def
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SystemOpenTaskState")]
  public class SystemOpenTaskState : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A sub-key inside one system type, paired with _state. Both stay 0 until they are set or read
    /// from the wire.
    /// </summary>
    private int _key;
    private int _state;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_key;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_key;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_state;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_state;
    /// <summary>
    /// This class has its own set of slots, separate from SystemOpenTask's even though the delegate
    /// types match, because static fields belong to each class.
    /// </summary>
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public SystemOpenTaskState()
    {
      // The constructor slot is called after field initialisation, so a delegate there sees key
      // and state at 0.
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //系统类型下细分的key
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int key
    {
      // Tag 1 is a required varint. A key of 0 is still written as 0x08 0x00, because IsRequired
      // stops protobuf-net from skipping the default.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_key = __Hotfix0_get_key;
                if (__Hotfix0_key == null)
                    return this._key;
                return __Hotfix0_key.Invoke(this);
      }
      set
      {
                // With a setter slot present, _key is left untouched and the delegate decides
                // where the value goes.
                __XLua_Gen_Delegate4 __Hotfix0_key = __Hotfix0_set_key;
                if (__Hotfix0_key != null)
                    __Hotfix0_key.Invoke(this, value);
                else
                    this._key = value;
            }
    }
    
    //系统开启状态
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      // Tag 2 is carried as a raw int with no range check, so any state value the peer sends is
      // kept as received.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_state = __Hotfix0_get_state;
                if (__Hotfix0_state == null)
                    return this._state;
                return __Hotfix0_state.Invoke(this);
      }
      set
      {
                __XLua_Gen_Delegate4 __Hotfix0_state = __Hotfix0_set_state;
                if (__Hotfix0_state != null)
                    __Hotfix0_state.Invoke(this, value);
                else
                    this._state = value;
            }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      // Lazily creates the extension store on the first request that passes true, then keeps
      // returning that same object for this instance.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //s->c
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"msg_s_c_task_systemOpen_schedule")]
  public class msg_s_c_task_systemOpen_schedule : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly, so the list instance is fixed at construction. Callers and protobuf-net can add or
    /// remove items but cannot swap the list, and the property has no setter.
    /// </summary>
    private readonly List<SystemOpenTask> _list;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// Getter slot for list. A delegate here can return a list other than _list, and the returned
    /// list is the one protobuf-net fills and writes.
    /// </summary>
    private static __XLua_Gen_Delegate1923 __Hotfix0_get_list;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public msg_s_c_task_systemOpen_schedule()
    {
      // The list is created before the constructor slot is consulted, so a constructor delegate
      // already sees a non-null, empty list.
      this._list = new List<SystemOpenTask>();
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //系统开启相关进度列表
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SystemOpenTask> list
    {
      // Tag 1 is a repeated SystemOpenTask field. Each element is written as its own
      // length-prefixed entry with key byte 0x0A, which is (1 << 3) | 2, so two tasks give two
      // 0x0A entries and an empty list writes nothing.
      get
      {
                __XLua_Gen_Delegate1923 __Hotfix0_list = __Hotfix0_get_list;
                if (__Hotfix0_list == null)
                    return this._list;
                return __Hotfix0_list.Invoke(this);
      }
    }

    /// <summary>
    /// Same lazy extension lookup as the element types, kept per message instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //查询某类型系统开启信息
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"msg_c_s_task_systemOpen_get_info")]
  public class msg_c_s_task_systemOpen_get_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The single request field: the system type whose open information is asked for.
    /// </summary>
    private int _systemType;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_systemType;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_systemType;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public msg_c_s_task_systemOpen_get_info()
    {
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //系统开启类型
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"systemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int systemType
    {
      // Tag 1 is a required varint, so even systemType = 0 costs two bytes, 0x08 0x00.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_systemType = __Hotfix0_get_systemType;
                if (__Hotfix0_systemType == null)
                    return this._systemType;
                return __Hotfix0_systemType.Invoke(this);
      }
      set
      {
                // A setter delegate replaces the field write entirely; without one, the value
                // lands in _systemType.
                __XLua_Gen_Delegate4 __Hotfix0_systemType = __Hotfix0_set_systemType;
                if (__Hotfix0_systemType != null)
                    __Hotfix0_systemType.Invoke(this, value);
                else
                    this._systemType = value;
            }
    }

    /// <summary>
    /// An extension store is created only when asked with createIfMissing true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //系统开启信息
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"msg_s_c_task_systemOpen_info")]
  public class msg_s_c_task_systemOpen_info : global::ProtoBuf.IExtensible
  {
    private int _systemType;
    /// <summary>
    /// Fixed list of per-key states. An empty list is valid and produces no tag-2 entries on the
    /// wire.
    /// </summary>
    private readonly List<SystemOpenTaskState> _stateList;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_systemType;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_systemType;
    /// <summary>
    /// Getter slot for stateList. A delegate returning another list redirects both reads and
    /// deserialization to that list.
    /// </summary>
    private static __XLua_Gen_Delegate1924 __Hotfix0_get_stateList;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public msg_s_c_task_systemOpen_info()
    {
      // Assigned before the constructor slot runs, which keeps stateList non-null for any delegate
      // and for protobuf-net.
      this._stateList = new List<SystemOpenTaskState>();
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //系统开启类型
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"systemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int systemType
    {
      // Tag 1 is a required varint naming the system type the state list belongs to.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_systemType = __Hotfix0_get_systemType;
                if (__Hotfix0_systemType == null)
                    return this._systemType;
                return __Hotfix0_systemType.Invoke(this);
      }
      set
      {
                __XLua_Gen_Delegate4 __Hotfix0_systemType = __Hotfix0_set_systemType;
                if (__Hotfix0_systemType != null)
                    __Hotfix0_systemType.Invoke(this, value);
                else
                    this._systemType = value;
            }
    }
    
    //可能包含的状态list
    [global::ProtoBuf.ProtoMember(2, Name=@"stateList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SystemOpenTaskState> stateList
    {
      // Tag 2 is a repeated SystemOpenTaskState field, each element length-prefixed under key byte
      // 0x12, which is (2 << 3) | 2 = 18. On deserialization protobuf-net appends to the list
      // returned here, so any items already present stay in front of the decoded ones.
      get
      {
                __XLua_Gen_Delegate1924 __Hotfix0_stateList = __Hotfix0_get_stateList;
                if (__Hotfix0_stateList == null)
                    return this._stateList;
                return __Hotfix0_stateList.Invoke(this);
      }
    }

    /// <summary>
    /// Same extension lookup, so any fields this contract does not declare are kept per instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //手动布置子任务Inlay
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"msg_c_s_task_systemOpen_inlay")]
  public class msg_c_s_task_systemOpen_inlay : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two required ints that together name one sub-key under one system type.
    /// </summary>
    private int _systemType;
    private int _key;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_systemType;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_systemType;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_key;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_key;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    /// <summary>
    /// No list to prepare here, so the constructor goes straight to the slot check.
    /// </summary>
    public msg_c_s_task_systemOpen_inlay()
    {
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //系统开启类型
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"systemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int systemType
    {
      // Tag 1 is the system type, encoded as a required varint like the other messages.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_systemType = __Hotfix0_get_systemType;
                if (__Hotfix0_systemType == null)
                    return this._systemType;
                return __Hotfix0_systemType.Invoke(this);
      }
      set
      {
                __XLua_Gen_Delegate4 __Hotfix0_systemType = __Hotfix0_set_systemType;
                if (__Hotfix0_systemType != null)
                    __Hotfix0_systemType.Invoke(this, value);
                else
                    this._systemType = value;
            }
    }
    
    /// <summary>
    /// The key uses tag 2 with the same required varint encoding as systemType. Keeping tags 1 and
    /// 2 fixed is what lets both sides decode the pair, whatever the property names are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int key
    {
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_key = __Hotfix0_get_key;
                if (__Hotfix0_key == null)
                    return this._key;
                return __Hotfix0_key.Invoke(this);
      }
      set
      {
                // With a setter slot present, _key is not written.
                __XLua_Gen_Delegate4 __Hotfix0_key = __Hotfix0_set_key;
                if (__Hotfix0_key != null)
                    __Hotfix0_key.Invoke(this, value);
                else
                    this._key = value;
            }
    }

    /// <summary>
    /// Extension lookup is handled per instance like the rest.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //手动布置子任务快速
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"msg_c_s_task_systemOpen_inlay_fast")]
  public class msg_c_s_task_systemOpen_inlay_fast : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries only the system type, with no key, unlike msg_c_s_task_systemOpen_inlay.
    /// </summary>
    private int _systemType;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_systemType;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_systemType;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public msg_c_s_task_systemOpen_inlay_fast()
    {
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //系统开启类型
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"systemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int systemType
    {
      // Tag 1 is a required varint, so this message always has at least the two bytes 0x08 and the
      // value.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_systemType = __Hotfix0_get_systemType;
                if (__Hotfix0_systemType == null)
                    return this._systemType;
                return __Hotfix0_systemType.Invoke(this);
      }
      set
      {
                // The setter falls back to _systemType only when no delegate is assigned.
                __XLua_Gen_Delegate4 __Hotfix0_systemType = __Hotfix0_set_systemType;
                if (__Hotfix0_systemType != null)
                    __Hotfix0_systemType.Invoke(this, value);
                else
                    this._systemType = value;
            }
    }

    /// <summary>
    /// Same lazy extension creation per instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
namespace TaskInfo
{
    //领取任务奖励
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ClickTaskGetReward")]
  public class C_S_ClickTaskGetReward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The task id of the reward being claimed. It is 0 until assigned, and 0 is still sent because
    /// the member is required.
    /// </summary>
    private int _nTaskId;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_nTaskId;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_nTaskId;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public C_S_ClickTaskGetReward()
    {
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //任务ID
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskId
    {
      // Tag 1 is a required varint. A task id of 300 encodes as 0x08 0xAC 0x02, because values
      // above 127 need a second varint byte.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_nTaskId = __Hotfix0_get_nTaskId;
                if (__Hotfix0_nTaskId == null)
                    return this._nTaskId;
                return __Hotfix0_nTaskId.Invoke(this);
      }
      set
      {
                // A setter delegate takes the id instead of _nTaskId.
                __XLua_Gen_Delegate4 __Hotfix0_nTaskId = __Hotfix0_set_nTaskId;
                if (__Hotfix0_nTaskId != null)
                    __Hotfix0_nTaskId.Invoke(this, value);
                else
                    this._nTaskId = value;
            }
    }

    /// <summary>
    /// Extension lookup, as in every contract here.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //拉取每日任务列表
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_OpenDailyPanel")]
  public class S_C_OpenDailyPanel : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// List of TaskInfo elements, fixed at construction and exposed only through the get-only
    /// taskList property.
    /// </summary>
    private readonly List<TaskInfo> _taskList;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// Getter slot; when it is set, it decides which list is read, written and filled.
    /// </summary>
    private static __XLua_Gen_Delegate1925 __Hotfix0_get_taskList;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public S_C_OpenDailyPanel()
    {
      // Created first, so the list exists before any constructor delegate or deserializer touches
      // it.
      this._taskList = new List<TaskInfo>();
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //每日任务
    [global::ProtoBuf.ProtoMember(1, Name=@"taskList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TaskInfo> taskList
    {
      // Tag 1 is a repeated field, each element length-prefixed under key byte 0x0A. An empty
      // daily list produces an empty message body.
      get
      {
                __XLua_Gen_Delegate1925 __Hotfix0_taskList = __Hotfix0_get_taskList;
                if (__Hotfix0_taskList == null)
                    return this._taskList;
                return __Hotfix0_taskList.Invoke(this);
      }
    }

    /// <summary>
    /// Extension storage is created only on demand.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //领取每日任务奖励
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_GetDailyTaskReward")]
  public class C_S_GetDailyTaskReward : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same layout as C_S_ClickTaskGetReward, but the distinct ProtoContract name and its own
    /// static slots make it a separate message type.
    /// </summary>
    private int _nTaskId;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_nTaskId;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_nTaskId;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public C_S_GetDailyTaskReward()
    {
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //任务ID
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nTaskId
    {
      // Tag 1 is a required varint task id, always present on the wire.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_nTaskId = __Hotfix0_get_nTaskId;
                if (__Hotfix0_nTaskId == null)
                    return this._nTaskId;
                return __Hotfix0_nTaskId.Invoke(this);
      }
      set
      {
                // Without a setter delegate, the id is stored in _nTaskId.
                __XLua_Gen_Delegate4 __Hotfix0_nTaskId = __Hotfix0_set_nTaskId;
                if (__Hotfix0_nTaskId != null)
                    __Hotfix0_nTaskId.Invoke(this, value);
                else
                    this._nTaskId = value;
            }
    }

    /// <summary>
    /// Extension lookup for unknown fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
namespace TaskGuideDone
{
    //完成度
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuideDone")]
  public class GuideDone : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Guide id and its completion state, both plain ints defaulting to 0.
    /// </summary>
    private int _nID;
    private int _nDoneState;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_nID;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_nID;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_nDoneState;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_nDoneState;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    /// <summary>
    /// Only the slot check runs; no fields need preparing.
    /// </summary>
    public GuideDone()
    {
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //指引ID
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nID
    {
      // Tag 1 is a required varint guide id. For example, nID = 12 encodes as 0x08 0x0C.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_nID = __Hotfix0_get_nID;
                if (__Hotfix0_nID == null)
                    return this._nID;
                return __Hotfix0_nID.Invoke(this);
      }
      set
      {
                __XLua_Gen_Delegate4 __Hotfix0_nID = __Hotfix0_set_nID;
                if (__Hotfix0_nID != null)
                    __Hotfix0_nID.Invoke(this, value);
                else
                    this._nID = value;
            }
    }
    
    //完成情况
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nDoneState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nDoneState
    {
      // Tag 2 is a required varint completion state with no range check, so any int from the wire
      // is kept as is.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_nDoneState = __Hotfix0_get_nDoneState;
                if (__Hotfix0_nDoneState == null)
                    return this._nDoneState;
                return __Hotfix0_nDoneState.Invoke(this);
      }
      set
      {
                // A setter delegate owns the write; otherwise the value goes to _nDoneState.
                __XLua_Gen_Delegate4 __Hotfix0_nDoneState = __Hotfix0_set_nDoneState;
                if (__Hotfix0_nDoneState != null)
                    __Hotfix0_nDoneState.Invoke(this, value);
                else
                    this._nDoneState = value;
            }
    }

    /// <summary>
    /// Same per-instance extension lookup.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //开始引导
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_BeginGuide")]
  public class C_S_BeginGuide : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The id of the guide being started, the only field of this request.
    /// </summary>
    private int _nID;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_nID;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_nID;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public C_S_BeginGuide()
    {
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //指引ID
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nID
    {
      // Tag 1 is a required varint, so nID = 0 is still written.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_nID = __Hotfix0_get_nID;
                if (__Hotfix0_nID == null)
                    return this._nID;
                return __Hotfix0_nID.Invoke(this);
      }
      set
      {
                // When no setter delegate is assigned, the value goes to _nID.
                __XLua_Gen_Delegate4 __Hotfix0_nID = __Hotfix0_set_nID;
                if (__Hotfix0_nID != null)
                    __Hotfix0_nID.Invoke(this, value);
                else
                    this._nID = value;
            }
    }

    /// <summary>
    /// Extension lookup, created on demand.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
/// <summary>
/// Message holding a list of GuideState entries under tag 1. GuideState is declared after it, which
/// C# allows within the namespace.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_GuideStateList")]
  public class S_C_GuideStateList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly list of guide states, replaced only indirectly through the getter slot.
    /// </summary>
    private readonly List<GuideState> _nList;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    /// <summary>
    /// Getter slot that can substitute another list for _nList.
    /// </summary>
    private static __XLua_Gen_Delegate1926 __Hotfix0_get_nList;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    public S_C_GuideStateList()
    {
      // The list is built before the constructor delegate runs, so it is never null when the
      // delegate reads it.
      this._nList = new List<GuideState>();
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //GuideState
    [global::ProtoBuf.ProtoMember(1, Name=@"nList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<GuideState> nList
    {
      // Tag 1 is a repeated GuideState field, each element a length-prefixed entry with key byte
      // 0x0A. Decoded entries are appended to whatever the getter returns.
      get
      {
                __XLua_Gen_Delegate1926 __Hotfix0_nList = __Hotfix0_get_nList;
                if (__Hotfix0_nList == null)
                    return this._nList;
                return __Hotfix0_nList.Invoke(this);
      }
    }

    /// <summary>
    /// Same lazy extension storage.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
    
    //引导状态
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuideState")]
  public class GuideState : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Guide id and state pair carried inside S_C_GuideStateList.
    /// </summary>
    private int _nID;
    private int _nState;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_nID;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_nID;
    /// <summary>
    /// The state getter and setter slots are separate, so either can be replaced without the other.
    /// </summary>
    private static __XLua_Gen_Delegate55 __Hotfix0_get_nState;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_nState;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    /// <summary>
    /// Fields stay 0 unless a constructor delegate sets them.
    /// </summary>
    public GuideState()
    {
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //指引ID
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nID
    {
      // Tag 1 is a required varint guide id.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_nID = __Hotfix0_get_nID;
                if (__Hotfix0_nID == null)
                    return this._nID;
                return __Hotfix0_nID.Invoke(this);
      }
      set
      {
                __XLua_Gen_Delegate4 __Hotfix0_nID = __Hotfix0_set_nID;
                if (__Hotfix0_nID != null)
                    __Hotfix0_nID.Invoke(this, value);
                else
                    this._nID = value;
            }
    }
    
    //引导状态
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nState
    {
      // Tag 2 is a required varint state, written even when it is 0.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_nState = __Hotfix0_get_nState;
                if (__Hotfix0_nState == null)
                    return this._nState;
                return __Hotfix0_nState.Invoke(this);
      }
      set
      {
                // A setter delegate bypasses _nState entirely.
                __XLua_Gen_Delegate4 __Hotfix0_nState = __Hotfix0_set_nState;
                if (__Hotfix0_nState != null)
                    __Hotfix0_nState.Invoke(this, value);
                else
                    this._nState = value;
            }
    }

    /// <summary>
    /// Extension lookup for unknown fields.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
namespace TaskCtjq
{
    //点击切换状态
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_ClickSwitchInfo")]
  public class C_S_ClickSwitchInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The switch-state marker sent when toggling, kept as a plain int.
    /// </summary>
    private int _nType;
    private global::ProtoBuf.IExtension extensionObject;
    private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    private static __XLua_Gen_Delegate55 __Hotfix0_get_nType;
    private static __XLua_Gen_Delegate4 __Hotfix0_set_nType;
    private static __XLua_Gen_Delegate1815 __Hotfix0_GetExtensionObject;

    /// <summary>
    /// Only the slot check runs in the constructor.
    /// </summary>
    public C_S_ClickSwitchInfo()
    {
      __XLua_Gen_Delegate0 __Hotfix0_ctor0 = _c__Hotfix0_ctor;
      if (__Hotfix0_ctor0 == null)
        return;
      __Hotfix0_ctor0(this);
    }
          
    //切换开关状态标记
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nType
    {
      // Tag 1 is a required varint. For example, nType = 1 encodes as 0x08 0x01, and 0 as 0x08
      // 0x00.
      get
      {
                __XLua_Gen_Delegate55 __Hotfix0_nType = __Hotfix0_get_nType;
                if (__Hotfix0_nType == null)
                    return this._nType;
                return __Hotfix0_nType.Invoke(this);
      }
      set
      {
                // The value goes to _nType unless a setter delegate is assigned.
                __XLua_Gen_Delegate4 __Hotfix0_nType = __Hotfix0_set_nType;
                if (__Hotfix0_nType != null)
                    __Hotfix0_nType.Invoke(this, value);
                else
                    this._nType = value;
            }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      __XLua_Gen_Delegate1815 hotfix = __Hotfix0_GetExtensionObject;
      if (hotfix != null)
        return hotfix(this, createIfMissing);
      // Creates the extension store only when createIfMissing is true and none exists yet.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
