/*
 * Holds, for each equipment slot, the scene objects that show it together with its item id,
 * strength level and better item.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GodPowerEquip
{
    public class GodPowerEquipPosData
    {
        public Transform itemParent;//装备Item元件父级容器
        public PubItemView pubItemData;//装备Item元件容器
        public Int32 itemID;//装备道具ID
        public UILabel posNameLbl;//装备部位名称
        public UILabel strLvLbl;//装备部位强化等级
        public GameObject dressBtn;//穿戴装备按钮
        public GameObject betterBtn;//更好装备按钮
        /// <summary>
        /// Stays null until a better item is set, which dressBtn and betterBtn may depend on.
        /// </summary>
        public InterMsg.InterItem betterEquipItem;//更好的装备道具
        public Int32 strLevel;//装备部位强化等级
    }
}
