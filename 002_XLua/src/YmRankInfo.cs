/*
 * Holds one user's rank entry and picks the favorite anchor with the highest gift score.
 */
using System.Collections.Generic;

public class YmRankInfo {
    public List<YmFavoriteAnchorInfo> FavoriteAnchor;
    public long GiftCount;
    public long GiftScore;
    public string Location;
    public string NickName;
    public string SvrArea;
    public string UserID;
    public YmFavoriteAnchorInfo GetScoreAnchor() {
        // The baseline score is zero, so an empty list returns this blank entry; strict > keeps
        // the first of tied scores.
        YmFavoriteAnchorInfo best = new YmFavoriteAnchorInfo();
        for (int i = 0; i < FavoriteAnchor.Count; i++) {
            if (FavoriteAnchor[i].GiftScore > best.GiftScore) {
                best = FavoriteAnchor[i];
            }
        }
        return best;
    }
}
