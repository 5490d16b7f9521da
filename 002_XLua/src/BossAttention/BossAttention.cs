/*
 * Declares protobuf-net message contracts that hold int fields and have no logic of their own;
 * protobuf-net reads and writes them by field number. BossAttentionState is the one shared record.
 * The state response holds a list of them, and the action response holds one in its data field,
 * each encoded as a nested length-prefixed message. The five other classes each carry nType as
 * field 1, followed by their own fields. Each class keeps fields it does not recognise in a lazily
 * created extension object, so they are carried through a read and a later write.
 */
namespace BossAttention
{
    /// <summary>
    /// Only the ProtoMember numbers go on the wire, and the contract Name does not. Renaming a
    /// property leaves the encoding unchanged, but changing a number breaks any peer that reads the
    /// old layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="BossAttentionState")]
    public class BossAttentionState : global::ProtoBuf.IExtensible
    {
        private int _nBossID;
        private int _nState;
        /// <summary>
        /// Holds unknown fields read from the wire and stays null until protobuf-net asks for it
        /// with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

		#region Default Constructor
		public BossAttentionState()
		{
		}
		#endregion

        /// <summary>
        /// TwosComplement writes the int as a plain varint: 300 becomes tag 0x08 then bytes 0xAC
        /// 0x02, while a negative value is sign-extended and takes ten bytes. IsRequired makes
        /// protobuf-net write the field even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBossID
        {
            get { return this._nBossID; }
            set { this._nBossID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nState
        {
            get { return this._nState; }
            set { this._nState = value; }
        }

		/// <summary>
		/// protobuf-net calls this explicit interface hook to reach the extension store; with
		/// createIfMissing false it returns null when nothing unknown has been stored.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_C_S_Boss_Attention_State_Req")]
    public class Msg_C_S_Boss_Attention_State_Req : global::ProtoBuf.IExtensible
    {
        private int _nType;
        private global::ProtoBuf.IExtension extensionObject;

		#region Default Constructor
		public Msg_C_S_Boss_Attention_State_Req()
		{
		}
		#endregion

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return this._nType; }
            set { this._nType = value; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_S_C_Boss_Attention_State_Res")]
    public class Msg_S_C_Boss_Attention_State_Res : global::ProtoBuf.IExtensible
    {
        private int _nType;
        /// <summary>
        /// Readonly and created up front, so the list is never null. Since there is no setter,
        /// protobuf-net adds decoded items to this instance, and merging into an existing object
        /// appends to the entries already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossAttentionState> _list = new global::System.Collections.Generic.List<BossAttentionState>();
        private global::ProtoBuf.IExtension extensionObject;

		#region Default Constructor
		public Msg_S_C_Boss_Attention_State_Res()
		{
		}
		#endregion

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return this._nType; }
            set { this._nType = value; }
        }

        /// <summary>
        /// A repeated field without IsRequired: each entry is written as its own tag 0x12 plus a
        /// length-prefixed BossAttentionState, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name="list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BossAttentionState> list
        {
            get { return this._list; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_C_S_Boss_Attention_Action_Req")]
    public class Msg_C_S_Boss_Attention_Action_Req : global::ProtoBuf.IExtensible
    {
        private int _nType;
        private int _nBossID;
        private int _nOperate;
        private global::ProtoBuf.IExtension extensionObject;

		#region Default Constructor
		public Msg_C_S_Boss_Attention_Action_Req()
		{
		}
		#endregion

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return this._nType; }
            set { this._nType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="nBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBossID
        {
            get { return this._nBossID; }
            set { this._nBossID = value; }
        }

        /// <summary>
        /// Field 3 uses tag 0x18. Like the other required ints it is written even when 0, so a
        /// zero-filled request still takes six bytes, two per field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="nOperate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nOperate
        {
            get { return this._nOperate; }
            set { this._nOperate = value; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_S_C_Boss_Attention_Action_Res")]
    public class Msg_S_C_Boss_Attention_Action_Res : global::ProtoBuf.IExtensible
    {
        private int _nType;
        /// <summary>
        /// Starts null because the constructor creates no BossAttentionState, so data on a freshly
        /// built response reads as null until a value is assigned or decoded.
        /// </summary>
        private BossAttentionState _data;
        private global::ProtoBuf.IExtension extensionObject;

		#region Default Constructor
		public Msg_S_C_Boss_Attention_Action_Res()
		{
		}
		#endregion

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return this._nType; }
            set { this._nType = value; }
        }

        /// <summary>
        /// Encoded as one nested message under tag 0x12: a length prefix followed by the nBossID
        /// and nState fields of the state record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BossAttentionState data
        {
            get { return this._data; }
            set { this._data = value; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="Msg_S_C_Boss_Refresh_Notice")]
    public class Msg_S_C_Boss_Refresh_Notice : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Uses the same nType-then-ID layout as the other messages, so with nType 1 and nBossID 5
        /// the body is the bytes 0x08 0x01 0x10 0x05.
        /// </summary>
        private int _nType;
        private int _nBossID;
        private global::ProtoBuf.IExtension extensionObject;

		#region Default Constructor
		public Msg_S_C_Boss_Refresh_Notice()
		{
		}
		#endregion

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nType
        {
            get { return this._nType; }
            set { this._nType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="nBossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nBossID
        {
            get { return this._nBossID; }
            set { this._nBossID = value; }
        }

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
