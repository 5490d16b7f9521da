/*
 * Holds two independent message contracts that do not reference each other, each carrying one
 * required zigzag-encoded int. FirstRechargePrompt carries nCountDown and S_C_NoticeBuyItemFrame
 * carries nItemId. Each type keeps unrecognised fields in its own extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
using XLua;
namespace Misc
{
	[Serializable]
	[ProtoContract(Name = @"FirstRechargePrompt")]
    public partial class FirstRechargePrompt : IExtensible
	{
		public FirstRechargePrompt() {}
		
		/// <summary>
		/// Required, so protobuf-net writes it even when it is 0 and rejects incoming data that
		/// lacks it.
		/// </summary>
		private int _nCountDown;
		[ProtoMember(1, IsRequired = true, Name = @"nCountDown", DataFormat = DataFormat.ZigZag)]
		public int nCountDown
		{
			get => _nCountDown;
			set => _nCountDown = value;
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
	[Serializable]
	[ProtoContract(Name = @"S_C_NoticeBuyItemFrame")]
	public partial class S_C_NoticeBuyItemFrame : IExtensible
	{
		public S_C_NoticeBuyItemFrame() {}
		
		/// <summary>
		/// Same required zigzag rule as nCountDown, so an item id of 0 is still sent explicitly.
		/// </summary>
		private int _nItemId;
		[ProtoMember(1, IsRequired = true, Name = @"nItemId", DataFormat = DataFormat.ZigZag)]
		public int nItemId
		{
			get => _nItemId;
			set => _nItemId = value;
		}
		private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
