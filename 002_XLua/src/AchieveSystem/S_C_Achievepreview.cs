/*
 * Describes a protobuf-net message with two required integers around a repeated list of
 * achievePageInfo entries. Each entry is itself a message with three required integers. The list
 * is written under field number 2 as one length-prefixed submessage per entry, in list order.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace AchieveSystem
{
    [Serializable, ProtoContract(Name = @"S_C_Achievepreview")]
	public class S_C_Achievepreview : IExtensible
	{
		public S_C_Achievepreview() {}

		private int _choosePage;
        /// <summary>
        /// Required, so it is written even when 0; the field number, not the property name, is what
        /// must match the peer.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"choosePage", DataFormat = DataFormat.TwosComplement)]
        public int choosePage
        {
            get { return _choosePage; }
            set { _choosePage = value; }
        }
        
        /// <summary>
        /// Readonly and getter-only, so protobuf-net fills it by adding to this instance while
        /// reading. An empty list writes nothing, and a reader then sees an empty list rather than
        /// null.
        /// </summary>
        private readonly List<achievePageInfo> _List = new List<achievePageInfo>();
        [ProtoMember(2, Name = @"List", DataFormat = DataFormat.Default)]
        public List<achievePageInfo> List
        {
            get { return _List; }
        }

        private int _achieveExp;
        [ProtoMember(3, IsRequired = true, Name = @"achieveExp", DataFormat = DataFormat.TwosComplement)]
        public int achieveExp
        {
            get { return _achieveExp; }
            set { _achieveExp = value; }
        }

        private int _achievePoint;
        [ProtoMember(4, IsRequired = true, Name = @"achievePoint", DataFormat = DataFormat.TwosComplement)]
        public int achievePoint
        {
            get { return _achievePoint; }
            set { _achievePoint = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Element type of List above, serialized as its own message whose field numbers start again at
    /// 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"achievePageInfo")]
    public class achievePageInfo : IExtensible
    {
        public achievePageInfo() { }

        private int _pageid;
        [ProtoMember(1, IsRequired = true, Name = @"pageid", DataFormat = DataFormat.TwosComplement)]
        public int pageid
        {
            get { return _pageid; }
            set { _pageid = value; }
        }

        private int _activateState;
        [ProtoMember(2, IsRequired = true, Name = @"activateState", DataFormat = DataFormat.TwosComplement)]
        public int activateState
        {
            get { return _activateState; }
            set { _activateState = value; }
        }

        private int _ChapterExp;
        [ProtoMember(3, IsRequired = true, Name = @"ChapterExp", DataFormat = DataFormat.TwosComplement)]
        public int ChapterExp
        {
            get { return _ChapterExp; }
            set { _ChapterExp = value; }
        }

        /// <summary>
        /// Same extension slot as the outer message, so each nested entry keeps its own undeclared
        /// fields.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
