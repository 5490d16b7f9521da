/*
 * Protobuf message with a single optional int nId at tag 1, whose presence is tracked apart from
 * its value, so an unset field reads as 0 but is left out of the encoded output.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using ProtoBuf.Meta;

namespace Cornucopia
{
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "Result")]
  public class Result : global::ProtoBuf.IExtensible
  {
    public Result()
    {
    }

    /// <summary>
    /// Null means not present; the getter turns that into 0, so check nIdSpecified to tell an unset
    /// field from an explicit 0.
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
        // Acts only when the request changes presence: true on an unset field stores the current
        // value 0, and false clears it to null.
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

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
