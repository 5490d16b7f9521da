/*
 * Fills one leaderboard row from an AnswerRankData: a shortened player name, the score text, and
 * either a medal icon for ranks 1 to 3 or the rank number. AnswerRankData only carries these three
 * values.
 */
using UnityEngine;
using XLua;

public class AnswerRankItemData : MonoBehaviour
{
    public UISprite rankIcon_spr;
    public UILabel playerName_lbl;
    public UILabel answerCorrectlyNumLab_lbl;

    public UILabel rank_lbl;
    private const string str1 = "img_phb_dymicon";
    private const string str2 = "img_phb_demicon";
    private const string str3 = "img_phb_dsmicon";

    void AddUIListeners()
    {

    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void SetData(AnswerRankData data)
    {
        playerName_lbl.text = StringHelper.GetShortName(data.playerName);
        answerCorrectlyNumLab_lbl.text = data.score;
        // Ranks below 4 get an icon and a blank label, so rank 2 gets str2. A rank of 0 or below
        // also lands here, hits default, and keeps its previous icon.
        if (data.rank < 4)
        {
            switch (data.rank)
            {
                case 1:
                    rankIcon_spr.spriteName = str1;
                    break;
                case 2:
                    rankIcon_spr.spriteName = str2;
                    break;
                case 3:
                    rankIcon_spr.spriteName = str3;
                    break;
                default:
                    break;
            }
            // A single space blanks out the rank number.
            rank_lbl.text = " ";

        }
        else
        {
            // This is the literal sprite name "null", not a null reference. For example, rank 7
            // shows the label "7".
            rankIcon_spr.spriteName = "null";
            rank_lbl.text = data.rank.ToString();
        }

    }


}

public struct AnswerRankData
{
    public string playerName;
    /// <summary>
    /// The score is a string and is shown exactly as given.
    /// </summary>
    public string score;
    public int rank;
    public AnswerRankData(string player_name, string score, int rank)
    {
        this.playerName = player_name;
        this.score = score;
        this.rank = rank;
    }
}
