/*
 * Carries one required int under protobuf tag 1, written even when it is 0, as a protobuf-net
 * message that XLua may hotfix from Lua.
 */
using ProtoBuf;
using System;
using XLua;
namespace ConsignmentAuction
{
	[Serializable, ProtoContract(Name="CSMsg_Get_Rec_Info")]
	[Hotfix]
	public class CSMsg_Get_Rec_Info : IExtensible
	{
		private int _iType;
		private IExtension extensionObject;
		public CSMsg_Get_Rec_Info()
		{
		}

		[ProtoMember(1, IsRequired=true, Name="iType", DataFormat=DataFormat.TwosComplement)]
		public int iType
		{
			get
			{
				return this._iType;
			}
			set
			{
				this._iType = value;
			}
		}

		/// <summary>
		/// Keeps unknown fields in lazily created extension storage.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
