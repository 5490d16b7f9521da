/*
 * Defines three protobuf-net message contracts, LeftDisplay, DisResult and DisRight, each carrying
 * optional 32-bit integer fields. Each field keeps a nullable backing value, so "never set" can be
 * told apart from an explicit zero. A matching Specified property and ShouldSerialize/Reset pair
 * expose that presence to the serializer. Each class also keeps an extension object through
 * IExtensible, so data from unrecognised field numbers has somewhere to be held.
 */
using System;
using ProtoBuf;

namespace QuanMinDaTiSpace
{
	/// <summary>
	/// Message with six optional int fields numbered 1 to 6; the numbers, not the property names,
	/// identify fields on the wire, so renumbering breaks compatibility with peers.
	/// </summary>
	[global::System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"LeftDisplay")]
	public class LeftDisplay : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A null backing value means the field is absent, and an absent field is left out of
		/// serialization; any assigned value, including 0, counts as present.
		/// </summary>
		private int? _nQuestionId;
		private int? _nCountDown;
		private int? _nSurplusQuestion;
		private int? _nQuestionIndex;
		private int? _nHelpId;
		private int? _readyCountDown;

		/// <summary>
		/// TwosComplement selects plain varint encoding, so a negative value here takes ten bytes
		/// on the wire rather than a zigzag-compressed size.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nQuestionId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nQuestionId
		{
			get
			{
				// Reading an absent field yields 0, indistinguishable from a sent 0; check
				// nQuestionIdSpecified when presence matters.
				return _nQuestionId ?? default(int);
			}
			set
			{
				_nQuestionId = value;
			}
		}

		/// <summary>
		/// Presence flag hidden from property grids and XML serialization, so only protobuf-net and
		/// code see it.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nQuestionIdSpecified
		{
			get
			{
				return _nQuestionId != null;
			}
			set
			{
				// Acts only when the requested state differs from the current one. Setting true
				// while null stores 0, because the getter returns 0. Setting false while holding 7
				// clears it to null. Setting true while holding 7 changes nothing.
				if (value == (_nQuestionId == null))
					_nQuestionId = value ? nQuestionId : (int?)null;
			}
		}

		/// <summary>
		/// protobuf-net looks up ShouldSerialize&lt;Name&gt; by convention and skips the field when
		/// it returns false.
		/// </summary>
		private bool ShouldSerializenQuestionId()
		{
			return nQuestionIdSpecified;
		}

		/// <summary>
		/// Reset&lt;Name&gt; is the matching convention hook; it clears the field back to absent
		/// through the Specified setter.
		/// </summary>
		private void ResetnQuestionId()
		{
			nQuestionIdSpecified = false;
		}

		/// <summary>
		/// Field 2 follows the same nullable-presence pattern as field 1.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nCountDown", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nCountDown
		{
			get
			{
				return _nCountDown ?? default(int);
			}
			set
			{
				_nCountDown = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nCountDownSpecified
		{
			get
			{
				return _nCountDown != null;
			}
			set
			{
				if (value == (_nCountDown == null))
					_nCountDown = value ? nCountDown : (int?)null;
			}
		}

		private bool ShouldSerializenCountDown()
		{
			return nCountDownSpecified;
		}

		private void ResetnCountDown()
		{
			nCountDownSpecified = false;
		}

		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nSurplusQuestion", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nSurplusQuestion
		{
			get
			{
				return _nSurplusQuestion ?? default(int);
			}
			set
			{
				_nSurplusQuestion = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nSurplusQuestionSpecified
		{
			get
			{
				return _nSurplusQuestion != null;
			}
			set
			{
				if (value == (_nSurplusQuestion == null))
					_nSurplusQuestion = value ? nSurplusQuestion : (int?)null;
			}
		}

		private bool ShouldSerializenSurplusQuestion()
		{
			return nSurplusQuestionSpecified;
		}

		private void ResetnSurplusQuestion()
		{
			nSurplusQuestionSpecified = false;
		}

		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"nQuestionIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nQuestionIndex
		{
			get
			{
				return _nQuestionIndex ?? default(int);
			}
			set
			{
				_nQuestionIndex = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nQuestionIndexSpecified
		{
			get
			{
				return _nQuestionIndex != null;
			}
			set
			{
				if (value == (_nQuestionIndex == null))
					_nQuestionIndex = value ? nQuestionIndex : (int?)null;
			}
		}

		private bool ShouldSerializenQuestionIndex()
		{
			return nQuestionIndexSpecified;
		}

		private void ResetnQuestionIndex()
		{
			nQuestionIndexSpecified = false;
		}

		/// <summary>
		/// Field 5; assigning any value, including 0, marks it present and causes it to be written.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"nHelpId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nHelpId
		{
			get
			{
				return _nHelpId ?? default(int);
			}
			set
			{
				_nHelpId = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool nHelpIdSpecified
		{
			get
			{
				return _nHelpId != null;
			}
			set
			{
				if (value == (_nHelpId == null))
					_nHelpId = value ? nHelpId : (int?)null;
			}
		}

		private bool ShouldSerializenHelpId()
		{
			return nHelpIdSpecified;
		}

		private void ResetnHelpId()
		{
			nHelpIdSpecified = false;
		}

		/// <summary>
		/// Field 6 is the last numbered member; a new field needs an unused number above the
		/// existing ones.
		/// </summary>
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"readyCountDown", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int readyCountDown
		{
			get
			{
				return _readyCountDown ?? default(int);
			}
			set
			{
				_readyCountDown = value;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.Xml.Serialization.XmlIgnore]
		public bool readyCountDownSpecified
		{
			get
			{
				return _readyCountDown != null;
			}
			set
			{
				if (value == (_readyCountDown == null))
					_readyCountDown = value ? readyCountDown : (int?)null;
			}
		}

		private bool ShouldSerializereadyCountDown()
		{
			return readyCountDownSpecified;
		}

		private void ResetreadyCountDown()
		{
			readyCountDownSpecified = false;
		}

		/// <summary>
		/// Holds data for field numbers this contract does not declare.
		/// </summary>
		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Extensible creates the store on first use only when createIfMissing is true;
			// otherwise it may return null, so callers reading extensions must allow for that.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Single-field message whose field 1 follows the same nullable-presence pattern.
	/// </summary>
	[global::System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"DisResult")]
	public class DisResult : global::ProtoBuf.IExtensible
	{
		private int? _nChooseResult;

		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nChooseResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nChooseResult
		{
			get
			{
				return _nChooseResult ?? default(int);
			}
			set
			{
				_nChooseResult = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nChooseResultSpecified
		{
			get
			{
				return _nChooseResult != null;
			}
			set
			{
				// Same rule as the other Specified setters: true on an absent field stores 0,
				// false drops any value to null.
				if (value == (_nChooseResult == null))
					_nChooseResult = value ? nChooseResult : (int?)null;
			}
		}

		private bool ShouldSerializenChooseResult()
		{
			return nChooseResultSpecified;
		}

		private void ResetnChooseResult()
		{
			nChooseResultSpecified = false;
		}

		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Single-field message, also with field number 1; DisRight and DisResult are told apart only
	/// by which contract the receiver deserializes into, not by anything on the wire.
	/// </summary>
	[global::System.Serializable]
	[ProtoBuf.ProtoContract(Name = @"DisRight")]
	public class DisRight : global::ProtoBuf.IExtensible
	{
		private int? _nRightAnswer;

		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nRightAnswer", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nRightAnswer
		{
			get
			{
				return _nRightAnswer ?? default(int);
			}
			set
			{
				_nRightAnswer = value;
			}
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nRightAnswerSpecified
		{
			get
			{
				return _nRightAnswer != null;
			}
			set
			{
				// Setting true when absent yields a present 0, which is then serialized.
				if (value == (_nRightAnswer == null))
					_nRightAnswer = value ? nRightAnswer : (int?)null;
			}
		}

		private bool ShouldSerializenRightAnswer()
		{
			return nRightAnswerSpecified;
		}

		private void ResetnRightAnswer()
		{
			nRightAnswerSpecified = false;
		}

		private IExtension extensionObject;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Same lazy extension store as the other two contracts.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
