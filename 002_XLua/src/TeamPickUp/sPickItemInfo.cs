using System;
using ProtoBuf;

namespace TeamPickUp
{
  /// <summary>
  /// One item of a team's shared loot in sPickInfos: its key (sent back in cItemOperation.cKey),
  /// its item id and the seconds before it is picked automatically. No file of the program gives
  /// the tag numbers, so the fields carry no ProtoMember and stay at their defaults after a decode.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sPickItemInfo")]
  public class sPickItemInfo : IExtensible
  {
    public sPickItemInfo() {}

    private int _sItemKey;
    public int sItemKey
    {
      get { return _sItemKey; }
      set { _sItemKey = value; }
    }
    private int _sItemID;
    public int sItemID
    {
      get { return _sItemID; }
      set { _sItemID = value; }
    }
    private int _sPickTime;
    public int sPickTime
    {
      get { return _sPickTime; }
      set { _sPickTime = value; }
    }

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
