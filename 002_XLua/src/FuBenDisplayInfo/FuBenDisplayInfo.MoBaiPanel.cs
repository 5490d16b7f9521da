/*
 * Holds one protobuf message for a panel: nine optional scalar fields, a nested NoticeInfo message
 * and a repeated AwardDes list, each bound to a fixed tag from 1 to 11. Each optional scalar keeps
 * a nullable backing field in which null means unset. Its public property reads a default (0 or an
 * empty string) when the field is unset, and its paired Specified property reports and toggles
 * that state. protobuf-net calls the private ShouldSerialize methods to skip unset fields when
 * writing, and the Reset methods to clear them, so a field sent as 0 stays distinguishable from
 * one never sent.
 */
namespace FuBenDisplayInfo
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using XLua;
    
    /// <summary>
    /// ProtoContract lets protobuf-net map the class by its ProtoMember tags, and Hotfix marks the
    /// type for XLua's hotfix injection. IExtensible gives the class a place to keep fields that
    /// this contract does not declare.
    /// </summary>
    [Serializable, ProtoContract(Name="MoBaiPanel"), Hotfix]
    public class MoBaiPanel : IExtensible
    {
        /// <summary>
        /// Null in any of these nullable or string backing fields means the field was never set or
        /// received, and that is what the Specified properties test.
        /// </summary>
        private string _strName;
        private string _strGuildName;
        private int? _nJob;
        private int? _nTitleID;
        private FuBenDisplayInfo.NoticeInfo _strNotice;
        /// <summary>
        /// Readonly and created in the constructor, so listAwardDes is never null and
        /// deserialization adds items into this same list rather than replacing it.
        /// </summary>
        private readonly List<AwardDes> _listAwardDes;
        private int? _nNeedMoney;
        private string _nKingRoleID;
        private int? _nTeamID;
        private int? _nFreeRemainTms;
        private int? _nDiamRemainTms;
        /// <summary>
        /// Created lazily by GetExtensionObject; it stays null until protobuf-net has unknown
        /// fields to keep or a caller asks with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        
        public MoBaiPanel()
        {
            this._listAwardDes = new List<AwardDes>();
        }
        
        /// <summary>
        /// Explicit interface member that protobuf-net uses to store and reread fields whose tags
        /// are absent from this contract, so those fields survive reading and rewriting the
        /// message.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// These Reset methods let protobuf-net return a field to unset by setting its Specified
        /// flag to false, which nulls the backing field.
        /// </summary>
        private void ResetnDiamRemainTms()
        {
            this.nDiamRemainTmsSpecified = false;
        }
        
        private void ResetnFreeRemainTms()
        {
            this.nFreeRemainTmsSpecified = false;
        }
        
        private void ResetnJob()
        {
            this.nJobSpecified = false;
        }
        
        private void ResetnKingRoleID()
        {
            this.nKingRoleIDSpecified = false;
        }
        
        private void ResetnNeedMoney()
        {
            this.nNeedMoneySpecified = false;
        }
        
        private void ResetnTeamID()
        {
            this.nTeamIDSpecified = false;
        }
        
        private void ResetnTitleID()
        {
            this.nTitleIDSpecified = false;
        }
        
        private void ResetstrGuildName()
        {
            this.strGuildNameSpecified = false;
        }
        
        private void ResetstrName()
        {
            this.strNameSpecified = false;
        }
        
        /// <summary>
        /// protobuf-net writes a field only when its ShouldSerialize method returns true, so an
        /// unset field is left out of the output entirely.
        /// </summary>
        private bool ShouldSerializenDiamRemainTms()
        {
            return this.nDiamRemainTmsSpecified;
        }
        
        private bool ShouldSerializenFreeRemainTms()
        {
            return this.nFreeRemainTmsSpecified;
        }
        
        private bool ShouldSerializenJob()
        {
            return this.nJobSpecified;
        }
        
        private bool ShouldSerializenKingRoleID()
        {
            return this.nKingRoleIDSpecified;
        }
        
        private bool ShouldSerializenNeedMoney()
        {
            return this.nNeedMoneySpecified;
        }
        
        private bool ShouldSerializenTeamID()
        {
            return this.nTeamIDSpecified;
        }
        
        private bool ShouldSerializenTitleID()
        {
            return this.nTitleIDSpecified;
        }
        
        private bool ShouldSerializestrGuildName()
        {
            return this.strGuildNameSpecified;
        }
        
        private bool ShouldSerializestrName()
        {
            return this.strNameSpecified;
        }
        
        /// <summary>
        /// Tags follow the ProtoMember numbers, not declaration order. TwosComplement writes the
        /// int as a plain varint, so a negative value costs ten bytes. Reading an unset value
        /// returns 0 without marking it set, while any assignment, even 0, marks it set.
        /// </summary>
        [ProtoMember(11, IsRequired=false, Name="nDiamRemainTms", DataFormat=DataFormat.TwosComplement)]
        public int nDiamRemainTms
        {
            get
            {
                return this._nDiamRemainTms.GetValueOrDefault();
            }
            set
            {
                this._nDiamRemainTms = value;
            }
        }
        
        [XmlIgnore, Browsable(false)]
        public bool nDiamRemainTmsSpecified
        {
            get
            {
                return this._nDiamRemainTms != null;
            }
            set
            {
                // Acts only when the requested state differs from the current one. True on an
                // unset field fills it, and false on a set field clears it; any other call leaves
                // the value untouched.
                if (value == (this._nDiamRemainTms == null))
                {
                    // Turning the flag on stores the getter's default. On a fresh object,
                    // nDiamRemainTmsSpecified = true leaves nDiamRemainTms at 0, but it is now
                    // serialized as 0. Turning the flag off discards the stored value.
                    this._nDiamRemainTms = value ? this.nDiamRemainTms : (int?) null;
                }
            }
        }
        
        [ProtoMember(10, IsRequired=false, Name="nFreeRemainTms", DataFormat=DataFormat.TwosComplement)]
        public int nFreeRemainTms
        {
            get
            {
                return this._nFreeRemainTms.GetValueOrDefault();
            }
            set
            {
                this._nFreeRemainTms = value;
            }
        }
        
        [XmlIgnore, Browsable(false)]
        public bool nFreeRemainTmsSpecified
        {
            get
            {
                return this._nFreeRemainTms != null;
            }
            set
            {
                if (value == (this._nFreeRemainTms == null))
                {
                    this._nFreeRemainTms = value ? this.nFreeRemainTms : (int?) null;
                }
            }
        }
        
        [XmlIgnore, Browsable(false)]
        public bool nJobSpecified
        {
            get
            {
                return this._nJob != null;
            }
            set
            {
                if (value == (this._nJob == null))
                {
                    this._nJob = value ? this.nJob : (int?) null;
                }
            }
        }
        
        [XmlIgnore, Browsable(false)]
        public bool nKingRoleIDSpecified
        {
            get
            {
                return this._nKingRoleID != null;
            }
            set
            {
                // String fields follow the same rule, so setting the flag to true on an unset
                // string stores an empty string that will then be written out.
                if (value == (this._nKingRoleID == null))
                {
                    this._nKingRoleID = value ? this.nKingRoleID : null;
                }
            }
        }
        
        [XmlIgnore, Browsable(false)]
        public bool nNeedMoneySpecified
        {
            get
            {
                return this._nNeedMoney != null;
            }
            set
            {
                if (value == (this._nNeedMoney == null))
                {
                    this._nNeedMoney = value ? this.nNeedMoney : (int?) null;
                }
            }
        }
        
        [ProtoMember(9, IsRequired=false, Name="nTeamID", DataFormat=DataFormat.TwosComplement)]
        public int nTeamID
        {
            get
            {
                return this._nTeamID.GetValueOrDefault();
            }
            set
            {
                this._nTeamID = value;
            }
        }
        
        [XmlIgnore, Browsable(false)]
        public bool nTeamIDSpecified
        {
            get
            {
                return this._nTeamID != null;
            }
            set
            {
                if (value == (this._nTeamID == null))
                {
                    this._nTeamID = value ? this.nTeamID : (int?) null;
                }
            }
        }
        
        [ProtoMember(4, IsRequired=false, Name="nTitleID", DataFormat=DataFormat.TwosComplement)]
        public int nTitleID
        {
            get
            {
                return this._nTitleID.GetValueOrDefault();
            }
            set
            {
                this._nTitleID = value;
            }
        }
        
        [XmlIgnore, Browsable(false)]
        public bool nTitleIDSpecified
        {
            get
            {
                return this._nTitleID != null;
            }
            set
            {
                if (value == (this._nTitleID == null))
                {
                    this._nTitleID = value ? this.nTitleID : (int?) null;
                }
            }
        }
        
        [XmlIgnore, Browsable(false)]
        public bool strGuildNameSpecified
        {
            get
            {
                return this._strGuildName != null;
            }
            set
            {
                if (value == (this._strGuildName == null))
                {
                    this._strGuildName = value ? this.strGuildName : null;
                }
            }
        }
        
        [XmlIgnore, Browsable(false)]
        public bool strNameSpecified
        {
            get
            {
                return this._strName != null;
            }
            set
            {
                if (value == (this._strName == null))
                {
                    this._strName = value ? this.strName : null;
                }
            }
        }
        
        /// <summary>
        /// Never returns null: an unset name reads as an empty string. Assigning null unsets it,
        /// while assigning an empty string keeps it set and serialized.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="strName", DataFormat=DataFormat.Default)]
        public string strName
        {
            get
            {
                return (this._strName ?? "");
            }
            set
            {
                this._strName = value;
            }
        }
        
        [ProtoMember(2, IsRequired=false, Name="strGuildName", DataFormat=DataFormat.Default)]
        public string strGuildName
        {
            get
            {
                return (this._strGuildName ?? "");
            }
            set
            {
                this._strGuildName = value;
            }
        }
        
        [ProtoMember(3, IsRequired=false, Name="nJob", DataFormat=DataFormat.TwosComplement)]
        public int nJob
        {
            get
            {
                return this._nJob.GetValueOrDefault();
            }
            set
            {
                this._nJob = value;
            }
        }
        
        /// <summary>
        /// A nested message with no Specified flag or ShouldSerialize method. The getter may return
        /// null, and a null value is not written.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="strNotice", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public FuBenDisplayInfo.NoticeInfo strNotice
        {
            get
            {
                return this._strNotice;
            }
            set
            {
                this._strNotice = value;
            }
        }
        
        [ProtoMember(7, IsRequired=false, Name="nNeedMoney", DataFormat=DataFormat.TwosComplement)]
        public int nNeedMoney
        {
            get
            {
                return this._nNeedMoney.GetValueOrDefault();
            }
            set
            {
                this._nNeedMoney = value;
            }
        }
        
        /// <summary>
        /// Carried as a string under tag 8, so its getter falls back to an empty string and its
        /// flag tests for a null string rather than a missing int.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="nKingRoleID", DataFormat=DataFormat.Default)]
        public string nKingRoleID
        {
            get
            {
                return (this._nKingRoleID ?? "");
            }
            set
            {
                this._nKingRoleID = value;
            }
        }
        
        /// <summary>
        /// A repeated field with no setter: protobuf-net fills the list created in the constructor,
        /// and an empty list writes nothing for tag 6. Callers change its contents in place rather
        /// than assigning a new list.
        /// </summary>
        [ProtoMember(6, Name="listAwardDes", DataFormat=DataFormat.Default)]
        public List<AwardDes> listAwardDes
        {
            get
            {
                return this._listAwardDes;
            }
        }
    }
}
