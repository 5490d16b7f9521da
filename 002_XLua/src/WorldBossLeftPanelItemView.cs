/*
 * Fills one damage-ranking row from either a per-player hurt node or a per-country injury node,
 * writing rank, name and damage into three labels. Both entry points first recolour all three
 * labels through SetColor and then set the country icon. The icon is shown only for country rows,
 * where it takes the place of the name.
 */
using UnityEngine;

public class WorldBossLeftPanelItemView : MonoBehaviour
{
    private Color cor;

    public UISprite countryIcon_spr;

    public UILabel rank_lbl;
    public UILabel name_lbl;
    public UILabel atk_lbl;

    public void SetTumoAtkPos()
    {
        atk_lbl.pivot = UIWidget.Pivot.Right;
        // The label is right-pivoted and placed at x = 126, so longer damage text grows leftward
        // from that fixed edge.
        TransformExpand.AFSetX(atk_lbl.transform, 126);

    }

    public void SetInfo(BossMeet.HurtRankNode node, bool isMy)
    {
        int type = node.nType;
        SetColor(isMy);

        rank_lbl.text = node.nRank.ToString();
        name_lbl.text = StringHelper.GetShortName(node.sName);
        atk_lbl.text = StringHelper.ParseNumber(node.nHurt);
        // Called with the default arguments, so the country icon is hidden for player rows.
        SettingCountryIcon();
    }

    public void SetInfo_CountryRank(FuBenDisplayInfo.InjuryRankingNode node, bool isMy)
    {
        SetColor(isMy);

        rank_lbl.text = node.nRank.ToString();
        // Country rows have no name; the country is identified by the icon set below.
        name_lbl.text = "";
        atk_lbl.text = StringHelper.ParseNumber(node.nDamage);
        SettingCountryIcon(true, node.nId);
    }

    void SetColor(bool isMy)
    {
        if (isMy)
        {
            cor = ColorFormatHelper.GetUIColor(UtilUIColor.Green);
        }
        else
        {
            // Any row that is not the player's own uses a fixed opaque RGB of 194, 177, 163.
            cor = AFUtil.BuildColor(194, 177, 163, 255);
        }
        name_lbl.color = cor;
        atk_lbl.color = cor;
        rank_lbl.color = cor;
    }
    private void AddUIListeners()
    {
    }
    private void AddListeners()
    {
    }


    private void RemoveListeners()
    {
    }



    public void SettingCountryIcon(bool state = false, int countryId = 0)
    {
        // With the default false the icon is hidden and countryId is ignored, so callers must pass
        // true and an id to show it.
        if (!state)
        {
            GameObjectExpand.AFHide(countryIcon_spr.gameObject);
            return;
        }
        countryIcon_spr.spriteName = Global.GetCountryIconName(countryId);
        GameObjectExpand.AFShow(countryIcon_spr.gameObject);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
