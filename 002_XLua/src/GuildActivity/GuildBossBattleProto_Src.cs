/*
 * Defines four protobuf-net message contracts. GuildSecretPlaceRankNode is a row of rank, name and
 * a 64-bit integer. S_C_GuildSecretPlaceKillBossDisplayer nests that row twice as optional single
 * messages and once as a repeated list, so decoding it builds several node objects. The other two
 * messages carry only required 32-bit integers. No class keeps state beyond its own fields, and
 * each one keeps unrecognised wire fields in its own extension object.
 */
namespace GuildActivity
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildSecretPlaceRankNode")]
    public class GuildSecretPlaceRankNode : global::ProtoBuf.IExtensible
    {
        public GuildSecretPlaceRankNode() {}
        private int _nRank;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value costs ten bytes on the wire.
        /// Every integer field in this file uses this format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRank
        {
          get { return _nRank; }
          set { _nRank = value; }
        }
        private string _sName;
        /// <summary>
        /// Required string with no empty-string fallback, so it reads as null until it is set or
        /// decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
          get { return _sName; }
          set { _sName = value; }
        }
        private long _nDmg;
        /// <summary>
        /// Held as a long, so values above int.MaxValue (2,147,483,647) fit without overflow.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nDmg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long nDmg
        {
          get { return _nDmg; }
          set { _nDmg = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_GuildSecretPlaceKillBossDisplayer")]
    public class S_C_GuildSecretPlaceKillBossDisplayer : global::ProtoBuf.IExtensible
    {
        public S_C_GuildSecretPlaceKillBossDisplayer() {}
        /// <summary>
        /// Optional nested message. Null marks the field as absent, matches the declared
        /// DefaultValue, and is not written.
        /// </summary>
        private GuildSecretPlaceRankNode _myInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"myInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GuildSecretPlaceRankNode myInfo
        {
          get { return _myInfo; }
          set { _myInfo = value; }
        }
        /// <summary>
        /// Follows the same null-means-absent rule as myInfo. The two are independent, so either,
        /// both or neither may be present.
        /// </summary>
        private GuildSecretPlaceRankNode _killerInfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"killerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GuildSecretPlaceRankNode killerInfo
        {
          get { return _killerInfo; }
          set { _killerInfo = value; }
        }
        /// <summary>
        /// Readonly and created here with no setter, so protobuf-net fills this existing list by
        /// adding decoded items. Callers change its contents in place rather than replacing it, and
        /// on a new instance it is empty, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GuildSecretPlaceRankNode> _rankInfo = new global::System.Collections.Generic.List<GuildSecretPlaceRankNode>();
        /// <summary>
        /// Repeated field with no IsRequired, so an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"rankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildSecretPlaceRankNode> rankInfo
        {
          get { return _rankInfo; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_GuildSecretPlaceLeftData")]
    public class S_C_GuildSecretPlaceLeftData : global::ProtoBuf.IExtensible
    {
        public S_C_GuildSecretPlaceLeftData() {}
        /// <summary>
        /// All three counters are required, so each is written even when it is zero.
        /// </summary>
        private int _nRefreshTimes;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRefreshTimes
        {
          get { return _nRefreshTimes; }
          set { _nRefreshTimes = value; }
        }
        private int _nTotalNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nTotalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nTotalNum
        {
          get { return _nTotalNum; }
          set { _nTotalNum = value; }
        }
        private int _nKillNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"nKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nKillNum
        {
          get { return _nKillNum; }
          set { _nKillNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"S_C_GuildSecretEndDisplay")]
    public class S_C_GuildSecretEndDisplay : global::ProtoBuf.IExtensible
    {
        public S_C_GuildSecretEndDisplay() {}
        private int _nWinFlag;
        /// <summary>
        /// Plain int with no range check in this class, so any value set is encoded as is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nWinFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nWinFlag
        {
          get { return _nWinFlag; }
          set { _nWinFlag = value; }
        }
        private int _nPassTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nPassTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPassTime
        {
          get { return _nPassTime; }
          set { _nPassTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

}
