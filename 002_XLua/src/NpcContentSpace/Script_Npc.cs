/*
 * Defines four protobuf-net message contracts: a task entry of three required integers, a
 * container holding two required integers and a repeated list of task entries, a message with a
 * repeated integer list, and a three-integer message. Each class keeps its values in private
 * fields behind plain properties. Each also keeps an extension object so that unknown fields
 * survive a read and rewrite. Only NpcContent nests another type, embedding NpcTask entries as
 * length-prefixed sub-messages.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace NpcContentSpace
{
    /// <summary>
    /// The contract name and the ProtoMember tag numbers, not the C# member names, decide the wire
    /// layout, so tags 1 to 3 must stay unchanged for the other side to keep reading them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NpcTask")]
    public class NpcTask : IExtensible
    {
        public NpcTask() {}
        
        private int _iTaskid;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds 0, which it would
        /// otherwise omit; TwosComplement uses a plain varint, so a negative value such as -1 takes
        /// ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"iTaskid", DataFormat = DataFormat.TwosComplement)]
        public int iTaskid
        {
            get { return _iTaskid; }
            set { _iTaskid = value; }
        }
        private int _iTaskState;
        [ProtoMember(2, IsRequired = true, Name = @"iTaskState", DataFormat = DataFormat.TwosComplement)]
        public int iTaskState
        {
            get { return _iTaskState; }
            set { _iTaskState = value; }
        }
        private int _iLabelState;
        [ProtoMember(3, IsRequired = true, Name = @"iLabelState", DataFormat = DataFormat.TwosComplement)]
        public int iLabelState
        {
            get { return _iLabelState; }
            set { _iLabelState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"NpcContent")]
    public class NpcContent : IExtensible
    {
        public NpcContent() {
            // The list is created here and has no setter, so it is never null and protobuf-net
            // appends decoded tasks to this instance instead of replacing it.
            this._iTasks = new List<NpcTask>();
        }
        
        private int _iDone;
        [ProtoMember(1, IsRequired = true, Name = @"iDone", DataFormat = DataFormat.TwosComplement)]
        public int iDone
        {
            get { return _iDone; }
            set { _iDone = value; }
        }
        private readonly List<NpcTask> _iTasks;
        /// <summary>
        /// Each NpcTask is written as its own length-prefixed entry under tag 2; an empty list
        /// writes nothing for this tag.
        /// </summary>
        [ProtoMember(2, Name = @"iTasks", DataFormat = DataFormat.Default)]
        public List<NpcTask> iTasks
        {
            get { return _iTasks; }
        }
            
        private int _iFreeNum;
        [ProtoMember(3, IsRequired = true, Name = @"iFreeNum", DataFormat = DataFormat.TwosComplement)]
        public int iFreeNum
        {
            get { return _iFreeNum; }
            set { _iFreeNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"BjzgTaskShuaEff")]
    public class BjzgTaskShuaEff : IExtensible
    {
        public BjzgTaskShuaEff() {
            // Without IsPacked each integer is written with its own tag 1 header, so a list of
            // three values produces three separate fields.
            this._vecShuaTask = new List<int>();
        }
        
        private readonly List<int> _vecShuaTask;
        [ProtoMember(1, Name = @"vecShuaTask", DataFormat = DataFormat.TwosComplement)]
        public List<int> vecShuaTask
        {
            get { return _vecShuaTask; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name = @"S_C_ScoreBar")]
    public class S_C_ScoreBar : IExtensible
    {
        public S_C_ScoreBar() {}
                    
        private int _nAppear;
        [ProtoMember(1, IsRequired = true, Name = @"nAppear", DataFormat = DataFormat.TwosComplement)]
        public int nAppear
        {
            get { return _nAppear; }
            set { _nAppear = value; }
        }
        private int _nScore;
        [ProtoMember(2, IsRequired = true, Name = @"nScore", DataFormat = DataFormat.TwosComplement)]
        public int nScore
        {
            get { return _nScore; }
            set { _nScore = value; }
        }
        private int _nScoreMax;
        [ProtoMember(3, IsRequired = true, Name = @"nScoreMax", DataFormat = DataFormat.TwosComplement)]
        public int nScoreMax
        {
            get { return _nScoreMax; }
            set { _nScoreMax = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
