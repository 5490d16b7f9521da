/*
 * Fills the text fields of one AttributeData with combat stats, either for the local main
 * character or for another player passed in. Both update methods write into the same AttributeData
 * stored by the constructor, so the last call decides what is shown. The main-character path
 * prefixes each type and value with colour strings and fills the dodge and crit rows. The
 * other-player path writes plain text and skips those rows, so they keep whatever was last
 * written.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using DG.Tweening;
using InterMsg;

namespace AttributeSpace
{
	public class AttributeHelper
	{
		/// <summary>
		/// The AttributeData is held by reference, and later updates change its label texts.
		/// </summary>
		public AttributeHelper(AttributeData attribute)
		{
			this.attribute = attribute;
		}

		public void UpdateAttribute()
		{
			// Without a client or main character, the method does nothing and the previous texts
			// stay on screen.
			if (Global.mInterClient == null || Global.mInterClient.mMainCharacter == null)
			{
				return;
			}
			InterCharacter mainCharacter = Global.mInterClient.mMainCharacter;
			// Only playerShowData is null-checked, so every label field must already be set.
			if (this.attribute.playerShowData != null)
			{
				this.attribute.playerShowData.SetPower(mainCharacter.mAllce);
			}
			this.attribute.atkType.text = ColorFormatHelper.GetAttrTypeColorHex() + StringHelper.AddAttributeNameWithSpace(Global.GetJobAttackType(mainCharacter.mJob));
			this.attribute.atkLabel.text = ColorFormatHelper.GetAttrValueColorHex() + mainCharacter.power;
			this.attribute.defenceType.text = ColorFormatHelper.GetAttrTypeColorHex() + Global.GetAttributeNameWithSpace(4, false, 0, false, false);
			this.attribute.defenceLabel.text = ColorFormatHelper.GetAttrValueColorHex() + mainCharacter.denfence;
			this.attribute.magicDefenceType.text = ColorFormatHelper.GetAttrTypeColorHex() + Global.GetAttributeNameWithSpace(5, false, 0, false, false);
			this.attribute.magicDefenceLabel.text = ColorFormatHelper.GetAttrValueColorHex() + mainCharacter.magic_defence;
			this.attribute.hpType.text = ColorFormatHelper.GetAttrTypeColorHex() + Global.GetAttributeNameWithSpace(1, false, 0, false, false);
			this.attribute.hpLabel.text = ColorFormatHelper.GetAttrValueColorHex() + mainCharacter.mMaxHp;
			this.attribute.dodgeType.text = ColorFormatHelper.GetAttrTypeColorHex() + Global.GetAttributeNameWithSpace(7, false, 0, false, false);
			this.attribute.dodgeLabel.text = ColorFormatHelper.GetAttrValueColorHex() + mainCharacter.mDodge;
			this.attribute.speedType.text = ColorFormatHelper.GetAttrTypeColorHex() + Global.GetAttributeNameWithSpace(14, false, 0, false, false);
			// The converted speed is cast to int, which drops the fraction: 5.9 shows as 5.
			this.attribute.speedLabel.text = ColorFormatHelper.GetAttrValueColorHex() + (int)Player3DMoveUtil.ConvertMainMoveSpeed(mainCharacter.mWalkSpeed);
			this.attribute.critAddType.text = ColorFormatHelper.GetAttrTypeColorHex() + Global.GetAttributeNameWithSpace(10, false, 0, false, false);
			// Both crit rows are formatted through GetAttributeNum, with its own attribute id and
			// a final argument of 2.
			this.attribute.critAddLabel.text = ColorFormatHelper.GetAttrValueColorHex() + Global.GetAttributeNum(10, mainCharacter.crit_dmg_rate, false, 2);
			this.attribute.critCutType.text = ColorFormatHelper.GetAttrTypeColorHex() + Global.GetAttributeNameWithSpace(9, false, 0, false, false);
			this.attribute.critCutLabel.text = ColorFormatHelper.GetAttrValueColorHex() + Global.GetAttributeNum(9, mainCharacter.anti_crit_dmg_rate, false, 2);
		}

		public void UpdateOtherAttribute(InterGhost ig)
		{
			// A null ghost leaves every field as it was.
			if (ig == null)
			{
				return;
			}
			if (this.attribute.playerShowData != null)
			{
				this.attribute.playerShowData.SetPower(ig.mAllce);
			}
			this.attribute.atkType.text = Global.GetDBAttriTypeNameOtherPlayer(32, true, ig);
			// Attack is shown as a range with mAtk added to both ends: min 10, max 20 and mAtk 5
			// give the pieces 15, "-" and 25.
			this.attribute.atkLabel.text = StringHelper.BuildString(new object[]
			{
				ig.mAttackMin + ig.mAtk,
				"-",
				ig.mAttackMax + ig.mAtk
			});
			this.attribute.defenceType.text = Global.GetAttributeNameWithSpace(4, false, 0, false, false);
			this.attribute.defenceLabel.text = ig.mAC.ToString();
			LoggerHelper.Debug("查看玩家属性==" + ig.mAC, null, false);
			this.attribute.magicDefenceType.text = Global.GetAttributeNameWithSpace(5, false, 0, false, false);
			this.attribute.magicDefenceLabel.text = ig.mMAC.ToString();
			this.attribute.hpType.text = Global.GetAttributeNameWithSpace(1, false, 0, false, false);
			this.attribute.hpLabel.text = ig.mMaxHp.ToString();
			this.attribute.speedType.text = Global.GetAttributeNameWithSpace(14, false, 0, false, false);
			// Other players' speed goes through ConvertMoveSpeed, not the main-character
			// conversion.
			this.attribute.speedLabel.text = ((int)Player3DMoveUtil.ConvertMoveSpeed(ig.mWalkSpeed)).ToString();
		}

		private AttributeData attribute;
	}
}
