/*
 * Defines three protobuf-net messages, all callable from Lua through XLua, that nest into one
 * another. RankInfos holds a type string, an index, one optional InfoList and a repeated list of
 * otherReward, and each otherReward lists AwardItemNode items. Required scalars use plain backing
 * fields, while InfoList's optional fields can be null so that 0 or an empty string can be told
 * apart from an absent value. Repeated fields are read-only lists created with the object, so
 * entries are added to the existing list rather than the list being replaced.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XLua;
using CommonSpace;

namespace FuBenDisplayInfo
{
    [Serializable]
    [ProtoContract(Name = "RankInfos")]
    [Hotfix]
    [XLua.LuaCallCSharp]
    [ReflectionUse]
    public class RankInfos : IExtensible
    {
  
        /// <summary>
        /// mType has no null fallback, so it reads null until it is assigned, even though field 1
        /// is marked required.
        /// </summary>
        private string _mType;
        private InfoList _mRankInfo;
        /// <summary>
        /// This list is created once and never reassigned, and mRewardInfo exposes it without a
        /// setter. Callers and the serializer add entries to this same instance, and it is empty
        /// rather than null when no rewards arrive.
        /// </summary>
        private readonly List<otherReward> _mRewardInfo = new List<otherReward>();
        private int _iIndex;

        [ProtoMember(1, IsRequired = true, Name = "mType", DataFormat = DataFormat.Default)]
        public string mType
        {
            get
            {
                return this._mType;
            }
            set
            {
                this._mType = value;
            }
        }
    
        /// <summary>
        /// This is an optional nested message with no Specified switch. A null reference means
        /// absent, and null is what the getter returns when field 2 never arrived.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "mRankInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public InfoList mRankInfo
        {
            get
            {
                return this._mRankInfo;
            }
            set
            {
                this._mRankInfo = value;
            }
        }
    
        [ProtoMember(3, Name = "mRewardInfo", DataFormat = DataFormat.Default)]
        public List<otherReward> mRewardInfo
        {
            get
            {
                return this._mRewardInfo;
            }
        }

        /// <summary>
        /// Like mType, iIndex is required, so it is written even when it is 0, unlike the optional
        /// integers in InfoList.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "iIndex", DataFormat = DataFormat.TwosComplement)]
        public int iIndex
        {
            get
            {
                return this._iIndex;
            }
            set
            {
                this._iIndex = value;
            }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [BlackList]
        [DoNotGen]
        private IExtension extensionObject;
    }

    /// <summary>
    /// Each of the four optional fields follows the same pattern. A getter returns 0 or an empty
    /// string when the field is unset, a Specified property reports and toggles presence, and the
    /// ShouldSerialize and Reset methods defer to that property.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "InfoList")]
    [Hotfix]
    [XLua.LuaCallCSharp]
    public class InfoList : IExtensible
    {
        private string _stringDesp;
        private int? _buttonType;
        private string _buttonFont;
        private int? _UID;

        [ProtoMember(1, IsRequired = false, Name = "stringDesp", DataFormat = DataFormat.Default)]
        public string stringDesp
        {
            get
            {
                // The getter substitutes an empty string when the field is unset, so callers never
                // see null here. Use stringDespSpecified to tell an empty string that was sent on
                // purpose from nothing being sent.
                return this._stringDesp ?? "";
            }
            set
            {
                this._stringDesp = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        public bool stringDespSpecified
        {
            get
            {
                return this._stringDesp != null;
            }
            set
            {
                // Switching on from unset stores the getter's result, which is the empty string,
                // so stringDesp becomes "" and is marked present. Switching off drops the stored
                // text.
                if (value == (this._stringDesp == null))
                {
                    this._stringDesp = (value ? this.stringDesp : null);
                }
            }
        }
        private bool ShouldSerializestringDesp()
        {
            return this.stringDespSpecified;
        }
        private void ResetstringDesp()
        {
            this.stringDespSpecified = false;
        }


        [ProtoMember(2, IsRequired = false, Name = "buttonType", DataFormat = DataFormat.TwosComplement)]
        public int buttonType
        {
            get
            {
                int? buttonType = this._buttonType;
                if (buttonType != null)
                {
                    return buttonType.GetValueOrDefault();
                }
                return 0;
            }
            set
            {
                this._buttonType = new int?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool buttonTypeSpecified
        {
            get
            {
                return this._buttonType != null;
            }
            set
            {
                if (value == (this._buttonType == null))
                {
                    // From unset, true stores new int?(0). From set, false clears the field to
                    // null and loses the old number.
                    this._buttonType = (value ? new int?(this.buttonType) : null);
                }
            }
        }
        private bool ShouldSerializebuttonType()
        {
            return this.buttonTypeSpecified;
        }
        private void ResetbuttonType()
        {
            this.buttonTypeSpecified = false;
        }

        [ProtoMember(3, IsRequired = false, Name = "buttonFont", DataFormat = DataFormat.Default)]
        public string buttonFont
        {
            get
            {
                return this._buttonFont ?? "";
            }
            set
            {
                this._buttonFont = value;
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool buttonFontSpecified
        {
            get
            {
                return this._buttonFont != null;
            }
            set
            {
                if (value == (this._buttonFont == null))
                {
                    this._buttonFont = (value ? this.buttonFont : null);
                }
            }
        }
        private bool ShouldSerializebuttonFont()
        {
            return this.buttonFontSpecified;
        }
        private void ResetbuttonFont()
        {
            this.buttonFontSpecified = false;
        }

        [ProtoMember(4, IsRequired = false, Name = "UID", DataFormat = DataFormat.TwosComplement)]
        public int UID
        {
            get
            {
                // UID follows the same presence rules as buttonType: an unset UID reads as 0, and
                // setting UIDSpecified to true on an unset field pins it at 0.
                int? UID = this._UID;
                if (UID != null)
                {
                    return UID.GetValueOrDefault();
                }
                return 0;
            }
            set
            {
                this._UID = new int?(value);
            }
        }

        [XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool UIDSpecified
        {
            get
            {
                return this._UID != null;
            }
            set
            {
                if (value == (this._UID == null))
                {
                    this._UID = (value ? new int?(this.UID) : null);
                }
            }
        }
        private bool ShouldSerializeUID()
        {
            return this.UIDSpecified;
        }
        private void ResetUID()
        {
            this.UIDSpecified = false;
        }

        /// <summary>
        /// This delegates to protobuf-net's Extensible helper, which creates the store in
        /// extensionObject only when createIfMissing is true.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
       
        /// <summary>
        /// This holds fields the contract does not declare so that they survive a read and a later
        /// write. BlackList and DoNotGen keep it out of the generated Lua bindings.
        /// </summary>
        [BlackList]
        [DoNotGen]
        private IExtension extensionObject;

    }

    // 奖励配置
    [Serializable]
    [ProtoContract(Name = "otherReward")]
    [Hotfix]
    [XLua.LuaCallCSharp]
    public class otherReward : IExtensible
    {
        private int _mIndex;
        private string _strAwardDes;
        /// <summary>
        /// This is a read-only list like _mRewardInfo: entries are appended to this instance, and
        /// it stays empty, not null, when field 3 is missing.
        /// </summary>
        private readonly List<AwardItemNode> _itemList = new List<AwardItemNode>();

        [ProtoMember(1, IsRequired = true, Name = "mIndex", DataFormat = DataFormat.TwosComplement)]
        public int mIndex
        {
            get
            {
                return this._mIndex;
            }
            set
            {
                this._mIndex = value;
            }
        }
    
        /// <summary>
        /// This is a required string with no null fallback, so on an object built in code it reads
        /// null until it is assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "strAwardDes", DataFormat = DataFormat.Default)]
        public string strAwardDes
        {
            get
            {
                return this._strAwardDes;
            }
            set
            {
                this._strAwardDes = value;
            }
        }
    
        [ProtoMember(3, Name = "itemList", DataFormat = DataFormat.Default)]
        public List<AwardItemNode> itemList
        {
            get
            {
                return this._itemList;
            }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [BlackList]
        [DoNotGen]
        private IExtension extensionObject;
    }


}
