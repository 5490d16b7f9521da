/*
 * Defines protobuf-net message contracts for panel events and for a map point sent to the server.
 * BigEventList wraps a repeated field of BigEventPanel entries. CloseBigEvent and C2S_send_point
 * carry single optional values. Each optional field keeps a nullable backing value, so an unset
 * field can be told apart from one set to its default, and only set fields are written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BigEvent
{
    [Serializable, ProtoContract(Name=@"BigEventList")]
    public class BigEventList : IExtensible
    {
      /// <summary>
      /// Creating the list here keeps listEvent non-null from construction on, because the property
      /// has no setter and decoding adds entries to this same list.
      /// </summary>
      public BigEventList()
      {
        this._listEvent = new List<BigEventPanel>();
      }
      
      private readonly List<BigEventPanel> _listEvent;
      /// <summary>
      /// Field 1 is repeated: each panel is written as its own entry, and an empty list writes
      /// nothing, so the receiver ends up with an empty list.
      /// </summary>
      [ProtoMember(1, Name=@"listEvent", DataFormat = DataFormat.Default)]
      public List<BigEventPanel> listEvent
      {
        get { return _listEvent; }
      }
      /// <summary>
      /// protobuf-net keeps fields with unrecognised numbers here, so they can survive a decode
      /// followed by a re-encode.
      /// </summary>
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name=@"BigEventPanel")]
    public class BigEventPanel : IExtensible
    {

      /// <summary>
      /// Null means the field is unset. The getter then reports an empty string, but
      /// nPanelIdSpecified stays false and field 1 is not written.
      /// </summary>
      private string _nPanelId;
      [ProtoMember(1, IsRequired = false, Name="nPanelId", DataFormat = DataFormat.Default)]
      public string nPanelId
      {
        get { return _nPanelId ?? ""; }
        set { _nPanelId = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nPanelIdSpecified
      {
      get { return _nPanelId != null; }
      // Acts only when the request changes the set state. True on an unset field stores the
      // getter's fallback, here "". False clears the field to null.
      set { if (value == (_nPanelId == null)) _nPanelId = value ? this.nPanelId : (string)null; }
      }
      /// <summary>
      /// protobuf-net looks for a method named ShouldSerialize plus the property name before
      /// writing a member, so this name must track the property name.
      /// </summary>
      private bool ShouldSerializenPanelId() { return nPanelIdSpecified; }
      private void ResetnPanelId() { nPanelIdSpecified = false; }

      /// <summary>
      /// An unset value reads as 1, not 0. For example, a new panel returns 1 while
      /// nNeedDisPanelSpecified is false; assigning 1 explicitly makes it true, so field 2 is then
      /// written.
      /// </summary>
      private int? _nNeedDisPanel;
      [ProtoMember(2, IsRequired = false, Name="nNeedDisPanel", DataFormat = DataFormat.TwosComplement)]
      public int nNeedDisPanel
      {
        get { return _nNeedDisPanel ?? 1; }
        set { _nNeedDisPanel = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nNeedDisPanelSpecified
      {
      get { return _nNeedDisPanel != null; }
      set { if (value == (_nNeedDisPanel == null)) _nNeedDisPanel = value ? this.nNeedDisPanel : (int?)null; }
      }
      private bool ShouldSerializenNeedDisPanel() { return nNeedDisPanelSpecified; }
      private void ResetnNeedDisPanel() { nNeedDisPanelSpecified = false; }
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name=@"CloseBigEvent")]
    public class CloseBigEvent : IExtensible
    {
      
      /// <summary>
      /// Unset reads as 0, the same as an explicit 0, so only nCloseFlagSpecified tells the two
      /// apart.
      /// </summary>
      private int? _nCloseFlag;
      [ProtoMember(1, IsRequired = false, Name=@"nCloseFlag", DataFormat = DataFormat.TwosComplement)]
      public int nCloseFlag
      {
        get { return _nCloseFlag ?? default(int); }
        set { _nCloseFlag = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nCloseFlagSpecified
      {
      get { return _nCloseFlag != null; }
      set { if (value == (_nCloseFlag == null)) _nCloseFlag = value ? this.nCloseFlag : (int?)null; }
      }
      private bool ShouldSerializenCloseFlag() { return nCloseFlagSpecified; }
      private void ResetnCloseFlag() { nCloseFlagSpecified = false; }
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// The three fields are independent. For example, a point with only nX set writes field 2
    /// alone, and the receiver reads strMapId as "" and nY as 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C2S_send_point")]
    public class C2S_send_point : IExtensible
    {
      
      private string _strMapId;
      [ProtoMember(1, IsRequired = false, Name=@"strMapId", DataFormat = DataFormat.Default)]
      public string strMapId
      {
        get { return _strMapId ?? ""; }
        set { _strMapId = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool strMapIdSpecified
      {
      get { return _strMapId != null; }
      set { if (value == (_strMapId == null)) _strMapId = value ? this.strMapId : (string)null; }
      }
      private bool ShouldSerializestrMapId() { return strMapIdSpecified; }
      private void ResetstrMapId() { strMapIdSpecified = false; }

      private int? _nX;
      /// <summary>
      /// TwosComplement writes a plain varint, so negative coordinates cost ten bytes each on the
      /// wire.
      /// </summary>
      [ProtoMember(2, IsRequired = false, Name=@"nX", DataFormat = DataFormat.TwosComplement)]
      public int nX
      {
        get { return _nX ?? default(int); }
        set { _nX = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nXSpecified
      {
      get { return _nX != null; }
      set { if (value == (_nX == null)) _nX = value ? this.nX : (int?)null; }
      }
      private bool ShouldSerializenX() { return nXSpecified; }
      private void ResetnX() { nXSpecified = false; }

      private int? _nY;
      [ProtoMember(3, IsRequired = false, Name=@"nY", DataFormat = DataFormat.TwosComplement)]
      public int nY
      {
        get { return _nY ?? default(int); }
        set { _nY = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nYSpecified
      {
      get { return _nY != null; }
      set { if (value == (_nY == null)) _nY = value ? this.nY : (int?)null; }
      }
      private bool ShouldSerializenY() { return nYSpecified; }
      private void ResetnY() { nYSpecified = false; }
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
