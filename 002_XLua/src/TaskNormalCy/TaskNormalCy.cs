/*
 * Declares protobuf-net message contracts for task data, which the serializer reads and writes by
 * reflecting over the ProtoContract and ProtoMember attributes. Each property maps to a numbered
 * field, and the wire identity is that number, not the property name. Required ints sit in plain
 * fields and are written even when zero. The optional ints in TaskInfo are nullable, so that an
 * absent field can be told apart from a zero, and the serializer checks them through
 * ShouldSerialize members. Repeated fields are getter-only lists filled in place, and every class
 * keeps an extension object that carries fields it does not declare.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;

namespace TaskNormalCy
{
    /// <summary>
    /// Two int fields, numbered 1 and 2, in the same layout as TaskStateEffect further down. The
    /// encoded bytes of either class therefore decode as the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"S_C_TaskStateEffect")]
    public class S_C_TaskStateEffect : global::ProtoBuf.IExtensible
    {
        private int _nTaskID;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds 0. TwosComplement
        /// encodes it as a plain varint, so a negative value takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID; }
            set { _nTaskID = value; }
        }
        private int _nTaskEffect;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nTaskEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTaskEffect
        {
            get { return _nTaskEffect; }
            set { _nTaskEffect = value; }
        }
        /// <summary>
        /// Starts as null and is created by Extensible.GetExtensionObject only when createIfMissing
        /// is true. Fields with numbers this class does not declare are kept here, so they are
        /// written back out when the message is re-encoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
namespace TaskInfo
{
    /// <summary>
    /// Three required ints numbered 1 to 3. Instances of this class are carried as the repeated
    /// field 3 of TaskInfo.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInfo")]
    public class ItemInfo : global::ProtoBuf.IExtensible
    {
        private int _iItemid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iItemid
        {
            get { return _iItemid; }
            set { _iItemid = value; }
        }
        private int _iNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iNum
        {
            get { return _iNum; }
            set { _iNum = value; }
        }
        private int _iJob;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iJob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iJob
        {
            get { return _iJob; }
            set { _iJob = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mixes one required field, one repeated field and three optional fields. Each optional field
    /// is backed by an int? whose null state marks the field as absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskInfo")]
    public class TaskInfo : global::ProtoBuf.IExtensible
    {
        private int _iTaskType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iTaskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTaskType
        {
            get { return _iTaskType; }
            set { _iTaskType = value; }
        }
        /// <summary>
        /// Null means field 2 was neither set nor decoded; any assignment through the property,
        /// including 0, makes the field present.
        /// </summary>
        private int? _iTaskState;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTaskState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTaskState
        {
            // Reads as 0 when the field is absent, so a caller that needs to tell "absent" from
            // "zero" must check iTaskStateSpecified.
            get { return _iTaskState ?? default(int); }
            set { _iTaskState = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this flag out of XML serialization and property
        /// grids, while protobuf-net still uses it through ShouldSerializeiTaskState.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool iTaskStateSpecified
        {
            get { return _iTaskState != null; }
            // Changes the field only when the requested state differs from the current one.
            // Setting true while null gives 0 through the getter's default, so the field becomes
            // present with value 0. Setting false while it holds 7 clears it to null. Setting true
            // while it holds 7 leaves the 7 alone.
            set { if (value == (_iTaskState == null)) _iTaskState = value ? this.iTaskState : (int?)null; }
        }
        /// <summary>
        /// Found by protobuf-net through its naming pattern; returning false skips field 2 on
        /// write.
        /// </summary>
        private bool ShouldSerializeiTaskState() => iTaskStateSpecified;
        /// <summary>
        /// Clears the field through the Specified setter, which turns a set value back into null.
        /// </summary>
        private void ResetiTaskState() => iTaskStateSpecified = false;

        /// <summary>
        /// Readonly and exposed without a setter, so the serializer appends decoded items to this
        /// same list. Deserializing into an instance that already holds items keeps the old ones
        /// ahead of the new.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemInfo> _iItems = new global::System.Collections.Generic.List<ItemInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"iItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> iItems { get { return _iItems; } }

        /// <summary>
        /// Optional field 4, with the same null-means-absent rule and
        /// Specified/ShouldSerialize/Reset trio as iTaskState.
        /// </summary>
        private int? _iTaskFinNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTaskFinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTaskFinNum
        {
            get { return _iTaskFinNum ?? default(int); }
            set { _iTaskFinNum = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool iTaskFinNumSpecified
        {
            get { return _iTaskFinNum != null; }
            // Works like the iTaskState flag: setting true on an absent field stores 0, and
            // setting false drops any value.
            set { if (value == (_iTaskFinNum == null)) _iTaskFinNum = value ? this.iTaskFinNum : (int?)null; }
        }
        private bool ShouldSerializeiTaskFinNum() => iTaskFinNumSpecified;
        private void ResetiTaskFinNum() => iTaskFinNumSpecified = false;

        /// <summary>
        /// Optional field 5, again nullable, and read as 0 when absent.
        /// </summary>
        private int? _iTaskMaxNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iTaskMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTaskMaxNum
        {
            get { return _iTaskMaxNum ?? default(int); }
            set { _iTaskMaxNum = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool iTaskMaxNumSpecified
        {
            get { return _iTaskMaxNum != null; }
            set { if (value == (_iTaskMaxNum == null)) _iTaskMaxNum = value ? this.iTaskMaxNum : (int?)null; }
        }
        /// <summary>
        /// Returning false leaves field 5 out of the output, so a reader of that output sees it as
        /// absent rather than 0.
        /// </summary>
        private bool ShouldSerializeiTaskMaxNum() => iTaskMaxNumSpecified;
        private void ResetiTaskMaxNum() => iTaskMaxNumSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same fields and numbers as S_C_TaskStateEffect, so the two classes are interchangeable on
    /// the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskStateEffect")]
    public class TaskStateEffect : global::ProtoBuf.IExtensible
    {
        private int _nTaskID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID; }
            set { _nTaskID = value; }
        }
        private int _nTaskEffect;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nTaskEffect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTaskEffect
        {
            get { return _nTaskEffect; }
            set { _nTaskEffect = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A wrapper whose only content is the repeated field 1. An empty list writes no field at all,
    /// and on decode it stays empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Taskfunclist")]
    public class Taskfunclist : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Filled in place by the serializer, for the same reason as iItems in TaskInfo. Each entry
        /// is encoded as a length-prefixed Taskfuncinfo message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Taskfuncinfo> _funclist = new global::System.Collections.Generic.List<Taskfuncinfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"funclist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Taskfuncinfo> funclist { get { return _funclist; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a required int with a required string, and is used as the element type of
    /// Taskfunclist.funclist.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Taskfuncinfo")]
    public class Taskfuncinfo : global::ProtoBuf.IExtensible
    {
        private int _nfuncid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nfuncid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nfuncid
        {
            get { return _nfuncid; }
            set { _nfuncid = value; }
        }
        private string _strname;
        /// <summary>
        /// DataFormat.Default encodes the string as UTF-8 bytes with a length prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strname
        {
            get { return _strname; }
            set { _strname = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a single required int index, which is written even when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_C_S_MainTask_Select_Award")]
    public class Msg_C_S_MainTask_Select_Award : global::ProtoBuf.IExtensible
    {
        private int _index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries only the required task id as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_OneKeyFinish_SingleTask")]
    public class C_S_OneKeyFinish_SingleTask : global::ProtoBuf.IExtensible
    {
        private int _nTaskID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID; }
            set { _nTaskID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Field 1 is the type and field 2 the task id, both required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Refresh_Receive_Task")]
    public class C_S_Refresh_Receive_Task : global::ProtoBuf.IExtensible
    {
        private int _nType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        private int _nTaskID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID; }
            set { _nTaskID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same field numbers and types as C_S_Refresh_Receive_Task. The two classes differ only in
    /// their contract name, which is not part of the encoded bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C_S_Finish_Task")]
    public class C_S_Finish_Task : global::ProtoBuf.IExtensible
    {
        private int _nType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return _nType; }
            set { _nType = value; }
        }
        /// <summary>
        /// Required, so a task id of 0 is still written as field 2.
        /// </summary>
        private int _nTaskID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nTaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTaskID
        {
            get { return _nTaskID; }
            set { _nTaskID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
