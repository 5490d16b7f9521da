/*
 * Holds public references to a suit name label, an attribute grid and eight equipment name labels,
 * two in the twoSuit group and six in the sixSuit group; none are assigned or read here.
 */
using UnityEngine;
using XLua;
using AllaNor;
[Hotfix]
public class GodPowerEquipSuitItemData : MonoBehaviour
{
    public UIGrid attrItem_grid;

    public UILabel suitName_lbl;

    public UILabel twoSuitEquipName1_lbl;

    public UILabel twoSuitEquipName2_lbl;

    public UILabel sixSuitEquipName1_lbl;

    public UILabel sixSuitEquipName2_lbl;

    public UILabel sixSuitEquipName3_lbl;

    public UILabel sixSuitEquipName4_lbl;

    public UILabel sixSuitEquipName5_lbl;

    public UILabel sixSuitEquipName6_lbl;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
