/*
 * Declares the protobuf-net wire contracts for chapter and checkpoint messages, with no logic
 * beyond field storage. C_S_Get_Chapter_Info carries an optional chapter number, while
 * C_S_Challenge carries one required copyId. S_C_Chapter_Info is the largest message: it nests one
 * Params, a list of StarAward and a list of CheckpointInfo, and carries repeated plain ints.
 * SweepNode wraps a list of CommonSpace.ItemNode. The classes share no state; each keeps its own
 * extension store, so fields it does not know survive a read and re-write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
namespace copy_checkpoint
{
    /// <summary>
    /// Four required int fields numbered 1 to 4, so each one is written even when it holds 0;
    /// changing a ProtoMember number breaks compatibility with peers that use the old numbering.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Params")]
    public class Params : IExtensible
    {
        
        private int _costNum;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint, so small non-negative values take one
        /// or two bytes and any negative value takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"costNum", DataFormat = DataFormat.TwosComplement)]
        public int costNum
        {
            get { return _costNum; }
            set { _costNum = value; }
        }
        
        private int _buySum;
        [ProtoMember(2, IsRequired = true, Name=@"buySum", DataFormat = DataFormat.TwosComplement)]
        public int buySum
        {
            get { return _buySum; }
            set { _buySum = value; }
        }
        
        private int _costBuyNum;
        [ProtoMember(3, IsRequired = true, Name=@"costBuyNum", DataFormat = DataFormat.TwosComplement)]
        public int costBuyNum
        {
            get { return _costBuyNum; }
            set { _costBuyNum = value; }
        }
        
        private int _extNum;
        [ProtoMember(4, IsRequired = true, Name=@"extNum", DataFormat = DataFormat.TwosComplement)]
        public int extNum
        {
            get { return _extNum; }
            set { _extNum = value; }
        }

        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true;
        /// protobuf-net stores fields with unknown numbers here and writes them back on
        /// serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Element type of S_C_Chapter_Info.starAwards; both the index and state fields are required,
    /// so a zero is still sent explicitly.
    /// </summary>
    [Serializable, ProtoContract(Name=@"StarAward")]
    public class StarAward : IExtensible
    {
        
        private int _index;
        [ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        
        private int _state;
        [ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Element type of S_C_Chapter_Info.list; id, copyId and star are all required and are always
    /// written.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CheckpointInfo")]
    public class CheckpointInfo : IExtensible
    {
        
        private int _id;
        [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private int _copyId;
        [ProtoMember(2, IsRequired = true, Name=@"copyId", DataFormat = DataFormat.TwosComplement)]
        public int copyId
        {
            get { return _copyId; }
            set { _copyId = value; }
        }
        
        private int _star;
        [ProtoMember(3, IsRequired = true, Name=@"star", DataFormat = DataFormat.TwosComplement)]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"SweepNode")]
    public class SweepNode : IExtensible
    {
        /// <summary>
        /// The list has no setter and is filled in place on deserialization, so reading into an
        /// instance that already holds items appends to them rather than replacing them.
        /// </summary>
        private readonly System.Collections.Generic.List<CommonSpace.ItemNode> _items = new System.Collections.Generic.List<CommonSpace.ItemNode>();
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<CommonSpace.ItemNode> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"C_S_Get_Chapter_Info")]
    public class C_S_Get_Chapter_Info : IExtensible
    {
        
        /// <summary>
        /// The nullable backing field is the only thing that separates an absent chapter from an
        /// explicit 0.
        /// </summary>
        private int? _chapter;
        [ProtoMember(1, IsRequired = false, Name=@"chapter", DataFormat = DataFormat.TwosComplement)]
        public int chapter
        {
            // Reading an unset chapter returns 0, so a caller must check chapterSpecified to tell
            // it apart from a chapter that was really sent as 0.
            get { return _chapter ?? default(int); }
            set { _chapter = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        public bool chapterSpecified
        {
            get { return _chapter != null; }
            // The setter only acts when the flag actually changes. Setting true while the field is
            // null stores this.chapter, which is 0; setting false while a value is held clears it
            // to null. Setting it to its current state leaves the value untouched.
            set { if (value == (_chapter == null)) _chapter = value ? this.chapter : (int?)null; }
        }
        /// <summary>
        /// protobuf-net discovers ShouldSerialize and Reset methods by name even when they are
        /// private, so field 1 is written only when chapter has been assigned.
        /// </summary>
        private bool ShouldSerializechapter() { return chapterSpecified; }
        private void Resetchapter() { chapterSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"S_C_Chapter_Info")]
    public class S_C_Chapter_Info : IExtensible
    {
        
        private int _chapter;
        [ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = DataFormat.TwosComplement)]
        public int chapter
        {
            get { return _chapter; }
            set { _chapter = value; }
        }
        
        /// <summary>
        /// Required nested message, written as a length-prefixed sub-message under field 2.
        /// </summary>
        private copy_checkpoint.Params _param;
        [ProtoMember(2, IsRequired = true, Name=@"param", DataFormat = DataFormat.Default)]
        public copy_checkpoint.Params param
        {
            get { return _param; }
            set { _param = value; }
        }
        
        private int _passMaxCopyId;
        [ProtoMember(3, IsRequired = true, Name=@"passMaxCopyId", DataFormat = DataFormat.TwosComplement)]
        public int passMaxCopyId
        {
            get { return _passMaxCopyId; }
            set { _passMaxCopyId = value; }
        }
        
        private readonly System.Collections.Generic.List<StarAward> _starAwards = new System.Collections.Generic.List<StarAward>();
        [ProtoMember(4, Name=@"starAwards", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<StarAward> starAwards
        {
            get { return _starAwards; }
        }
        
        private readonly System.Collections.Generic.List<CheckpointInfo> _list = new System.Collections.Generic.List<CheckpointInfo>();
        [ProtoMember(5, Name=@"list", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<CheckpointInfo> list
        {
            get { return _list; }
        }
        
        private int _starSum;
        [ProtoMember(6, IsRequired = true, Name=@"starSum", DataFormat = DataFormat.TwosComplement)]
        public int starSum
        {
            get { return _starSum; }
            set { _starSum = value; }
        }
        
        private readonly System.Collections.Generic.List<int> _hasAwardChapterIds = new System.Collections.Generic.List<int>();
        /// <summary>
        /// IsPacked is not set, so each id in the list is written with its own tag and varint
        /// rather than in one packed block.
        /// </summary>
        [ProtoMember(7, Name=@"hasAwardChapterIds", DataFormat = DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> hasAwardChapterIds
        {
            get { return _hasAwardChapterIds; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [Serializable, ProtoContract(Name=@"C_S_Challenge")]
    public class C_S_Challenge : IExtensible
    {
        
        private int _copyId;
        [ProtoMember(1, IsRequired = true, Name=@"copyId", DataFormat = DataFormat.TwosComplement)]
        public int copyId
        {
            get { return _copyId; }
            set { _copyId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
