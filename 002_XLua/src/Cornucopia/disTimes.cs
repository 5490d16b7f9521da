/*
 * Protobuf message with two optional ints, nId at tag 1 and nAward at tag 2, each backed by a
 * nullable field whose null state means absent. The getters return 0 when absent, the Specified
 * properties expose and toggle presence, and the ShouldSerialize and Reset methods tie each
 * field's encoding to that presence. Fields the class does not map are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using ProtoBuf.Meta;

namespace Cornucopia
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "disTimes")]
  public class disTimes : global::ProtoBuf.IExtensible
  {
    public disTimes()
    {
    }

    /// <summary>
    /// TwosComplement writes the value as a plain varint, so a negative nId takes ten bytes on the
    /// wire.
    /// </summary>
    private int? _nId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "nId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nId
    {
      get { return this._nId ?? default(int); }
      set { this._nId = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nIdSpecified
    {
      get { return this._nId != null; }
      set
      {
        if (value == (this._nId == null))
        {
          this._nId = value ? this.nId : (int?) null;
        }
      }
    }

    private bool ShouldSerializenId()
    {
      return nIdSpecified;
    }

    private void ResetnId()
    {
      nIdSpecified = false;
    }

    private int? _nAward;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nAward",
      DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nAward
    {
      get { return this._nAward ?? default(int); }
      set { this._nAward = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nAwardSpecified
    {
      get { return this._nAward != null; }
      set
      {
        // Example: with _nAward at 7, setting false gives false == false, so it becomes null and
        // nAward then reads 0.
        if (value == (this._nAward == null))
        {
          this._nAward = value ? this.nAward : (int?) null;
        }
      }
    }

    private bool ShouldSerializenAward()
    {
      return nAwardSpecified;
    }

    private void ResetnAward()
    {
      nAwardSpecified = false;
    }

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
