/*
 * Declares one protobuf-net reply message with pig level, exp, quality, two flags, a task id, a
 * state, a UI id and two optional integers. The optional pair uses nullable backing fields,
 * Specified properties and ShouldSerialize/Reset methods. This lets a field that was never set be
 * told apart from one sent as 0. The other eight fields are required and are always written,
 * defaults included.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace RaisePigs
{
	[global::ProtoBuf.ProtoContract(Name = @"S_C_TalkWithPigPanle")]
	[global::System.Serializable]
	public class S_C_TalkWithPigPanle : global::ProtoBuf.IExtensible
	{
		public S_C_TalkWithPigPanle() {}
		
		private int _nPigLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nPigLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPigLevel
		{
			get => this._nPigLevel;
			set => this._nPigLevel = value;
		}

		private int _nPigExp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nPigExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPigExp
		{
			get => this._nPigExp;
			set => this._nPigExp = value;
		}

		private int _nPigQua;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nPigQua", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPigQua
		{
			get => this._nPigQua;
			set => this._nPigQua = value;
		}

		/// <summary>
		/// Null means the field is absent. The getter reports 0 in both cases, so check
		/// nAwardStateSpecified to tell a sent 0 from a missing field.
		/// </summary>
		private int? _nAwardState;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nAwardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAwardState
		{
			get => this._nAwardState ?? default(int);
			set => this._nAwardState = value;
		}
		/// <summary>
		/// XmlIgnore keeps the flag itself out of XML output, and Browsable(false) hides it from
		/// property grids. The XSpecified naming still lets XmlSerializer decide whether to write
		/// nAwardState.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nAwardStateSpecified
		{
			get => this._nAwardState != null;
			set
			{
				// This acts only when the flag would change state. With the field null, setting
				// true stores the getter's 0. With the field at 7, setting false makes it null.
				// Setting true while it holds 7 leaves 7.
				if (value == (this._nAwardState == null))
					this._nAwardState = value ? this.nAwardState : (int?)null;
			}
		}
		/// <summary>
		/// protobuf-net consults ShouldSerializenAwardState to skip field 4 when it is absent.
		/// ResetnAwardState returns the field to null through the Specified setter.
		/// </summary>
		private bool ShouldSerializenAwardState() => nAwardStateSpecified;
		private void ResetnAwardState() => nAwardStateSpecified = false;
		
		/// <summary>
		/// Field 5 uses the same optional pattern as nAwardState. It is omitted from the wire while
		/// null, and it reads as 0.
		/// </summary>
		private int? _nCopyState;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nCopyState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCopyState
		{
			get => this._nCopyState ?? default(int);
			set => this._nCopyState = value;
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nCopyStateSpecified
		{
			get => this._nCopyState != null;
			set
			{
				// This follows the same transition rule as nAwardStateSpecified. Only a real
				// change between null and set touches the backing field.
				if (value == (this._nCopyState == null))
					this._nCopyState = value ? this.nCopyState : (int?)null;
			}
		}
		/// <summary>
		/// These give protobuf-net and component-model tools the same absent-or-present check and
		/// reset for field 5.
		/// </summary>
		private bool ShouldSerializenCopyState() => nCopyStateSpecified;
		private void ResetnCopyState() => nCopyStateSpecified = false;
		
		private int _nAttackedFlag;
		/// <summary>
		/// Fields 6 to 10 are required plain varints, so each is written even when 0. Negative
		/// values cost ten bytes each.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"nAttackedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nAttackedFlag
		{
			get => this._nAttackedFlag;
			set => this._nAttackedFlag = value;
		}

		private int _nPigDead;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nPigDead", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nPigDead
		{
			get => this._nPigDead;
			set => this._nPigDead = value;
		}

		private int _nTaskId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"nTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nTaskId
		{
			get => this._nTaskId;
			set => this._nTaskId = value;
		}

		private int _nState;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"nState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nState
		{
			get => this._nState;
			set => this._nState = value;
		}

		private int _nUIID;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"nUIID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nUIID
		{
			get => this._nUIID;
			set => this._nUIID = value;
		}

		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Unknown wire fields for this reply are kept here so a decoded message can be re-sent
		/// without losing them.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
