/*
 * Protobuf message combining a repeated disTimes list at tag 1 with four optional ints,
 * nNeedMoney, nCountDown, nButtonState and nCurMoney, at tags 2 to 5. The list is created once in
 * the constructor and only exposed through a getter, so decoding fills that same instance. Each
 * int follows one pattern: a nullable backing field marks absence, the getter returns 0 when
 * absent, and the Specified, ShouldSerialize and Reset members read or toggle that presence.
 * Unmapped fields are kept through the IExtensible extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using XLua;
using ProtoBuf.Meta;

namespace Cornucopia
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="mainPanel")]
	public class mainPanel : global::ProtoBuf.IExtensible
	{
		public mainPanel()
		{
			// The property has no setter and the field is readonly, so this is the only place the
			// list is made; emptying it means calling Clear, not assigning.
			this._listTimes = new List<disTimes>();
		}

		private readonly global::System.Collections.Generic.List<global::Cornucopia.disTimes> _listTimes;
		[global::ProtoBuf.ProtoMember(1, Name="listTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::Cornucopia.disTimes> listTimes
		{
			get { return this._listTimes; }
		}

		/// <summary>
		/// Assigning any value, including 0, makes the field present and so encoded; only
		/// nNeedMoneySpecified = false or ResetnNeedMoney removes it.
		/// </summary>
		private int? _nNeedMoney;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="nNeedMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nNeedMoney
		{
			get { return this._nNeedMoney ?? default(int); }
			set { this._nNeedMoney = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore] 
		[global::System.ComponentModel.Browsable(false)]
		public bool nNeedMoneySpecified
		{
			get { return this._nNeedMoney != null; }
			set 
			{
				// Changes state only when presence differs from the request; setting true when
				// already present keeps the existing value rather than writing 0.
				if (value == (this._nNeedMoney == null))
				{
					this._nNeedMoney = value ? this.nNeedMoney : (int?)null;
				}
			}
		}

		private bool ShouldSerializenNeedMoney() { return nNeedMoneySpecified;}
		private void ResetnNeedMoney() { nNeedMoneySpecified = false; }

		private int? _nCountDown;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="nCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCountDown
		{
			get { return this._nCountDown ?? default(int); }
			set { this._nCountDown = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore] 
		[global::System.ComponentModel.Browsable(false)]
		public bool nCountDownSpecified
		{
			get { return this._nCountDown != null; }
			set 
			{
				if (value == (this._nCountDown == null))
				{
					this._nCountDown = value ? this.nCountDown : (int?)null;
				}
			}
		}

		private bool ShouldSerializenCountDown() { return nCountDownSpecified;}
		private void ResetnCountDown() { nCountDownSpecified = false; }

		/// <summary>
		/// Read nButtonStateSpecified to tell an absent state from one sent as 0, since both make
		/// nButtonState return 0.
		/// </summary>
		private int? _nButtonState;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="nButtonState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nButtonState
		{
			get { return this._nButtonState ?? default(int); }
			set { this._nButtonState = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore] 
		[global::System.ComponentModel.Browsable(false)]
		public bool nButtonStateSpecified
		{
			get { return this._nButtonState != null; }
			set 
			{
				if (value == (this._nButtonState == null))
				{
					this._nButtonState = value ? this.nButtonState : (int?)null;
				}
			}
		}

		private bool ShouldSerializenButtonState() { return nButtonStateSpecified;}
		private void ResetnButtonState() { nButtonStateSpecified = false; }

		private int? _nCurMoney;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="nCurMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCurMoney
		{
			get { return this._nCurMoney ?? default(int); }
			set { this._nCurMoney = value; }
		}

		[global::System.Xml.Serialization.XmlIgnore] 
		[global::System.ComponentModel.Browsable(false)]
		public bool nCurMoneySpecified
		{
			get { return this._nCurMoney != null; }
			set 
			{
				if (value == (this._nCurMoney == null))
				{
					this._nCurMoney = value ? this.nCurMoney : (int?)null;
				}
			}
		}

		private bool ShouldSerializenCurMoney() { return nCurMoneySpecified;}
		private void ResetnCurMoney() { nCurMoneySpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// With createIfMissing false this returns the current store, which is null if none was
		/// made; with true it creates the store on first use.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
