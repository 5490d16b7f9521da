/*
 * Defines a protobuf-net message carrying a single required flag, bOneKeyRefresh, plus an
 * extension slot for fields the class does not declare.
 */
using System;
using ProtoBuf;
namespace ActZbgSpace
{
	[Serializable, ProtoContract(Name = @"Msg_C2S_ActZbg_Refresh")]
	public class Msg_C2S_ActZbg_Refresh : IExtensible
	{
		public Msg_C2S_ActZbg_Refresh() {}
		
		private bool _bOneKeyRefresh;
		/// <summary>
		/// DataFormat.Default puts the bool on the wire as a varint 0 or 1, and because it is
		/// required, false is still sent.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"bOneKeyRefresh", DataFormat = DataFormat.Default)]
		public bool bOneKeyRefresh
		{
			get { return _bOneKeyRefresh; }
			set { _bOneKeyRefresh = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
