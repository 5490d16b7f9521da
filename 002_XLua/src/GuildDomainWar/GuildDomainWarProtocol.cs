/*
 * Declares the protobuf-net message classes of the GuildDomainWar namespace: messages carrying a
 * domain id and a bid amount, guild rows for a begin pop window, an icon flag, scene kill and
 * point totals, a point ranking, a settlement panel and domain-to-guild rows. Every constructor,
 * property accessor and GetExtensionObject first copies a private static XLua delegate field into
 * a local and, when it is non-null, hands the call to it instead of running the C# body. Because
 * those fields are static, one installed delegate changes behaviour for every instance of that
 * class. With no delegate installed, properties read and write private backing fields, which
 * protobuf-net fills and reads through the ProtoMember tags. The two list messages expose
 * read-only lists of nested node messages, and each instance keeps unknown fields in its own
 * extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace GuildDomainWar
{
    /// <summary>
    /// Message with two required fields, a string domain id under tag 1 and an int amount under tag
    /// 2; the contract name given to ProtoContract matches the class name.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C_S_Bid")]
    public class C_S_Bid : IExtensible
    {
        /// <summary>
        /// With no constructor delegate installed the object starts with null strings and zero
        /// ints. A delegate, when present, receives the new instance after field initializers have
        /// run and may set its state.
        /// </summary>
        public C_S_Bid()
        {
            // The static field is copied into a local before the null test, so the test and the
            // call use the same delegate even if the field is replaced in between.
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        /// <summary>
        /// Backing store used only when no getter or setter delegate is installed; protobuf-net
        /// goes through the public property, so the delegates also see every value read or written
        /// during serialization.
        /// </summary>
        private string _sDomainId;
        /// <summary>
        /// Tag 1 with DataFormat.Default writes the string as length-delimited UTF-8, giving key
        /// byte 0x0A ((1 &lt;&lt; 3) | 2). IsRequired makes protobuf-net write the member even when
        /// it holds its default value. Tag numbers are the wire identity, so renumbering breaks
        /// compatibility with the other side.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"sDomainId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDomainId
        {
            get {
                // An installed getter fully replaces the read, so its return value is what
                // serializers and callers see, not _sDomainId.
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_sDomainId;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _sDomainId;
            }
            // An installed setter receives the instance and the value and owns storage entirely.
            set {
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_sDomainId;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    // Returning here skips the backing-field write, so after a delegated set
                    // _sDomainId keeps its old value unless the delegate writes it itself.
                    return;
                }
                _sDomainId = value;
            }
        }
  
        private int _nMoney;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint. Example: nMoney = 500 becomes key 0x10
        /// ((2 &lt;&lt; 3) | 0) followed by 0xF4 0x03, the low seven bits 0x74 with a continuation
        /// bit and then 500 &gt;&gt; 7 = 3. A negative amount always takes ten bytes, because the
        /// sign extends it to 64 bits.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"nMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMoney
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nMoney;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nMoney;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nMoney;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nMoney = value;
            }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, created lazily through
        /// GetExtensionObject, so that they survive a read-then-write round trip.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// One static delegate slot per hookable member; a null slot means the C# body below runs.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sDomainId;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sDomainId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMoney;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMoney;
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls to reach the unknown-field
        /// store; when createIfMissing is false the result may be null.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hqc;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				// Extensible.GetExtensionObject gets the field by ref so that, when
				// createIfMissing is true and none exists yet, it can store a new extension into
				// this instance's field and return it, and later calls reuse it.
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		/// <summary>
		/// Static delegate consulted first by GetExtensionObject; when non-null it decides what
		/// extension object, if any, is returned.
		/// </summary>
		private static XLua.__XLua_Gen_Delegate1815 hqc;
    }
}

namespace GuildDomainWar
{
    /// <summary>
    /// One row for the begin pop window: a guild name string, an int level and a string flag, all
    /// required, under tags 1 to 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DomainWarBeginPopWindowNode")]
    public class DomainWarBeginPopWindowNode : IExtensible
    {
        /// <summary>
        /// Same constructor hook pattern as the other messages: only a non-null static delegate
        /// runs extra code.
        /// </summary>
        public DomainWarBeginPopWindowNode()
        {
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        /// <summary>
        /// Holds a string despite its n prefix; the wire type follows the declared string type, not
        /// the name.
        /// </summary>
        private string _nGuildName;
        [ProtoMember(1, IsRequired = true, Name = @"nGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nGuildName
        {
            get {
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_nGuildName;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nGuildName;
            }
            set {
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_nGuildName;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nGuildName = value;
            }
        }
  
        /// <summary>
        /// Tag 2 varint, key byte 0x10; level 0 is still written because the member is required.
        /// </summary>
        private int _nGuildLevel;
        [ProtoMember(2, IsRequired = true, Name = @"nGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildLevel
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nGuildLevel;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nGuildLevel;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nGuildLevel;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nGuildLevel = value;
            }
        }
  
        /// <summary>
        /// nGuildFlag is a string on the wire under tag 3, key byte 0x1A ((3 &lt;&lt; 3) | 2), so
        /// any flag value travels as text, not as a number.
        /// </summary>
        private string _nGuildFlag;
        [ProtoMember(3, IsRequired = true, Name = @"nGuildFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nGuildFlag
        {
            get {
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_nGuildFlag;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nGuildFlag;
            }
            set {
                // The setter delegate replaces the assignment below, and protobuf-net's
                // deserialization also passes through here.
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_nGuildFlag;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nGuildFlag = value;
            }
        }
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_nGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_nGuildName;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGuildLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGuildLevel;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_nGuildFlag;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_nGuildFlag;
        /// <summary>
        /// Same extension-object routing as in C_S_Bid, gated by this class's own static slot hqd.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hqd;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		private static XLua.__XLua_Gen_Delegate1815 hqd;
    }
}

namespace GuildDomainWar
{
    /// <summary>
    /// Wraps a repeated list of DomainWarBeginPopWindowNode rows under tag 1; each row is encoded
    /// as its own length-delimited sub-message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_DomainWarBeginPopWindow")]
    public class S_C_DomainWarBeginPopWindow : IExtensible
    {
        /// <summary>
        /// Field initializers run before this body, so a constructor delegate already finds _list
        /// allocated and empty.
        /// </summary>
        public S_C_DomainWarBeginPopWindow()
        {
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        /// <summary>
        /// Readonly and created per instance, so the default getter never returns null and the
        /// reference cannot be swapped; only the list's contents change.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GuildDomainWar.DomainWarBeginPopWindowNode> _list = new global::System.Collections.Generic.List<GuildDomainWar.DomainWarBeginPopWindowNode>();
        /// <summary>
        /// Not marked IsRequired because it is repeated: an empty list writes nothing, and each
        /// element writes its own tag-1 entry, so three rows produce three 0x0A-prefixed entries.
        /// </summary>
        [ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildDomainWar.DomainWarBeginPopWindowNode> list
        {
            // No setter exists, so protobuf-net deserializes by adding items to the list this
            // getter returns. If a getter delegate returns another list, items go into that list
            // and not into _list.
            get {
                XLua.__XLua_Gen_Delegate2051 luaFunc = __Hotfix0_get_list;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _list;
            }
        }
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate2051 __Hotfix0_get_list;
        /// <summary>
        /// Routes through static slot hqe, otherwise falls back to the lazily created per-instance
        /// extension.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hqe;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		private static XLua.__XLua_Gen_Delegate1815 hqe;
    }
}

namespace GuildDomainWar
{
    /// <summary>
    /// Carries one required int under tag 1; since the field is required, a 0 value still appears
    /// on the wire as bytes 0x08 0x00.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_DomainWarBeginIcon")]
    public class S_C_DomainWarBeginIcon : IExtensible
    {
        /// <summary>
        /// Constructor hook; with no delegate _nFlag stays 0 until set or deserialized.
        /// </summary>
        public S_C_DomainWarBeginIcon()
        {
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        private int _nFlag;
        [ProtoMember(1, IsRequired = true, Name = @"nFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nFlag
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nFlag;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nFlag;
            }
            set {
                // A delegated set returns early, leaving _nFlag untouched.
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nFlag;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nFlag = value;
            }
        }
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nFlag;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nFlag;
        /// <summary>
        /// Same extension routing, using static slot hqf.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hqf;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		private static XLua.__XLua_Gen_Delegate1815 hqf;
    }
}

namespace GuildDomainWar
{
    /// <summary>
    /// Three required ints, own kill count, own guild points and enemy guild points, under tags 1
    /// to 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_DomainWarSceneData")]
    public class S_C_DomainWarSceneData : IExtensible
    {
        public S_C_DomainWarSceneData()
        {
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        /// <summary>
        /// Tag 1 varint, key 0x08. A count of 128 needs two payload bytes, 0x80 0x01, because
        /// varints carry seven bits per byte.
        /// </summary>
        private int _nMyKillNum;
        [ProtoMember(1, IsRequired = true, Name = @"nMyKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMyKillNum
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nMyKillNum;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nMyKillNum;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nMyKillNum;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nMyKillNum = value;
            }
        }
  
        /// <summary>
        /// Tag 2 varint, key 0x10; each getter and setter pair has its own static delegate slot, so
        /// each point value can be hooked separately.
        /// </summary>
        private int _nMyGuildPoint;
        [ProtoMember(2, IsRequired = true, Name = @"nMyGuildPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMyGuildPoint
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nMyGuildPoint;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nMyGuildPoint;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nMyGuildPoint;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nMyGuildPoint = value;
            }
        }
  
        /// <summary>
        /// Tag 3 varint, key 0x18; a negative value here would cost ten bytes under TwosComplement.
        /// </summary>
        private int _nEnemyGuildPoint;
        [ProtoMember(3, IsRequired = true, Name = @"nEnemyGuildPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nEnemyGuildPoint
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nEnemyGuildPoint;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nEnemyGuildPoint;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nEnemyGuildPoint;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nEnemyGuildPoint = value;
            }
        }
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMyKillNum;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMyKillNum;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMyGuildPoint;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMyGuildPoint;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nEnemyGuildPoint;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nEnemyGuildPoint;
        /// <summary>
        /// Same extension routing, using static slot hqg.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hqg;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		private static XLua.__XLua_Gen_Delegate1815 hqg;
    }
}

namespace GuildDomainWar
{
    /// <summary>
    /// One ranking row with six required members: rank, name, an int nLeve, guild name, guild level
    /// and points, under tags 1 to 6 in that order.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DomainWarPointRankNode")]
    public class DomainWarPointRankNode : IExtensible
    {
        public DomainWarPointRankNode()
        {
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        /// <summary>
        /// Tag 1 varint. The row carries its own rank value, so ordering does not depend on the
        /// element's position in the list.
        /// </summary>
        private int _nRank;
        [ProtoMember(1, IsRequired = true, Name = @"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRank
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nRank;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nRank;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nRank;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nRank = value;
            }
        }
  
        /// <summary>
        /// Tag 2 length-delimited string, key 0x12 ((2 &lt;&lt; 3) | 2).
        /// </summary>
        private string _sName;
        [ProtoMember(2, IsRequired = true, Name = @"sName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sName
        {
            get {
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_sName;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _sName;
            }
            set {
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_sName;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _sName = value;
            }
        }
  
        /// <summary>
        /// nLeve is an int under tag 3, key 0x18; its spelling is also used in the contract Name
        /// and by the hotfix slots, so any rename has to cover all of them.
        /// </summary>
        private int _nLeve;
        [ProtoMember(3, IsRequired = true, Name = @"nLeve", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nLeve
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nLeve;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nLeve;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nLeve;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nLeve = value;
            }
        }
  
        /// <summary>
        /// Tag 4 string, key 0x22 ((4 &lt;&lt; 3) | 2).
        /// </summary>
        private string _sGuildName;
        [ProtoMember(4, IsRequired = true, Name = @"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            get {
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_sGuildName;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _sGuildName;
            }
            set {
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_sGuildName;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _sGuildName = value;
            }
        }
  
        private int _nGuildLevel;
        /// <summary>
        /// Tag 5 varint, key 0x28; DomainWarBeginPopWindowNode also has an nGuildLevel, but tags
        /// are scoped per message, so the two fields are independent.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"nGuildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nGuildLevel
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nGuildLevel;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nGuildLevel;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nGuildLevel;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nGuildLevel = value;
            }
        }
  
        private int _nPoint;
        /// <summary>
        /// Tag 6 varint, key 0x30 ((6 &lt;&lt; 3) | 0). A value of 1000 encodes as 0xE8 0x07, the
        /// low seven bits 0x68 with a continuation bit, then 1000 &gt;&gt; 7 = 7.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"nPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPoint
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nPoint;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nPoint;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nPoint;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nPoint = value;
            }
        }
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRank;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRank;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sName;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nLeve;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nLeve;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sGuildName;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nGuildLevel;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nGuildLevel;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPoint;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPoint;
        /// <summary>
        /// Same extension routing, using static slot hqh.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hqh;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		private static XLua.__XLua_Gen_Delegate1815 hqh;
    }
}

namespace GuildDomainWar
{
    /// <summary>
    /// Ranking message holding a repeated list of DomainWarPointRankNode rows under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_DomainWarPointRank")]
    public class S_C_DomainWarPointRank : IExtensible
    {
        /// <summary>
        /// The readonly list already exists when this body runs.
        /// </summary>
        public S_C_DomainWarPointRank()
        {
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        /// <summary>
        /// Per-instance readonly list; reusing one instance for a second deserialization appends to
        /// the rows already present, because protobuf-net adds to a getter-only list instead of
        /// replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GuildDomainWar.DomainWarPointRankNode> _rankList = new global::System.Collections.Generic.List<GuildDomainWar.DomainWarPointRankNode>();
        [ProtoMember(1, Name = @"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildDomainWar.DomainWarPointRankNode> rankList
        {
            // Getter-only; protobuf-net reaches the list through this accessor, so an installed
            // getter delegate decides which list is read or filled.
            get {
                XLua.__XLua_Gen_Delegate2052 luaFunc = __Hotfix0_get_rankList;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _rankList;
            }
        }
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate2052 __Hotfix0_get_rankList;
        /// <summary>
        /// Same extension routing, using static slot hqi.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hqi;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		private static XLua.__XLua_Gen_Delegate1815 hqi;
    }
}

namespace GuildDomainWar
{
    /// <summary>
    /// Six required members: enemy guild name and domain id as strings, then success flag, points,
    /// own guild rank and rank as ints, under tags 1 to 6.
    /// </summary>
    [Serializable, ProtoContract(Name = @"S_C_SettlementPanel")]
    public class S_C_SettlementPanel : IExtensible
    {
        public S_C_SettlementPanel()
        {
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        private string _sEnemyGuildName;
        [ProtoMember(1, IsRequired = true, Name = @"sEnemyGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sEnemyGuildName
        {
            get {
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_sEnemyGuildName;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _sEnemyGuildName;
            }
            set {
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_sEnemyGuildName;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _sEnemyGuildName = value;
            }
        }
  
        /// <summary>
        /// sDomainId sits under tag 2 here but under tag 1 in C_S_Bid, C_S_EnterGuildDomain and
        /// DomainBelongNode; tags are scoped per message, so the values are not interchangeable at
        /// the byte level.
        /// </summary>
        private string _sDomainId;
        [ProtoMember(2, IsRequired = true, Name = @"sDomainId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDomainId
        {
            get {
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_sDomainId;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _sDomainId;
            }
            set {
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_sDomainId;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _sDomainId = value;
            }
        }
  
        /// <summary>
        /// The flag is an int varint under tag 3 and is written even when 0, so a receiver can tell
        /// a sent 0 from an absent field.
        /// </summary>
        private int _nSuccFlag;
        [ProtoMember(3, IsRequired = true, Name = @"nSuccFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nSuccFlag
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nSuccFlag;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nSuccFlag;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nSuccFlag;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nSuccFlag = value;
            }
        }
  
        private int _nPoint;
        [ProtoMember(4, IsRequired = true, Name = @"nPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nPoint
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nPoint;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nPoint;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nPoint;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nPoint = value;
            }
        }
  
        /// <summary>
        /// Tag 5 varint, key 0x28; separate from nRank at tag 6, key 0x30.
        /// </summary>
        private int _nMyGuildRank;
        [ProtoMember(5, IsRequired = true, Name = @"nMyGuildRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nMyGuildRank
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nMyGuildRank;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nMyGuildRank;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nMyGuildRank;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nMyGuildRank = value;
            }
        }
  
        private int _nRank;
        [ProtoMember(6, IsRequired = true, Name = @"nRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nRank
        {
            get {
                XLua.__XLua_Gen_Delegate55 luaFunc = __Hotfix0_get_nRank;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _nRank;
            }
            set {
                XLua.__XLua_Gen_Delegate4 luaFunc = __Hotfix0_set_nRank;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _nRank = value;
            }
        }
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sEnemyGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sEnemyGuildName;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sDomainId;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sDomainId;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nSuccFlag;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nSuccFlag;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nPoint;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nPoint;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nMyGuildRank;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nMyGuildRank;
        private static XLua.__XLua_Gen_Delegate55 __Hotfix0_get_nRank;
        private static XLua.__XLua_Gen_Delegate4 __Hotfix0_set_nRank;
        /// <summary>
        /// Same extension routing, using static slot hqj.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hqj;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		private static XLua.__XLua_Gen_Delegate1815 hqj;
    }
}

namespace GuildDomainWar
{
    /// <summary>
    /// Carries one required string domain id under tag 1, the same shape as the first member of
    /// C_S_Bid.
    /// </summary>
    [Serializable, ProtoContract(Name = @"C_S_EnterGuildDomain")]
    public class C_S_EnterGuildDomain : IExtensible
    {
        public C_S_EnterGuildDomain()
        {
            // Constructor hook; with no delegate _sDomainId stays null.
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        private string _sDomainId;
        [ProtoMember(1, IsRequired = true, Name = @"sDomainId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDomainId
        {
            get {
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_sDomainId;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _sDomainId;
            }
            // Setter delegate, when installed, takes the place of the backing-field write.
            set {
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_sDomainId;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _sDomainId = value;
            }
        }
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sDomainId;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sDomainId;
        /// <summary>
        /// Same extension routing, using static slot hqk.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hqk;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		private static XLua.__XLua_Gen_Delegate1815 hqk;
    }
}

namespace GuildDomainWar
{
    /// <summary>
    /// Pairs a domain id with a guild name, both required strings under tags 1 and 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DomainBelongNode")]
    public class DomainBelongNode : IExtensible
    {
        public DomainBelongNode()
        {
            XLua.__XLua_Gen_Delegate0 luaFunc = _c__Hotfix0_ctor;
            if (luaFunc != null) {
                luaFunc(this);
            }
        }
        
        private string _sDomainId;
        [ProtoMember(1, IsRequired = true, Name = @"sDomainId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sDomainId
        {
            get {
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_sDomainId;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _sDomainId;
            }
            set {
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_sDomainId;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _sDomainId = value;
            }
        }
  
        /// <summary>
        /// Tag 2 string, key 0x12; read and write go through separate static slots, so either can
        /// be hooked alone.
        /// </summary>
        private string _sGuildName;
        [ProtoMember(2, IsRequired = true, Name = @"sGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sGuildName
        {
            get {
                XLua.__XLua_Gen_Delegate25 luaFunc = __Hotfix0_get_sGuildName;
                if (luaFunc != null) {
                    return luaFunc(this);
                }
                return _sGuildName;
            }
            set {
                XLua.__XLua_Gen_Delegate5 luaFunc = __Hotfix0_set_sGuildName;
                if (luaFunc != null) {
                    luaFunc(this, value);
                    return;
                }
                _sGuildName = value;
            }
        }
        private IExtension extensionObject;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sDomainId;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sDomainId;
        private static XLua.__XLua_Gen_Delegate25 __Hotfix0_get_sGuildName;
        private static XLua.__XLua_Gen_Delegate5 __Hotfix0_set_sGuildName;
        /// <summary>
        /// Same extension routing, using static slot hql; with createIfMissing false and nothing
        /// stored yet, null comes back.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			XLua.__XLua_Gen_Delegate1815 luaFunc = hql;
			if (luaFunc != null) {
				return luaFunc(this, createIfMissing);
			} else {
				return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		private static XLua.__XLua_Gen_Delegate1815 hql;
    }
}
