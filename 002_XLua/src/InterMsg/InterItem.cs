/*
 * Represents one item instance with its base stats and its upgrade, pet, talisman and refine data,
 * and supports copying through ICloneable. The constructor gives every list, the dictionary and
 * mCapeDataParam a fresh empty instance before running the optional replacement delegate, so
 * neither that delegate nor later callers meet null collections. Clone relies on this: it copies
 * the object shallowly and rebuilds only mRefineIds. The show_flags property keeps mIsNewGet in
 * step with the flag value.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace InterMsg
{
	public class InterItem : ICloneable
	{
		public itemdefDB _DB;

		public string mName;

		public int mIconID;

		public int mBagType;

		public int mPosition;

		public int mTypeID;

		public int mSubType;

		public int mDuraMax;

		public int mDuration;

		public int mValidation = 1;

		public int mRemainTime;

		public int mItemFlags;

		public int mLevel;

		public int mCreateTime;

		public int mUpgradeCount;

		public int mSubUpgradeCount;

		public int addPower;

		public int addDefence;

		public int addMDefence;

		public int mAddAC;

		public int mAddACMax;

		public int mAddMAC;

		public int mAddMACMax;

		public int mAddDC;

		public int mAddDCMax;

		public int mAddMC;

		public int mAddMCMax;

		public int mAddSC;

		public int mAddSCMax;

		public int mAddHp;

		public int mAddMp;

		public int mUpdAC;

		public int mUpdMAC;

		public int mUpdDC;

		public int mUpdMC;

		public int mUpdSC;

		public int mLuck;

		public int mProtect;

		public int mNum;

		public int mWashPrayAdd1;

		public int mWashPrayflags1;

		public int mWashPrayAdd2;

		public int mWashPrayflags2;

		public int mWashPrayAdd3;

		public int mWashPrayflags3;

		public int mWashPrayAdd4;

		public int mWashPrayflags4;

		public int mWashPrayAdd5;

		public int mWashPrayflags5;

		public int mWashPrayAdd6;

		public int mWashPrayflags6;

		public int mPetExp;

		public bool mPetLockFlag;

		public int mPetUpgradeCount;

		public int mPetMainAttributeKey;

		public List<int> mPetExtraAttributeKeyList;

		public List<long> mPetExtraAttributeValList;

		public int mExcellentStar;

		public List<int> mExcellentAttriKeyList;

		public List<long> mExcellentAttriValList;

		public List<int> mFourSystemEquipAttributeKeyList;

		public List<long> mFourSystemEquipAttributeValueList;

		public Dictionary<int, long> mEquipExtraAttrDic;

		public UtilCapeDataParam mCapeDataParam;

		public int mSpiritLevel;

		public int mPAC;

		public int mPMAC;

		public int mPDC;

		public int mPMC;

		public int mPSC;

		public int mPAccuracy;

		public int mPDodge;

		public int mCritRate;

		public int mTalisman_level;

		public int mTalisman_exp;

		public int mTalisman_hp;

		public int mTalisman_ac;

		public int mTalisman_acm;

		public int mTalisman_mac;

		public int mTalisman_macm;

		public int mTalisman_dc;

		public int mTalisman_dcm;

		public int mTalisman_sc;

		public int mTalisman_scm;

		public int mTalisman_mc;

		public int mTalisman_mcm;

		public int mZipNum;

		/// <summary>
		/// Backing field for show_flags; writing it directly skips the mIsNewGet update that the
		/// setter performs.
		/// </summary>
		private int _show_flags;

		public long mComat_effectiveness;

		public int mQuality;

		public bool mIsNewGet;

		public int mItemlevel;

		public int mItemexp;

		public long mStrongVitality;

		public int mStrongDef;

		public int mStrongMDef;

		public int mStrongPower;

		public int mStrongAccuracy;

		public int mStrongDodge;

		public int mStrongCritRate;

		public int mStrongAntiCritRate;

		public int mPurifyLevel;

		public List<int> mRefineIds;

		public int mSuitFlag;

		public long serverEquipCE;

		private static __XLua_Gen_Delegate54 __Hotfix0_Clone;

		private static __XLua_Gen_Delegate55 __Hotfix0_get_show_flags;

		private static __XLua_Gen_Delegate4 __Hotfix0_set_show_flags;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		/// <summary>
		/// MemberwiseClone copies every field, so reference fields such as _DB, the pet, excellent
		/// and four-system lists, mEquipExtraAttrDic and mCapeDataParam stay shared with the
		/// original. Only mRefineIds gets its own copy: adding a refine id to the clone leaves the
		/// source unchanged, while changes to the other lists show up in both. mRefineIds must be
		/// non-null here, because the List copy constructor throws on null; the constructor sets
		/// it.
		/// </summary>
		public object Clone()
		{
			if (__Hotfix0_Clone != null)
			{
				return __Hotfix0_Clone(this);
			}
			InterItem obj = (InterItem)MemberwiseClone();
			obj.mRefineIds = new List<int>(mRefineIds);
			return obj;
		}

		/// <summary>
		/// Setting any value above 0 marks the item as newly obtained, and 0 or a negative value
		/// clears mIsNewGet. For example, setting 2 makes mIsNewGet true and setting 0 makes it
		/// false. When a replacement delegate is assigned, both accessors defer to it and mIsNewGet
		/// is not touched here.
		/// </summary>
		public int show_flags
		{
			get
			{
				return (__Hotfix0_get_show_flags != null) ? __Hotfix0_get_show_flags(this) : _show_flags;
			}
			set
			{
				if (__Hotfix0_set_show_flags != null)
				{
					__Hotfix0_set_show_flags(this, value);
				}
				else
				{
					_show_flags = value;
					if (value > 0)
					{
						mIsNewGet = true;
					}
					else
					{
						mIsNewGet = false;
					}
				}
			}
		}

		public InterItem()
		{
			mName = string.Empty;
			mValidation = 1;
			mPetExtraAttributeKeyList = new List<int>();
			mPetExtraAttributeValList = new List<long>();
			mExcellentAttriKeyList = new List<int>();
			mExcellentAttriValList = new List<long>();
			mFourSystemEquipAttributeKeyList = new List<int>();
			mFourSystemEquipAttributeValueList = new List<long>();
			mEquipExtraAttrDic = new Dictionary<int, long>();
			mCapeDataParam = new UtilCapeDataParam();
			mRefineIds = new List<int>();
			// Runs last, after every collection exists, so a replacement constructor can rely on
			// them.
			_c__Hotfix0_ctor?.Invoke(this);
		}
	}
}
