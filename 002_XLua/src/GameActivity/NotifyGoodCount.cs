/*
 * Holds one protobuf message describing a single good: seven optional integers and an optional
 * string, tagged 1 to 8. Each value lives in a nullable backing field, where null means absent.
 * The public property reads it with a fallback of 0 or an empty string, and the matching Specified
 * property reports or toggles presence. The private ShouldSerialize and Reset methods let
 * protobuf-net skip absent members when writing. Tags not in the contract are kept through the
 * extension object.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.IO;
using global::System.Text;
using global::ProtoBuf;

namespace GameActivity {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyGoodCount")]
  public class NotifyGoodCount : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Null means the field was never assigned or read from the wire, and every backing field below
    /// follows this rule.
    /// </summary>
    private int? _nID;

    private int? _nItemID;

    private int? _nPrice;

    private int? _nOriPrice;

    private int? _nLeftCount;
    private int? _nBuyTimes;
    private int? _nSingleMaxBuy;
    private string _strFashion;
    private IExtension extensionObject;
    public NotifyGoodCount() {}

    /// <summary>
    /// TwosComplement writes a plain varint, so a negative value costs ten bytes on the wire;
    /// assigning any value, including 0, marks the field present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nID {
      // An absent field reads back as 0, so callers that must tell 0 from missing check
      // nIDSpecified instead.
      get { return _nID ?? default(int); }
      set { _nID = value; }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence helper out of XML output and property
    /// grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIDSpecified {
      get { return _nID != null; }
      set {
        // Acts only when the request changes presence. For example, true on a null field stores
        // the getter's current value, 0, so the field becomes present holding 0. False on a set
        // field clears it to null, and any other call leaves the value untouched.
        if (value == (_nID == null)) {
          _nID = value ? nID : (int?) null;
        }
      }
    }
    /// <summary>
    /// protobuf-net finds this method by naming convention and writes tag 1 only when it returns
    /// true.
    /// </summary>
    private bool ShouldSerializenID() {
      return nIDSpecified;
    }
    /// <summary>
    /// Clears presence by going through the Specified setter, which returns the field to null.
    /// </summary>
    private void ResetnID() {
      nIDSpecified = false;
    }

    /// <summary>
    /// Tags 2 to 7 repeat the nID pattern exactly; only the tag number and member names differ.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nItemID {
      get { return _nItemID ?? default(int); }
      set { _nItemID = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nItemIDSpecified {
      get { return _nItemID != null; }
      set {
        if (value == (_nItemID == null)) {
          _nItemID = value ? nItemID : (int?) null;
        }
      }
    }
    private bool ShouldSerializenItemID() {
      return nItemIDSpecified;
    }
    private void ResetnItemID() {
      nItemIDSpecified = false;
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nPrice {
      get { return _nPrice ?? default(int); }
      set { _nPrice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nPriceSpecified {
      get { return _nPrice != null; }
      set {
        if (value == (_nPrice == null)) {
          _nPrice = value ? nPrice : (int?) null;
        }
      }
    }
    private bool ShouldSerializenPrice() {
      return nPriceSpecified;
    }
    private void ResetnPrice() {
      nPriceSpecified = false;
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nOriPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nOriPrice {
      get { return _nOriPrice ?? default(int); }
      set { _nOriPrice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nOriPriceSpecified {
      get { return _nOriPrice != null; }
      set {
        if (value == (_nOriPrice == null)) {
          _nOriPrice = value ? nOriPrice : (int?) null;
        }
      }
    }
    private bool ShouldSerializenOriPrice() {
      return nOriPriceSpecified;
    }
    private void ResetnOriPrice() {
      nOriPriceSpecified = false;
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nLeftCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nLeftCount {
      get { return _nLeftCount ?? default(int); }
      set { _nLeftCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nLeftCountSpecified {
      get { return _nLeftCount != null; }
      set {
        if (value == (_nLeftCount == null)) {
          _nLeftCount = value ? nLeftCount : (int?) null;
        }
      }
    }
    private bool ShouldSerializenLeftCount() {
      return nLeftCountSpecified;
    }
    private void ResetnLeftCount() {
      nLeftCountSpecified = false;
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nBuyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nBuyTimes {
      get { return _nBuyTimes ?? default(int); }
      set { _nBuyTimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nBuyTimesSpecified {
      get { return _nBuyTimes != null; }
      set {
        if (value == (_nBuyTimes == null)) {
          _nBuyTimes = value ? nBuyTimes : (int?) null;
        }
      }
    }
    private bool ShouldSerializenBuyTimes() {
      return nBuyTimesSpecified;
    }
    private void ResetnBuyTimes() {
      nBuyTimesSpecified = false;
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nSingleMaxBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nSingleMaxBuy {
      get { return _nSingleMaxBuy ?? default(int); }
      set { _nSingleMaxBuy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nSingleMaxBuySpecified {
      get { return _nSingleMaxBuy != null; }
      set {
        if (value == (_nSingleMaxBuy == null)) {
          _nSingleMaxBuy = value ? nSingleMaxBuy : (int?) null;
        }
      }
    }
    private bool ShouldSerializenSingleMaxBuy() {
      return nSingleMaxBuySpecified;
    }
    private void ResetnSingleMaxBuy() {
      nSingleMaxBuySpecified = false;
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strFashion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strFashion {
      // An absent field reads back as an empty string. Assigning null through the setter makes the
      // field absent again, which the integer properties cannot do.
      get { return _strFashion ?? ""; }
      set { _strFashion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strFashionSpecified {
      get { return _strFashion != null; }
      set {
        if (value == (_strFashion == null)) {
          // Setting true on a null field stores an empty string, so tag 8 is then written with
          // zero length.
          _strFashion = value ? strFashion : (string) null;
        }
      }
    }
    private bool ShouldSerializestrFashion() {
      return strFashionSpecified;
    }
    private void ResetstrFashion() {
      strFashionSpecified = false;
    }
    /// <summary>
    /// protobuf-net keeps unrecognised tags in extensionObject, creating it on demand when
    /// createIfMissing is true, so they survive a read and write round trip.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
