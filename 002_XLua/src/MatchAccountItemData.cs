/*
 * Fills one row of a match result list: rank, shortened name, kills, deaths and score. The top
 * three ranks get a medal icon, and row backgrounds alternate.
 */
using UnityEngine;
using DG.Tweening;
using AllaNor;

public class MatchAccountItemData : MonoBehaviour
{
    public UISprite bg_spr; //背景
    public UISprite honor_spr; //名次图标
    public UILabel name_lbl; //玩家名字
    public UILabel killNum_lbl; //击杀数
    public UILabel deathNum_lbl; //死亡数
    public UILabel score_lbl; //得分分数
    public UILabel ranking_lbl;//排名

    /// <summary>
    /// 初始化单条排名数据
    /// </summary>
    /// <param name="playerName"></param>
    /// <param name="kill"></param>
    /// <param name="death"></param>
    /// <param name="score"></param>
    public void Init(int rank, string playerName, int kill, int death, int score, bool isMyRank = false)
    {
        //是我自己的数据就高亮显示
        if (isMyRank)
        {
            // Colors change only when isMyRank is true; otherwise the labels keep whatever color
            // they already have.
            Color bColor = ColorFormatHelper.GetDefaultColor();
            this.ranking_lbl.color = bColor;
            this.name_lbl.color = bColor;
            this.killNum_lbl.color = bColor;
            this.deathNum_lbl.color = bColor;
            this.score_lbl.color = bColor;
        }

        this.ranking_lbl.text = rank.ToString();
        this.score_lbl.text = score.ToString();

        if (rank < 4)
        {
            // Ranks below 4 pick a medal sprite by number, so rank 2 uses img_xmpm2; higher ranks
            // hide the icon.
            this.honor_spr.spriteName = "img_xmpm" + rank.ToString();
            this.honor_spr.gameObject.AFShow();
        }
        else
        {
            this.honor_spr.gameObject.AFHide();
        }

        this.name_lbl.text=StringHelper.GetShortName(playerName);
        this.killNum_lbl.text = kill.ToString();
        this.deathNum_lbl.text = death.ToString();

        // Odd ranks get an opaque background and even ranks a nearly transparent one, which
        // stripes the rows: rank 3 is at alpha 1 and rank 4 at 0.01.
        if (rank % 2 == 1)
        {
            this.bg_spr.alpha = 1;
        }
        else
        {
            this.bg_spr.alpha = 0.01f;
        }
    }
    public void SetMineColor()
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
