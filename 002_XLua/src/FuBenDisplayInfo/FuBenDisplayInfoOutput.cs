/*
 * Defines protobuf-net message contracts for score and award display data. TopScoreInfo carries
 * three optional integers. TopScoreAwardInfo holds DisAwardPanel entries, each with a label and a
 * list of DisAward item/count pairs, and KingPanel holds a list of KingInfo. Optional scalars keep
 * a nullable backing field so the serializer can tell an unset field from one set to zero, through
 * the Specified and ShouldSerialize members. Repeated fields are read-only list properties that
 * deserialization fills in place, and each class keeps an extension object for fields the contract
 * does not declare.
 */
namespace FuBenDisplayInfo
{
    [global::ProtoBuf.ProtoContract(Name=@"TopScoreInfo")]
    [global::System.Serializable]
    public class TopScoreInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// A null backing value means the field is absent on the wire, while the public getter
      /// reports it as 0.
      /// </summary>
      private int? _nKill;
      private int? _nAssisant;
      private int? _nSum;
      /// <summary>
      /// Created on demand by Extensible.GetExtensionObject when createIfMissing is true; it keeps
      /// undeclared fields read from input so that writing the object again carries them along.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// TwosComplement is plain varint encoding, so a negative value takes ten bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nKill
      {
          get { return _nKill ?? default(int); }
          set { _nKill = value; }
      }
      /// <summary>
      /// XmlIgnore and Browsable(false) keep this presence flag out of XML serialization and
      /// property grids.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nKillSpecified
      {
          get { return _nKill != null; }
          // The setter acts only when the request changes presence: true on an unset field stores
          // 0, the getter's default, so the field will be written; false on a set field clears it.
          // With nKill = 7, setting true leaves 7.
          set { if (value == (_nKill == null)) _nKill = value ? this.nKill : (int?)null; }
      }
      /// <summary>
      /// protobuf-net finds ShouldSerializeX and ResetX by their names, so they must follow the
      /// property name exactly.
      /// </summary>
      private bool ShouldSerializenKill() { return nKillSpecified; }
      private void ResetnKill() { nKillSpecified = false; }

      /// <summary>
      /// The tag numbers 1, 2 and 3 identify fields on the wire and must stay stable for old data
      /// to read correctly.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nAssisant", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nAssisant
      {
          get { return _nAssisant ?? default(int); }
          set { _nAssisant = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nAssisantSpecified
      {
          get { return _nAssisant != null; }
          set { if (value == (_nAssisant == null)) _nAssisant = value ? this.nAssisant : (int?)null; }
      }
      private bool ShouldSerializenAssisant() { return nAssisantSpecified; }
      private void ResetnAssisant() { nAssisantSpecified = false; }

      /// <summary>
      /// nSum is stored on its own; nothing here keeps it equal to nKill plus nAssisant.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nSum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nSum
      {
          get { return _nSum ?? default(int); }
          set { _nSum = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nSumSpecified
      {
          get { return _nSum != null; }
          set { if (value == (_nSum == null)) _nSum = value ? this.nSum : (int?)null; }
      }
      private bool ShouldSerializenSum() { return nSumSpecified; }
      private void ResetnSum() { nSumSpecified = false; }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"TopScoreAwardInfo")]
    [global::System.Serializable]
    public class TopScoreAwardInfo : global::ProtoBuf.IExtensible
    {
      public TopScoreAwardInfo() {}
      
      /// <summary>
      /// The list has no setter, so the deserializer appends to this instance. Reading into an
      /// object that already holds panels adds to them rather than replacing them, and an empty
      /// list writes nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<DisAwardPanel> _lisPanel = new global::System.Collections.Generic.List<DisAwardPanel>();
      [global::ProtoBuf.ProtoMember(1, Name=@"lisPanel", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<DisAwardPanel> lisPanel
      {
        get { return _lisPanel; }
      }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"DisAwardPanel")]
    [global::System.Serializable]
    public class DisAwardPanel : global::ProtoBuf.IExtensible
    {
      public DisAwardPanel() {}
      
      private string _strDisLable;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strDisLable", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string strDisLable
      {
          // An unset label reads as an empty string rather than null, so this getter cannot tell
          // unset from empty; strDisLableSpecified can.
          get { return _strDisLable ?? ""; }
          set { _strDisLable = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool strDisLableSpecified
      {
          get { return _strDisLable != null; }
          // Same presence toggle as the integer fields: true on an unset label stores the empty
          // string so the field gets written.
          set { if (value == (_strDisLable == null)) _strDisLable = value ? this.strDisLable : (string)null; }
      }
      private bool ShouldSerializestrDisLable() { return strDisLableSpecified; }
      private void ResetstrDisLable() { strDisLableSpecified = false; }

      /// <summary>
      /// Entries keep their wire order, so the display order of awards follows the order in which
      /// they were added or read.
      /// </summary>
      private readonly global::System.Collections.Generic.List<DisAward> _listAwardItem = new global::System.Collections.Generic.List<DisAward>();
      [global::ProtoBuf.ProtoMember(2, Name=@"listAwardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<DisAward> listAwardItem
      {
        get { return _listAwardItem; }
      }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"DisAward")]
    [global::System.Serializable]
    public class DisAward : global::ProtoBuf.IExtensible
    {
      private int? _nItemId;
      private int? _nCount;
      private global::ProtoBuf.IExtension extensionObject;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nItemId
      {
          // An item id of 0 can mean either an explicit zero or a missing field; nItemIdSpecified
          // separates the two.
          get { return _nItemId ?? default(int); }
          set { _nItemId = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nItemIdSpecified
      {
          get { return _nItemId != null; }
          set { if (value == (_nItemId == null)) _nItemId = value ? this.nItemId : (int?)null; }
      }
      private bool ShouldSerializenItemId() { return nItemIdSpecified; }
      private void ResetnItemId() { nItemIdSpecified = false; }

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int nCount
      {
          // A missing count also reads as 0, so checking nCountSpecified tells a sent zero apart
          // from an absent field.
          get { return _nCount ?? default(int); }
          set { _nCount = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nCountSpecified
      {
          get { return _nCount != null; }
          set { if (value == (_nCount == null)) _nCount = value ? this.nCount : (int?)null; }
      }
      private bool ShouldSerializenCount() { return nCountSpecified; }
      private void ResetnCount() { nCountSpecified = false; }

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"KingPanel")]
    [global::System.Serializable]
    public class KingPanel : global::ProtoBuf.IExtensible
    {
      public KingPanel() {}
      
      /// <summary>
      /// Filled in place like the other repeated fields, so repeated reads into one KingPanel
      /// accumulate entries.
      /// </summary>
      private readonly global::System.Collections.Generic.List<KingInfo> _listInfo = new global::System.Collections.Generic.List<KingInfo>();
      [global::ProtoBuf.ProtoMember(1, Name=@"listInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<KingInfo> listInfo
      {
        get { return _listInfo; }
      }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
