/*
 * Protobuf-net message contracts that carry integer level data. s_c_vip_info_res holds a level, a
 * current experience value and a list of LevelAwardState entries, each pairing a level with two
 * integer states. c_s_vip_get_level_award sends a level and tp, and s_c_vip_get_level_award
 * carries the same two fields plus one LevelAwardState as newInfo. The classes share no state;
 * each keeps the wire fields it does not declare in its own lazily created extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Vipwindow
{
	[Serializable, ProtoContract(Name = @"LevelAwardState")]
	public partial class LevelAwardState : IExtensible
	{
		private int _level;
		
		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is zero, and TwosComplement
		/// stores it as a plain varint, so 5 costs one byte while -1 costs ten.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
	
		private int _freeState;
		
		[ProtoMember(2, IsRequired = true, Name = @"freeState", DataFormat = DataFormat.TwosComplement)]
		public int freeState
		{
			get { return _freeState; }
			set { _freeState = value; }
		}
	
		private int _buyState;
		
		[ProtoMember(3, IsRequired = true, Name = @"buyState", DataFormat = DataFormat.TwosComplement)]
		public int buyState
		{
			get { return _buyState; }
			set { _buyState = value; }
		}
	
		/// <summary>
		/// Stores wire fields this contract does not declare, so they are written back out when the
		/// object is serialized again.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// Extensible.GetExtensionObject returns the stored object, creating it only when
		/// createIfMissing is true and none exists yet.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"s_c_vip_info_res")]
	public partial class s_c_vip_info_res : IExtensible
	{
		private int _level;
		
		[ProtoMember(1, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
	
		private int _curExp;
		
		[ProtoMember(2, IsRequired = true, Name = @"curExp", DataFormat = DataFormat.TwosComplement)]
		public int curExp
		{
			get { return _curExp; }
			set { _curExp = value; }
		}
	
		/// <summary>
		/// The list has no setter, so protobuf-net fills it by adding entries to this instance, and
		/// reading into an object that already holds entries appends to them. The field initializer
		/// means it is never null, and because it is not required an empty list writes nothing.
		/// </summary>
		private readonly List<LevelAwardState> _stateList = new List<LevelAwardState>();
		
		[ProtoMember(3, Name = @"stateList", DataFormat = DataFormat.Default)]
		public List<LevelAwardState> stateList
		{
			get { return _stateList; }
		}
	
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"viptrytime")]
	public partial class viptrytime : IExtensible
	{
		private int _time;
		
		/// <summary>
		/// Field numbers, not property names, identify values on the wire, so renumbering a member
		/// breaks compatibility with the other end while renaming the property does not.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"time", DataFormat = DataFormat.TwosComplement)]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}
	
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"c_s_vip_get_level_award")]
	public partial class c_s_vip_get_level_award : IExtensible
	{
		private int _level;
		
		[ProtoMember(1, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
	
		private int _tp;
		
		[ProtoMember(2, IsRequired = true, Name = @"tp", DataFormat = DataFormat.TwosComplement)]
		public int tp
		{
			get { return _tp; }
			set { _tp = value; }
		}
	
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name = @"s_c_vip_get_level_award")]
	public partial class s_c_vip_get_level_award : IExtensible
	{
		private int _level;
		
		[ProtoMember(1, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
	
		private int _tp;
		
		[ProtoMember(2, IsRequired = true, Name = @"tp", DataFormat = DataFormat.TwosComplement)]
		public int tp
		{
			get { return _tp; }
			set { _tp = value; }
		}
	
		private LevelAwardState _newInfo;
		
		/// <summary>
		/// Written as a length-delimited sub-message under field 3 that holds the three
		/// LevelAwardState fields.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"newInfo", DataFormat = DataFormat.Default)]
		public LevelAwardState newInfo
		{
			get { return _newInfo; }
			set { _newInfo = value; }
		}
	
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
