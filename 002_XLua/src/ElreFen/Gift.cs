/*
 * Defines two protobuf-net message contracts for gifts: a countdown number sent to the client and
 * a code string sent to the server. Both fields are required and use plain backing fields with no
 * Specified flag.
 */
using System;
using ProtoBuf;

namespace ElreFen
{
    [Serializable, ProtoContract(Name=@"S_C_GiftPanel")]
    public class S_C_GiftPanel : IExtensible
    {
      
      private int _nCountdown;
      /// <summary>
      /// Because the field is required, nCountdown is written even when it is 0.
      /// </summary>
      [ProtoMember(1, IsRequired = true, Name=@"nCountdown", DataFormat = DataFormat.TwosComplement)]
      public int nCountdown
      {
        get { return _nCountdown; }
        set { _nCountdown = value; }
      }
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [Serializable, ProtoContract(Name=@"C_S_GetGift")]
    public class C_S_GetGift : IExtensible
    {
      
      private string _sCode;
      [ProtoMember(1, IsRequired = true, Name=@"sCode", DataFormat = DataFormat.Default)]
      public string sCode
      {
        get { return _sCode; }
        set { _sCode = value; }
      }
      private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
