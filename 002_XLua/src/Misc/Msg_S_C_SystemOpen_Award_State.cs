using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// The reward states of the function preview entries, decoded by
	/// FunctionPreviewPanelLogic.ReceiveFunctionPreviewInfos. No file of the program gives the list's
	/// tag number, so stateList carries no ProtoMember and is empty after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"Msg_S_C_SystemOpen_Award_State")]
	public class Msg_S_C_SystemOpen_Award_State : IExtensible
	{
		public Msg_S_C_SystemOpen_Award_State() {}

		private readonly List<SystemOpenAwardState> _stateList = new List<SystemOpenAwardState>();
		public List<SystemOpenAwardState> stateList
		{
			get { return _stateList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
