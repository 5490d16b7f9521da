/*
 * Declares four protobuf-net message contracts whose scalar fields are all marked required and
 * kept as plain ints, so each one is written even when it is 0 and none has a Specified state.
 * C_S_Strengthen and C_S_SuitForge both carry iSystemID and iEqpPos, the first adding a repeated
 * list of positions and the second an iForgeType. S_C_StrengthenResult and S_C_SuitForgeResult
 * carry only a required iResult. Each class keeps an extension object for fields outside its
 * declared tags.
 */
namespace player_sys_eqp
{
    using System;
    using calbevo;
    using System.Collections.Generic;
    using global::ProtoBuf;

    #region PB数据类
    [Serializable, ProtoContract(Name = @"C_S_Strengthen")]
    public class C_S_Strengthen : global::ProtoBuf.IExtensible
    {
        public C_S_Strengthen()
        {
            // The list property has no setter, so this instance is the only list; fill it with Add
            // before serializing, and an empty list sends no tag 3 entries.
            this._iConsumeEqpPos = new List<int>();
        }

        /// <summary>
        /// Required with no nullable backing: a default 0 is still sent, so the receiver cannot
        /// tell an unassigned ID from 0.
        /// </summary>
        private int _iSystemID;
        [ProtoMember(1, IsRequired = true, Name = @"iSystemID", DataFormat = DataFormat.TwosComplement)]
        public int iSystemID
        {
            get { return this._iSystemID; }
            set { this._iSystemID = value; }
        }

        private int _iEqpPos;
        [ProtoMember(2, IsRequired = true, Name = @"iEqpPos", DataFormat = DataFormat.TwosComplement)]
        public int iEqpPos
        {
            get { return this._iEqpPos; }
            set { this._iEqpPos = value; }
        }

        /// <summary>
        /// Tag 3 is repeated; items are written in the order they were added.
        /// </summary>
        private readonly List<int> _iConsumeEqpPos;
        [ProtoMember(3, Name = @"iConsumeEqpPos", DataFormat = DataFormat.TwosComplement)]
        public List<int> iConsumeEqpPos
        {
            get { return this._iConsumeEqpPos; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Forwards to protobuf-net's helper, which creates the extension holder only when
        /// createIfMissing is true.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"S_C_StrengthenResult")]
    public class S_C_StrengthenResult : global::ProtoBuf.IExtensible
    {
        public S_C_StrengthenResult()
        {
        }

        /// <summary>
        /// Stays 0 until assigned, and as a required field that 0 is written too.
        /// </summary>
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return this._iResult; }
            set { this._iResult = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"C_S_SuitForge")]
    public class C_S_SuitForge : global::ProtoBuf.IExtensible
    {
        public C_S_SuitForge()
        {
        }

        private int _iSystemID;
        [ProtoMember(1, IsRequired = true, Name = @"iSystemID", DataFormat = DataFormat.TwosComplement)]
        public int iSystemID
        {
            get { return this._iSystemID; }
            set { this._iSystemID = value; }
        }

        private int _iEqpPos;
        [ProtoMember(2, IsRequired = true, Name = @"iEqpPos", DataFormat = DataFormat.TwosComplement)]
        public int iEqpPos
        {
            get { return this._iEqpPos; }
            set { this._iEqpPos = value; }
        }

        /// <summary>
        /// Required like the two fields before it, so a type of 0 is sent when it is never
        /// assigned.
        /// </summary>
        private int _iForgeType;
        [ProtoMember(3, IsRequired = true, Name = @"iForgeType", DataFormat = DataFormat.TwosComplement)]
        public int iForgeType
        {
            get { return this._iForgeType; }
            set { this._iForgeType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"S_C_SuitForgeResult")]
    public class S_C_SuitForgeResult : global::ProtoBuf.IExtensible
    {
        public S_C_SuitForgeResult()
        {
        }

        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return this._iResult; }
            set { this._iResult = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    #endregion
}
