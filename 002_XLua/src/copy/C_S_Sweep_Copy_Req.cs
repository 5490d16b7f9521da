/*
 * Sends a required nCopyTypeID at tag 1 and an optional nScale at tag 2, held as a nullable int to
 * track whether it was set.
 */
using System;
using ProtoBuf;
using XLua;

namespace copy 
{
	[global::System.Serializable, ProtoContract(Name=@"C_S_Sweep_Copy_Req")]
	public class C_S_Sweep_Copy_Req : IExtensible
	{
		public C_S_Sweep_Copy_Req()
		{
			
		}
		
		private int _nCopyTypeID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nCopyTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nCopyTypeID
		{
			get { return _nCopyTypeID; }
			set { _nCopyTypeID = value; }
		}
		private int? _nScale;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nScale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nScale
		{
			// An unset nScale reads as 0; nScaleSpecified tells it from an explicit 0, and any
			// assignment, even 0, marks it set.
			get { return _nScale ?? default(int); }
			set { _nScale = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nScaleSpecified
		{
			get { return _nScale != null; }
			// Acts only on a change: true on an unset value stores 0, false clears it to null.
			set { if (value == (_nScale == null)) _nScale = value ? this.nScale : (int?)null; }
		}
		private bool ShouldSerializenScale() { return nScaleSpecified; }
		private void ResetnScale() { nScaleSpecified = false; }
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
