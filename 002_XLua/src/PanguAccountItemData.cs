/*
 * Fills one ranking row for the Pangu results: rank, shortened name and score. The honor sprite
 * stays visible only for ranks 1 to 3. An index of -1 marks the player's own row, which gets
 * outlined labels. A rank of 0 or below hides the sprite, shows a tip text in place of the number
 * and forces the score to "0".
 */
using UnityEngine;

public class PanguAccountItemData : MonoBehaviour
{
    public UISprite bg_spr;

    public UISprite honor_spr;

    public UILabel name_lbl;

    public UILabel score_lbl;

    public UILabel ranking_lbl;

    public void Init(int rank, string playerName, int score, int index)
    {
        // Effects are reset first because a row may be reused after showing outlined text.
        this.name_lbl.effectStyle = UILabel.Effect.None;
        this.ranking_lbl.effectStyle = UILabel.Effect.None;
        this.score_lbl.effectStyle = UILabel.Effect.None;
        if (index == -1)
        {
            this.name_lbl.effectStyle = UILabel.Effect.Outline;
            this.ranking_lbl.effectStyle = UILabel.Effect.Outline;
            this.score_lbl.effectStyle = UILabel.Effect.Outline;
        }
        else if (index % 2 == 0)
        {
            this.bg_spr.alpha = 1f;
        }
        else
        {
            this.bg_spr.alpha = 1f;
        }
        this.ranking_lbl.text = rank.ToString();
        this.score_lbl.text = score.ToString();
        if (rank <= 0)
        {
            GameObjectExpand.AFHide(this.honor_spr.gameObject);
            this.ranking_lbl.text = Global.GetTip("P_A_I_D_11543");
            this.score_lbl.text = "0";
        }
        else if (rank < 4)
        {
            this.ranking_lbl.text = rank.ToString();
        }
        else
        {
            GameObjectExpand.AFHide(this.honor_spr.gameObject);
            this.score_lbl.text = score.ToString();
        }
        this.name_lbl.text = StringHelper.GetShortName(playerName);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
