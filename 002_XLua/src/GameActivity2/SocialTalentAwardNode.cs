/*
 * Contract for a single award entry: required nId, nState and sDesc as fields 1 to 3, plus a
 * repeated ItemNode list as field 4.
 */
using System;
using System.Collections.Generic;
using CommonSpace;
using ProtoBuf;

namespace GameActivity2
{
	[Serializable]
	[ProtoContract(Name = "SocialTalentAwardNode")]
	public class SocialTalentAwardNode : IExtensible
	{
		private int _nId;

		private int _nState;

		private string _sDesc;

		/// <summary>
		/// Exposed only through a getter, so callers and the deserializer fill this same list and
		/// nothing can set it to null.
		/// </summary>
		private readonly List<ItemNode> _awards = new List<ItemNode>();

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = true, Name = "nId", DataFormat = DataFormat.TwosComplement)]
		public int nId
		{
			get
			{
				return this._nId;
			}
			set
			{
				this._nId = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name = "nState", DataFormat = DataFormat.TwosComplement)]
		public int nState
		{
			get
			{
				return this._nState;
			}
			set
			{
				this._nState = value;
			}
		}

		/// <summary>
		/// Being required, sDesc is emitted even when empty; unlike the optional string in
		/// SocialTalentSingleTask, its getter has no null-to-empty fallback.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = "sDesc", DataFormat = DataFormat.Default)]
		public string sDesc
		{
			get
			{
				return this._sDesc;
			}
			set
			{
				this._sDesc = value;
			}
		}

		[ProtoMember(4, Name = "awards", DataFormat = DataFormat.Default)]
		public List<ItemNode> awards
		{
			get
			{
				return this._awards;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
