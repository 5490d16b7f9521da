/*
 * Holds one ranked player's identity and appearance as a protobuf-net message with seven optional
 * fields: role id, role name, job, gender, cloth, weapon and wing. Each field is kept in a
 * nullable backing field where null means "not set", which is distinct from being set to an empty
 * string or zero. Value properties hide that distinction by returning "" or 0, while the matching
 * Specified properties and the ShouldSerialize/Reset methods expose and control presence, so only
 * set fields are written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace GameActivity {
	[ProtoContract(Name = "RankSinglePlayerInfo")]
	[Serializable]
	public class RankSinglePlayerInfo : IExtensible {
		/// <summary>
		/// A null backing field means the field is absent; the same convention holds for every
		/// field below.
		/// </summary>
		private string _roleId;
		private string _roleName;
		private int? _job;
		private int? _gender;
		private int? _cloth;
		private int? _weapon;
		private int? _wing;
		/// <summary>
		/// Storage that protobuf-net uses for data attached to this message outside the declared
		/// fields.
		/// </summary>
		private IExtension extensionObject;

		public RankSinglePlayerInfo() {
			
		}

		[ProtoMember(1, IsRequired = false, Name = "roleId", DataFormat = DataFormat.Default)]
		public string roleId {
			get {
				// Unset reads as "", so callers never get null; use roleIdSpecified to tell unset
				// from an empty id.
				return _roleId ?? "";
			}
			set {
				_roleId = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool roleIdSpecified {
			get {
				return _roleId != null;
			}
			set {
				// Acts only when the requested presence differs from the current one: true on an
				// unset field stores "" (the getter's fallback), false on a set field clears it to
				// null, and any other call changes nothing.
				if (value == (_roleId == null)) {
					_roleId = value ? roleId : null;
				}
			}
		}

		/// <summary>
		/// Follows the ShouldSerialize/Reset naming pattern that serializers look for, tying the
		/// written output to the presence flag.
		/// </summary>
		private bool ShouldSerializeroleId() {
			return roleIdSpecified;
		}

		private void ResetroleId() {
			roleIdSpecified = false;
		}

		[ProtoMember(2, IsRequired = false, Name = "roleName", DataFormat = DataFormat.Default)]
		public string roleName {
			get {
				return _roleName ?? "";
			}
			set {
				_roleName = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool roleNameSpecified {
			get {
				return _roleName != null;
			}
			set {
				if (value == (_roleName == null)) {
					_roleName = value ? roleName : null;
				}
			}
		}

		private bool ShouldSerializeroleName() {
			return roleNameSpecified;
		}

		private void ResetroleName() {
			roleNameSpecified = false;
		}

		[ProtoMember(3, IsRequired = false, Name = "job", DataFormat = DataFormat.TwosComplement)]
		public int job {
			get {
				// Unset reads as 0, so a 0 here may be either absent or explicitly zero; check
				// jobSpecified.
				return _job.GetValueOrDefault();
			}
			set {
				_job = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool jobSpecified {
			get {
				return _job != null;
			}
			set {
				if (value == (_job == null)) {
					// Marking an unset field present stores 0, the value the getter was already
					// reporting.
					_job = value ? new int?(job) : null;
				}
			}
		}

		private bool ShouldSerializejob() {
			return jobSpecified;
		}

		private void Resetjob() {
			jobSpecified = false;
		}

		[ProtoMember(4, IsRequired = false, Name = "gender", DataFormat = DataFormat.TwosComplement)]
		public int gender {
			get {
				return _gender.GetValueOrDefault();
			}
			set {
				_gender = value;
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool genderSpecified {
			get {
				return _gender != null;
			}
			set {
				if (value == (_gender == null)) {
					_gender = value ? new int?(gender) : null;
				}
			}
		}

		private bool ShouldSerializegender() {
			return genderSpecified;
		}

		private void Resetgender() {
			genderSpecified = false;
		}

		[ProtoMember(5, IsRequired = false, Name = "cloth", DataFormat = DataFormat.TwosComplement)]
		public int cloth {
			get {
				return _cloth.GetValueOrDefault();
			}
			set {
				_cloth = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool clothSpecified {
			get {
				return _cloth != null;
			}
			set {
				if (value == (_cloth == null)) {
					_cloth = value ? new int?(cloth) : null;
				}
			}
		}

		private bool ShouldSerializecloth() {
			return clothSpecified;
		}

		private void Resetcloth() {
			clothSpecified = false;
		}

		[ProtoMember(6, IsRequired = false, Name = "weapon", DataFormat = DataFormat.TwosComplement)]
		public int weapon {
			get {
				return _weapon.GetValueOrDefault();
			}
			set {
				_weapon = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool weaponSpecified {
			get {
				return _weapon != null;
			}
			set {
				if (value == (_weapon == null)) {
					_weapon = value ? new int?(weapon) : null;
				}
			}
		}

		private bool ShouldSerializeweapon() {
			return weaponSpecified;
		}

		private void Resetweapon() {
			weaponSpecified = false;
		}

		[ProtoMember(7, IsRequired = false, Name = "wing", DataFormat = DataFormat.TwosComplement)]
		public int wing {
			get {
				return _wing.GetValueOrDefault();
			}
			set {
				_wing = value;
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool wingSpecified {
			get {
				return _wing != null;
			}
			set {
				if (value == (_wing == null)) {
					_wing = value ? new int?(wing) : null;
				}
			}
		}

		private bool ShouldSerializewing() {
			return wingSpecified;
		}

		private void Resetwing() {
			wingSpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			// Passes the field by ref so the shared helper can create and store the extension
			// lazily when createIfMissing is true.
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
