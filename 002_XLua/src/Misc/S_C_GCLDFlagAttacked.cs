using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Misc
{
	/// <summary>
	/// A guild flag of the siege event changed (nType 1: under attack), on map sMapId, with text
	/// parameters in sParam; decoded by BangPaiActivityPanelLogic. No file of the program gives the
	/// tag numbers, so the fields carry no ProtoMember and stay at their defaults after a decode.
	/// </summary>
	[Serializable, ProtoContract(Name = @"S_C_GCLDFlagAttacked")]
	public class S_C_GCLDFlagAttacked : IExtensible
	{
		public S_C_GCLDFlagAttacked() {}

		private int _nType;
		public int nType
		{
			get { return _nType; }
			set { _nType = value; }
		}
		private string _sMapId;
		public string sMapId
		{
			get { return _sMapId; }
			set { _sMapId = value; }
		}
		private readonly List<string> _sParam = new List<string>();
		public List<string> sParam
		{
			get { return _sParam; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
