/*
 * Defines two protobuf-net message classes for card exchanges: one carries the required ints tp
 * and subTp, the other carries a JhTrainInfo, a repeated list of CardItemInfo and subTp again.
 * Neither class holds logic or shared state.
 */
namespace CardSystem
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c_s_card_jhTrain_lottery")]
  public class c_s_card_jhTrain_lottery : global::ProtoBuf.IExtensible
  {
    private int _tp;
    private int _subTp;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tp
    {
      get { return _tp; }
      set { _tp = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"subTp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int subTp
    {
      get { return _subTp; }
      set { _subTp = value; }
    }
    /// <summary>
    /// Keeps unknown fields in a lazily created extension store so that they can be written back
    /// out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"s_c_card_jhTrain_lottery")]
  public class s_c_card_jhTrain_lottery : global::ProtoBuf.IExtensible
  {
    private JhTrainInfo _newInfo;
    /// <summary>
    /// Readonly and never null; protobuf-net fills it in place, so a message with no entries
    /// decodes to an empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CardItemInfo> _cardItemList = new global::System.Collections.Generic.List<CardItemInfo>();
    private int _subTp;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Encoded as a length-delimited embedded message; it starts out null until assigned or
    /// decoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"newInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public JhTrainInfo newInfo
    {
      get { return _newInfo; }
      set { _newInfo = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"cardItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CardItemInfo> cardItemList
    {
      get { return _cardItemList; }
    }

    /// <summary>
    /// subTp sits under tag 3 here but under tag 2 in c_s_card_jhTrain_lottery, so code that moves
    /// it between the two must go by property, not by tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"subTp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int subTp
    {
      get { return _subTp; }
      set { _subTp = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
